/*
 * Opens the form over config.txt files with different contents and checks what each control shows,
 * then flips check boxes and checks which controls follow them. Controls are reached by field name
 * through GameFolder.Get, so renaming a field of FrmMain breaks these tests.
 */
using System.IO;
using System.Windows.Forms;
using Config.Properties;
using Xunit;

namespace RefRainConfig.Tests
{
	/// <summary>The window: loading config.txt, its language and the controls that follow boxes.</summary>
	public class WindowTests
	{
		[Fact]
		public void ShowsTheValuesOfConfigTxtInItsLanguage()
		{
			// Language=1 gives English texts, and the values chosen differ from the defaults that
			// the next test checks.
			using (GameFolder game = new GameFolder("Language=1\nWndMode=off\nFPS=1\nBGMVolume=40\nScoreName=ABC\nAutoShift=on\n"))
			{
				game.Open();
				Assert.Equal("Save", game.Get<Button>("BtnWrite").Text);
				Assert.Equal("4:3 display (800×600)", game.Get<ComboBox>("CmbDisplaySize").Text);
				Assert.False(game.Get<CheckBox>("ChkWindow").Checked);
				// Full screen disables the window-border box but leaves the aspect-border box
				// enabled.
				Assert.False(game.Get<CheckBox>("ChkWindowBorder").Enabled);
				Assert.True(game.Get<CheckBox>("ChkAspectBorder").Enabled);
				Assert.Equal(1, game.Get<ComboBox>("CmbFPS").SelectedIndex);
				Assert.Equal(40, game.Get<TrackBar>("TrkMusicVolume").Value);
				Assert.Equal("40 %", game.Get<Label>("LblMusicVolume").Text);
				Assert.Equal("ABC", game.Get<TextBox>("TxtScoreName").Text);
				// With AutoShift on, the Shot sub-label shows and the Shot label sits at 51.
				// Without it, the label sits at 57 and the sub-label is hidden, as the next test
				// expects.
				Assert.True(game.Get<Label>("LblJoyShotSub").Visible);
				Assert.Equal(51, game.Get<Label>("LblJoyShot").Top);
			}
		}

		[Fact]
		public void WithoutConfigTxtShowsTheDefaultsInJapanese()
		{
			using (GameFolder game = new GameFolder(null))
			{
				game.Open();
				Assert.Equal("保存", game.Get<Button>("BtnWrite").Text);
				Assert.True(game.Get<CheckBox>("ChkWindow").Checked);
				Assert.Equal(3, game.Get<ComboBox>("CmbFPS").SelectedIndex);
				Assert.Equal(2, game.Get<ComboBox>("CmbReplaySave").SelectedIndex);
				Assert.Equal("85 %", game.Get<Label>("LblSoundVolume").Text);
				Assert.Equal("RefRain", game.Get<TextBox>("TxtScoreName").Text);
				Assert.Equal(57, game.Get<Label>("LblJoyShot").Top);
				Assert.False(game.Get<Label>("LblJoyShotSub").Visible);
				Assert.Equal("Button 4", game.Get<Button>("BtnJoyShot").Text);
				// There is no gamepads.txt, so no pad is connected and the pad group is disabled.
				Assert.False(game.Get<GroupBox>("JoyStickGroup").Enabled);
			}
		}

		[Fact]
		public void DependentControlsFollowTheirBoxesAndCloseCloses()
		{
			using (GameFolder game = new GameFolder(null))
			{
				game.Open();
				game.Get<CheckBox>("ChkMusic").Checked = false;
				game.Get<CheckBox>("ChkSound").Checked = false;
				game.Get<CheckBox>("ChkTwitter").Checked = true;
				game.Get<CheckBox>("ChkAutoUpdate").Checked = false;
				game.Get<CheckBox>("ChkWindow").Checked = false;
				Assert.False(game.Get<TrackBar>("TrkMusicVolume").Enabled);
				Assert.False(game.Get<Label>("LblSoundVolume").Enabled);
				Assert.True(game.Get<Button>("BtnTwitter").Enabled);
				Assert.True(game.Get<CheckBox>("ChkTwitterHighscore").Enabled);
				Assert.False(game.Get<CheckBox>("ChkUpdateConfirm").Enabled);
				Assert.False(game.Get<CheckBox>("ChkWindowBorder").Enabled);
				Assert.True(game.Get<CheckBox>("ChkAspectBorder").Enabled);
				// Moving the track bar rewrites the label at once, as a whole percent.
				game.Get<TrackBar>("TrkSoundVolume").Value = 12;
				Assert.Equal("12 %", game.Get<Label>("LblSoundVolume").Text);

				game.Click("BtnClose");
				Assert.False(game.Form.Visible);
			}
		}
	}
}
