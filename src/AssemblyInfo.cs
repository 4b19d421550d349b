using System.Reflection;
using System.Runtime.CompilerServices;

[assembly:AssemblyTitle("RefRain Config Tool")]
[assembly:AssemblyDescription("RefRain Config Tool")]
[assembly:AssemblyCompany("taldetor.net")]
[assembly:AssemblyProduct("RefRain")]
[assembly:AssemblyCopyright("Copyright (c) taldetor.net. All rights reserved.")]
[assembly:AssemblyVersion("1.0.0.0")]
[assembly:AssemblyDelaySign(false)]
[assembly:InternalsVisibleTo("RefRainConfig.Tests")]
