/*
 * Holds a fixed set of named settings, each with a type and a default. It loads them from an
 * INI-style file through the Windows profile API and writes them out by filling placeholders in an
 * embedded text template. The constructor registers every key with a null current value, so
 * loadParameters or resetParameters has to run before saveParameters, and before getParameter can
 * return anything but null. Lookups by key go through the list's IndexOf, which matches a plain
 * string against each entry through the nested class's Equals override.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Collections;

namespace RefRainConfig
{
	class ConfigParameters
	{
		private string appName;
		private string filePath;
		private ArrayList parameterList = new ArrayList();

		public ConfigParameters(string filePath, string appName)
		{
			this.filePath = filePath;
			this.appName = appName;

			// Each entry starts with a null value and takes the last argument as its default; the
			// declared type decides how load parses it from the file.
			parameterList.Add(new ConfigParameter("WndMode", typeof(bool), null, true));
			parameterList.Add(new ConfigParameter("WindowBorder", typeof(bool), null, true));
            parameterList.Add(new ConfigParameter("AspectBorder", typeof(bool), null, false));
			parameterList.Add(new ConfigParameter("DisplaySize", typeof(int), null, 0));
			parameterList.Add(new ConfigParameter("FPS", typeof(int), null, 3));

			parameterList.Add(new ConfigParameter("Language", typeof(int), null, 0));

			parameterList.Add(new ConfigParameter("ReplaySave", typeof(int), null, 2));

			parameterList.Add(new ConfigParameter("EnableBGM", typeof(bool), null, true));
			parameterList.Add(new ConfigParameter("BGMVolume", typeof(int), null, 85));

			parameterList.Add(new ConfigParameter("EnableSE", typeof(bool), null, true));
			parameterList.Add(new ConfigParameter("SEVolume", typeof(int), null, 85));

			parameterList.Add(new ConfigParameter("EnableFog", typeof(bool), null, true));
			parameterList.Add(new ConfigParameter("ShowHitRect", typeof(bool), null, false));

			parameterList.Add(new ConfigParameter("ScoreName", typeof(string), null, "RefRain"));

			parameterList.Add(new ConfigParameter("EnableTwitter", typeof(bool), null, false));
			parameterList.Add(new ConfigParameter("TwitterHighscoreOnly", typeof(bool), null, false));

            parameterList.Add(new ConfigParameter("ShowAllMusic", typeof(bool), null, false));
            parameterList.Add(new ConfigParameter("EnableAutoUpdate", typeof(bool), null, true));
            parameterList.Add(new ConfigParameter("EnableUpdateConfirm", typeof(bool), null, true));

            parameterList.Add(new ConfigParameter("AutoShift", typeof(bool), null, false));

			parameterList.Add(new ConfigParameter("JoystickID", typeof(int), null, 0));
            parameterList.Add(new ConfigParameter("Button_Z", typeof(int), null, 4));
            parameterList.Add(new ConfigParameter("Button_X", typeof(int), null, 3));
            parameterList.Add(new ConfigParameter("Button_C", typeof(int), null, 1));
            parameterList.Add(new ConfigParameter("Button_Rapid", typeof(int), null, 5));
            parameterList.Add(new ConfigParameter("Button_Slow", typeof(int), null, 8));
            parameterList.Add(new ConfigParameter("Button_Exit", typeof(int), null, 9));
		}

		/// <summary>
		/// Overwrites every value with what the file holds, or with the entry's default where the
		/// key is absent.
		/// </summary>
		public void loadParameters()
		{
			foreach (ConfigParameter p in parameterList)
			{
				p.load(filePath, appName);
			}
		}

		public void saveParameters()
		{
            string[] template = new string[] { "Config.Template.txt", "Config.Template_en.txt" };
			// Language selects the template: 0 picks the first resource name and 1 the second,
			// while any other value falls outside the array and throws; the unboxing cast also
			// throws while the value is still null.
			int language = (int)getParameter("Language");

            Assembly assm = System.Reflection.Assembly.GetExecutingAssembly();
            // The template is read as Shift_JIS, and the result is written in the same encoding.
            StreamReader sr = new StreamReader(assm.GetManifestResourceStream(template[language]), System.Text.Encoding.GetEncoding("Shift_JIS"));
			string cfg = sr.ReadToEnd();
			sr.Close();

			foreach (ConfigParameter p in parameterList)
			{
                object val = p.Value;
                // Booleans are written as on or off, which load reads back correctly because it
                // accepts either true or on; a null value throws here.
                if (p.Value.GetType() == typeof(bool))
                {
                    val = (bool)p.Value ? "on" : "off";
                }
                // Replaces every occurrence of %{Key} with a Key = value line; for example,
                // BGMVolume at 85 turns %{BGMVolume} into BGMVolume = 85, and a setting whose
                // placeholder is absent from the template is not written.
                cfg = cfg.Replace(string.Format("%{{{0}}}", p.KeyName), string.Format("{0} = {1}", p.KeyName, val));
			}

			// Writes to config.txt relative to the current directory, not to the constructor's
			// filePath, and overwrites any existing file.
			StreamWriter sw = new StreamWriter("config.txt", false, System.Text.Encoding.GetEncoding("Shift_JIS"));
			sw.Write(cfg);
			sw.Flush();
			sw.Close();
		}

		/// <summary>
		/// Restores defaults in memory only; nothing reaches disk until saveParameters.
		/// </summary>
		public void resetParameters()
		{
			foreach (ConfigParameter p in parameterList)
			{
				p.reset();
			}
		}

		public object getParameter(string keyName)
		{
			// An unknown key yields null rather than an exception; getDefault does the same, and
			// setParameter silently ignores the value.
			int index = parameterList.IndexOf(keyName);
			if (index == -1)
			{
				return null;
			}

            ConfigParameter p = (ConfigParameter)parameterList[index];
			return p.Value;
		}

		public object getDefault(string keyName)
		{
            int index = parameterList.IndexOf(keyName);
			if (index == -1)
			{
				return null;
			}

            ConfigParameter p = (ConfigParameter)parameterList[index];
			return p.DefaultValue;
		}

		public void setParameter(string keyName, object value)
		{
			int index = parameterList.IndexOf(keyName);
			if (index == -1)
			{
				return;
			}

			ConfigParameter p = (ConfigParameter)parameterList[index];
			// No type check is made; saveParameters treats only bool specially and formats
			// anything else with its default string form.
			p.Value = value;
		}

		private class ConfigParameter
		{
			private string keyName;
			private Type type;
			private object value;
			private object defaultValue;

			public object Value
			{
				get
				{
					return this.value;
				}
				set
				{
					this.value = value;
				}
			}
			
			public string KeyName
			{
				get
				{
					return this.keyName;
				}
				set
				{
					this.keyName = value;
				}
			}
			
			public object DefaultValue
			{
				get
				{
					return this.defaultValue;
				}
			}

			public ConfigParameter(string keyName, Type type, object value, object defaultValue)
			{
				this.keyName = keyName;
				this.type = type;
				this.value = value;
				this.defaultValue = defaultValue;
			}

			//-------------------------------------------
			// INIロード用
			[DllImport("KERNEL32.DLL")]
            private extern static UInt32 GetPrivateProfileString(
			string lpAppName,
			string lpKeyName,
			string lpDefault,
			StringBuilder lpReturnedString,
			UInt32 nSize,
			string lpFileName);

			[DllImport("KERNEL32.DLL")]
            private extern static UInt32 GetPrivateProfileInt(
			string lpAppName,
			string lpKeyName,
			Int32 nDefault,
			string lpFileName);

			[DllImport("KERNEL32.DLL")]
			private extern static UInt32 WritePrivateProfileString(
			string lpAppName,
			string lpKeyName,
			string lpString,
			string lpFileName);

			//-------------------------------------------
			// INI読み込み
			public void load(string filePath, string appName)
			{
				if (type == typeof(string))
				{
					// The 256-character buffer bounds how long a loaded string value can be.
					StringBuilder sb = new StringBuilder(256);
					GetPrivateProfileString(appName, keyName, (string)this.defaultValue, sb, 256, filePath);
					value = sb.ToString();
				}

				if (type == typeof(int))
				{
					// A missing key returns the default; the API's unsigned result is cast back to
					// int.
					value = (int)GetPrivateProfileInt(appName, keyName, (int)this.defaultValue, filePath);
				}

				if (type == typeof(bool))
				{
					StringBuilder sb = new StringBuilder(256);
                    GetPrivateProfileString(appName, keyName, (bool)this.defaultValue ? "true" : "false", sb, 256, filePath);
					string s = sb.ToString().ToLower();
					// ToLower makes the match case-insensitive, and only true or on count, so a
					// value such as yes or 1 loads as false.
					value = (s == "true" || s == "on");
				}
			}

			//-------------------------------------------
			// INI保存
			public void save(string filePath, string appName)
			{
				string obj = "";

				if (type == typeof(string))
				{
					obj = (string)value;
				}

				if (type == typeof(int))
				{
					obj = string.Format("{0}", value);
				}

				if (type == typeof(bool))
				{
					obj = ((bool)value) ? "true" : "false";
				}

				if (WritePrivateProfileString(appName, keyName, obj, filePath) == 0)
				{
					throw new Exception();
				}
			}

			//-------------------------------------------
			// デフォルトに戻す

			public void reset()
			{
				this.value = this.defaultValue;
			}

			/// <summary>
			/// Accepts either another entry or a bare key string, which lets the outer class's
			/// IndexOf find an entry by key; any other object is compared as an empty string.
			/// </summary>
			public override bool Equals(object obj)
			{
				string s = "";
				if (obj is ConfigParameter)
				{
					s = (obj as ConfigParameter).keyName;
				}
				if (obj is string)
				{
					s = obj as string;
				}

				return (this.keyName == s);
			}

			public override int GetHashCode()
			{
				return this.keyName.GetHashCode();
			}
		}
	}
}
