/*
 * Tests ConfigParameters directly, without the window, against a config.txt in the temporary
 * folder that GameFolder makes current. Load writes the text, builds the parameters for section
 * RefRain from the absolute path, and loads them. The tests then check how values are read, which
 * defaults fill the gaps, and which template a saved file takes.
 */
using System.IO;
using Xunit;

namespace RefRainConfig.Tests
{
	/// <summary>Reading config.txt through the profile functions, and writing it through the templates.</summary>
	public class ConfigParametersTests
	{
		private static ConfigParameters Load(string text)
		{
			// The path is relative, so the file lands in the current directory, which GameFolder
			// has set to its temporary folder.
			File.WriteAllText("config.txt", text);
			ConfigParameters parameters = new ConfigParameters(Path.GetFullPath("config.txt"), "RefRain");
			parameters.loadParameters();
			return parameters;
		}

		[Fact]
		public void OnAndTrueReadAsTrueAndAnyOtherTextAsFalse()
		{
			using (new GameFolder(null))
			{
				ConfigParameters p = Load("[RefRain]\nWndMode = off\nEnableFog = ON\nShowHitRect = yes\nAspectBorder = True\n");
				Assert.Equal(false, p.getParameter("WndMode"));
				Assert.Equal(true, p.getParameter("EnableFog"));
				Assert.Equal(false, p.getParameter("ShowHitRect"));
				Assert.Equal(true, p.getParameter("AspectBorder"));
			}
		}

		[Fact]
		public void MissingFileSectionOrKeyGivesTheDefault()
		{
			using (new GameFolder(null))
			{
				ConfigParameters p = new ConfigParameters(Path.GetFullPath("config.txt"), "RefRain");
				p.loadParameters();
				Assert.Equal(3, p.getParameter("FPS"));
				Assert.Equal("RefRain", p.getParameter("ScoreName"));

				// An empty value reads as false rather than as the default, while EnableBGM, which
				// is absent here, keeps its default of true.
				p = Load("[RefRain]\nEnableSE=\n");
				Assert.Equal(3, p.getParameter("FPS"));
				Assert.Equal(false, p.getParameter("EnableSE"));
				Assert.Equal(true, p.getParameter("EnableBGM"));
				Assert.Null(p.getParameter("NoSuchKey"));
			}
		}

		[Fact]
		public void LanguageOneTakesTheEnglishTemplateAndZeroTheJapaneseOne()
		{
			using (GameFolder game = new GameFolder(null))
			{
				ConfigParameters p = new ConfigParameters(Path.GetFullPath("config.txt"), "RefRain");
				p.resetParameters();
				p.setParameter("Language", 1);
				p.saveParameters();
				string english = game.Config();
				Assert.Contains("; Player name\nScoreName = RefRain\n", english);
				// No "%{" is left, so every placeholder of the English template was filled.
				Assert.DoesNotContain("%{", english);

				p.setParameter("Language", 0);
				p.saveParameters();
				string japanese = game.Config();
				Assert.Contains("; プレイヤー名\nScoreName = RefRain\n", japanese);
				Assert.Contains("[RefRain]\n", japanese);
				Assert.DoesNotContain("%{", japanese);
			}
		}
	}
}
