using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tool works in the current directory, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RefRainConfig.Tests
{
	/// <summary>
	/// A game folder in a temporary directory, made the current directory as the tool expects,
	/// where the window is opened as Program.Main opens it.
	/// </summary>
	sealed class GameFolder : IDisposable
	{
		public readonly string Dir;
		public FrmMain Form;
		private string previousDirectory = Directory.GetCurrentDirectory();

		public GameFolder(string config)
		{
			Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(Dir, "Data"));
			Directory.CreateDirectory(Path.Combine(Dir, "Updater"));
			Directory.SetCurrentDirectory(Dir);
			if (config != null)
			{
				File.WriteAllText("config.txt", "[RefRain]\n" + config, System.Text.Encoding.GetEncoding("Shift_JIS"));
			}
		}

		/// <summary>Puts a stand-in from stubs/ into the game folder, with its run bit.</summary>
		public void AddStub(string name, string folder)
		{
			string target = Path.Combine(Dir, folder, name);
			File.Copy(Path.Combine(Path.GetDirectoryName(typeof(GameFolder).Assembly.Location), "stubs", name), target);
			Process.Start("chmod", "+x " + target).WaitForExit();
		}

		public FrmMain Open()
		{
			if (Form != null)
			{
				Form.Dispose();
			}
			Form = new FrmMain();
			Form.Show();
			Pump(() => false, 100);
			return Form;
		}

		public T Get<T>(string field)
		{
			return (T)typeof(FrmMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public object Call(string method, params object[] args)
		{
			return typeof(FrmMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
		}

		public string Config()
		{
			return File.ReadAllText(Path.Combine(Dir, "config.txt"), System.Text.Encoding.GetEncoding("Shift_JIS"));
		}

		/// <summary>Handles the window's events until the condition holds or the time is up.</summary>
		public static bool Pump(Func<bool> done, int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done() && watch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return done();
		}

		/// <summary>
		/// Runs the action, answers each message box that it shows with OK, and returns their texts.
		/// </summary>
		public static List<string> Answering(Action action)
		{
			List<string> shown = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
				{
					FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text != null && box.Visible)
					{
						shown.Add((string)text.GetValue(box));
						box.Close();
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return shown;
		}

		public List<string> Click(string button)
		{
			return Answering(() => Get<Button>(button).PerformClick());
		}

		public void Dispose()
		{
			if (Form != null)
			{
				Form.Dispose();
			}
			Directory.SetCurrentDirectory(previousDirectory);
			Directory.Delete(Dir, true);
		}
	}
}
