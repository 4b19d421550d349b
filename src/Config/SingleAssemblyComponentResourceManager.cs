using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Resources;

namespace Config
{
	/// <summary>
	/// A ComponentResourceManager that finds the resources of a culture, such as
	/// "RefRainConfig.FrmMain.en-US.resources", inside the main assembly instead of a satellite
	/// assembly. A culture that the main assembly lacks falls back to the neutral resources. The
	/// culture resources hold strings alone, so the plain ResourceSet reads them.
	/// </summary>
	class SingleAssemblyComponentResourceManager : ComponentResourceManager
	{
		private Type resourceSource;
		private Dictionary<string, ResourceSet> cultureSets = new Dictionary<string, ResourceSet>();

		public SingleAssemblyComponentResourceManager(Type t) : base(t)
		{
			resourceSource = t;
		}

		protected override ResourceSet InternalGetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents)
		{
			// The neutral resources are in the main assembly already, where the base class finds them.
			if (culture.Equals(CultureInfo.InvariantCulture))
			{
				return base.InternalGetResourceSet(culture, createIfNotExists, tryParents);
			}

			lock (cultureSets)
			{
				ResourceSet set;
				if (!cultureSets.TryGetValue(culture.Name, out set))
				{
					Stream stream = MainAssembly.GetManifestResourceStream(resourceSource, GetResourceFileName(culture));
					if (stream != null)
					{
						set = new ResourceSet(stream);
						cultureSets[culture.Name] = set;
					}
				}
				if (set != null)
				{
					return set;
				}
			}
			// Without resources of its own, a culture takes those of its parents when asked to.
			return tryParents ? InternalGetResourceSet(culture.Parent, createIfNotExists, tryParents) : null;
		}
	}
}
