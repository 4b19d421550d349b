/*
 * Drives the form's save buttons through GameFolder. Click presses a button, answers every message
 * box and returns their texts; config.txt is then read back in Shift_JIS, or the window is
 * reopened. A check that refuses a save must leave the file as it was. The tests prove this by
 * deleting config.txt first or by comparing it with what was written.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Config.Properties;
using Xunit;

namespace RefRainConfig.Tests
{
	/// <summary>Save, Save and launch, Defaults and the language switch, and the checks before a save.</summary>
	public class SaveTests
	{
		[Fact]
		public void SaveWritesTheScreenInItsLanguageAndReadsBack()
		{
			// Language=1 selects the English template, whose comment lines include "; Music
			// volume".
			using (GameFolder game = new GameFolder("Language=1\n"))
			{
				game.Open();
				game.Get<TextBox>("TxtScoreName").Text = "XYZ";
				game.Get<CheckBox>("ChkMusic").Checked = false;
				game.Get<TrackBar>("TrkSoundVolume").Value = 40;
				game.Get<ComboBox>("CmbFPS").SelectedIndex = 0;
				Assert.Equal(new[] { Resources.Save }, game.Click("BtnWrite"));

				string config = game.Config();
				Assert.Contains("; Music volume", config);
				Assert.Contains("ScoreName = XYZ\n", config);
				Assert.Contains("EnableBGM = off\n", config);
				// Sound was left alone, so EnableSE keeps its default of on.
				Assert.Contains("EnableSE = on\n", config);
				Assert.Contains("SEVolume = 40\n", config);

				game.Open();
				Assert.Equal("XYZ", game.Get<TextBox>("TxtScoreName").Text);
				Assert.False(game.Get<CheckBox>("ChkMusic").Checked);
				Assert.Equal(40, game.Get<TrackBar>("TrkSoundVolume").Value);
				Assert.Equal(0, game.Get<ComboBox>("CmbFPS").SelectedIndex);
			}
		}

		[Fact]
		public void PlayerNameMustBeSingleByteInShiftJisAndBlankTakesTheDefault()
		{
			using (GameFolder game = new GameFolder(null))
			{
				game.Open();
				TextBox name = game.Get<TextBox>("TxtScoreName");
				name.Text = "Aあ";
				// "あ" takes two bytes in Shift_JIS, so both save buttons refuse, and no file is
				// written.
				Assert.Equal(new[] { Resources.ErrorPlayerName }, game.Click("BtnWrite"));
				Assert.Equal(new[] { Resources.ErrorPlayerName }, game.Click("BtnWriteRun"));
				Assert.False(File.Exists("config.txt"));

				// Half-width katakana is one byte in Shift_JIS.
				name.Text = "ｱｲｳ";
				Assert.Equal(new[] { Resources.Save }, game.Click("BtnWrite"));
				// A blank name is replaced by the default, both in the box and in the file.
				name.Text = "  ";
				game.Click("BtnWrite");
				Assert.Equal("RefRain", name.Text);
				Assert.Contains("ScoreName = RefRain\n", game.Config());
			}
		}

		[Fact]
		public void JapanesePlayerNameInTheFileShowsAndIsRefused()
		{
			using (GameFolder game = new GameFolder("ScoreName = あい\n"))
			{
				game.Open();
				Assert.Equal("あい", game.Get<TextBox>("TxtScoreName").Text);
				Assert.Equal(new[] { Resources.ErrorPlayerName }, game.Click("BtnWrite"));
				// The refused save leaves the file exactly as GameFolder wrote it.
				Assert.Equal("[RefRain]\nScoreName = あい\n", game.Config());
			}
		}

		[Fact]
		public void TwoEnabledButtonsWithOneCodeAreRefused()
		{
			using (GameFolder game = new GameFolder(null))
			{
				// The buttons are enabled while a pad is connected.
				File.WriteAllText("gamepads.txt", "xinput 0\n");
				game.Open();
				// Rapid is disabled while AutoShift is off, so its code may equal another one.
				game.Get<Button>("BtnJoyRapid").Tag = 4;
				Assert.Equal(new[] { Resources.Save }, game.Click("BtnWrite"));

				game.Get<CheckBox>("ChkAutoShift").Checked = true;
				// Deleting the file proves that the refused saves below write nothing.
				File.Delete("config.txt");
				Assert.Equal(new[] { Resources.ConflictAssignment }, game.Click("BtnWrite"));
				Assert.Equal(new[] { Resources.ConflictAssignment }, game.Click("BtnWriteRun"));
				Assert.False(File.Exists("config.txt"));
			}
		}

		[Fact]
		public void SaveAndLaunchStartsTheGameAndCloses()
		{
			using (GameFolder game = new GameFolder(null))
			{
				game.Open();
				// The two boxes come in this order, and the window stays visible.
				Assert.Equal(new[] { Resources.SaveAndLaunch, Resources.ExeNotFound }, game.Click("BtnWriteRun"));
				Assert.True(game.Form.Visible);

				game.AddStub("RefRain.exe", "");
				game.Get<TextBox>("TxtScoreName").Text = "LNC";
				Assert.Equal(new[] { Resources.SaveAndLaunch }, game.Click("BtnWriteRun"));
				Assert.False(game.Form.Visible);
				// The test waits up to 5 s for stubs.log in the game folder to contain the new
				// name.
				Assert.True(GameFolder.Pump(() => File.Exists("stubs.log") && File.ReadAllText("stubs.log").Contains("ScoreName = LNC"), 5000));
			}
		}

		[Fact]
		public void DefaultsPutEveryControlBack()
		{
			using (GameFolder game = new GameFolder("WndMode=off\nFPS=0\nBGMVolume=10\nScoreName=ABC\nAutoShift=on\nButton_Z=7\nEnableTwitter=on\n"))
			{
				game.Open();
				game.Click("BtnDefault");
				Assert.True(game.Get<CheckBox>("ChkWindow").Checked);
				Assert.Equal(3, game.Get<ComboBox>("CmbFPS").SelectedIndex);
				Assert.Equal(85, game.Get<TrackBar>("TrkMusicVolume").Value);
				Assert.Equal("RefRain", game.Get<TextBox>("TxtScoreName").Text);
				Assert.False(game.Get<CheckBox>("ChkAutoShift").Checked);
				Assert.False(game.Get<CheckBox>("ChkTwitter").Checked);
				Assert.Equal("Button 4", game.Get<Button>("BtnJoyShot").Text);
				// Tag carries the same code that the text shows.
				Assert.Equal(4, game.Get<Button>("BtnJoyShot").Tag);
			}
		}

		[Fact]
		public void ChoosingTheOtherLanguageSavesInIt()
		{
			using (GameFolder game = new GameFolder("ScoreName=LNG\n"))
			{
				game.Open();
				// Without Program.Main's mutex the restart is not reached: releasing it throws.
				Assert.Single(GameFolder.Answering(() => Assert.Throws<ApplicationException>(
					() => game.Get<ComboBox>("CmbLanguage").SelectedIndex = 1)));
				string config = game.Config();
				Assert.Contains("Language = 1\n", config);
				Assert.Contains("ScoreName = LNG\n", config);
				Assert.Contains("; Player name", config);
			}
		}
	}
}
