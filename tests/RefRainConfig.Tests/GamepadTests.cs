/*
 * Drives gamepad input through gamepads.txt in the game folder, where each line gives an xinput or
 * winmm pad, its index and its state. The tests rewrite the file and pump window events until the
 * form or a pad object sees the change. The first test assigns buttons and axes on the form and
 * checks what config.txt keeps. The middle two read JoyStick and XInput directly, and the last
 * feeds HeldPad to the form's private code methods through reflection.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace RefRainConfig.Tests
{
	/// <summary>The pad list and button assignment, on the stand-in's gamepads.txt.</summary>
	public class GamepadTests
	{
		/// <summary>
		/// {0} is the xinput pad's button bits, {1} the winmm pad's button bits and {2} its Z axis.
		/// The value 32767 on the other axes reads as 0, and has=zr lists the extra axes the pad
		/// reports.
		/// </summary>
		private const string Pads = "xinput 0 buttons={0}\nwinmm 1 name=USB_Pad product=7 buttons={1} x=32767 y=32767 z={2} r=32767 has=zr\n";

		private static void Press(GameFolder game, string xinputButtons, string winmmButtons, int z, Button expected, string text)
		{
			File.WriteAllText("gamepads.txt", string.Format(Pads, xinputButtons, winmmButtons, z));
			Assert.True(GameFolder.Pump(() => expected.Text == text, 3000), expected.Name + " shows " + expected.Text);
			// Both pads go back to rest, so the next Press starts from released input.
			File.WriteAllText("gamepads.txt", string.Format(Pads, 0, 0, 32767));
			GameFolder.Pump(() => false, 100);
		}

		[Fact]
		public void AssignsButtonsAndAxesOfEachKindOfPadAndSavesThem()
		{
			using (GameFolder game = new GameFolder(null))
			{
				File.WriteAllText("gamepads.txt", string.Format(Pads, 0, 0, 32767));
				game.Open();
				ComboBox list = game.Get<ComboBox>("LstJoyStick");
				Assert.Equal(new[] { "0: XInput Controller", "1: USB_Pad(7)" }, new[] { list.Items[0].ToString(), list.Items[1].ToString() });

				list.SelectedIndex = 1;
				Button shot = game.Get<Button>("BtnJoyShot"), mefa = game.Get<Button>("BtnJoyMefa"), exit = game.Get<Button>("BtnJoyExit");
				shot.PerformClick();
				Assert.Equal(Color.Yellow, shot.BackColor);
				// 0xC sets bits 2 and 3, and the lowest of them, bit 2, is Button 3. The highlight
				// then moves on to Mefa.
				Press(game, "0", "0xC", 32767, shot, "Button 3");
				Assert.Equal(Color.Yellow, mefa.BackColor);
				Press(game, "0", "0", 65535, mefa, "Z Axis +");
				// Escape ends the assignment: Mefa loses the highlight, and the next button,
				// BtnJoyCR, does not get it.
				game.Call("FrmMain_KeyDown", null, new KeyEventArgs(Keys.Escape));
				Assert.NotEqual(Color.Yellow, mefa.BackColor);
				Assert.NotEqual(Color.Yellow, game.Get<Button>("BtnJoyCR").BackColor);

				// With AutoShift off, Rapid is skipped.
				game.Get<Button>("BtnJoySlow").PerformClick();
				Press(game, "0", "0x40", 32767, game.Get<Button>("BtnJoySlow"), "Button 7");
				Assert.Equal(Color.Yellow, exit.BackColor);

				// Pad 0 is the XInput one, and bit 12 of 0x1000 is Button 13.
				list.SelectedIndex = 0;
				Press(game, "0x1000", "0", 32767, exit, "Button 13");
				Assert.NotEqual(Color.Yellow, exit.BackColor);
				// Switching back to pad 1 before saving makes JoystickID 1, and exactly one
				// message box appears.
				list.SelectedIndex = 1;
				Assert.Single(game.Click("BtnWrite"));
				string config = game.Config();
				Assert.Contains("JoystickID = 1\n", config);
				Assert.Contains("Button_Z = 3\n", config);
				Assert.Contains("Button_X = 39\n", config);
				Assert.Contains("Button_Exit = 13\n", config);

				game.Open();
				Assert.Equal("Z Axis +", game.Get<Button>("BtnJoyMefa").Text);
				Assert.Equal("1: USB_Pad(7)", game.Get<ComboBox>("LstJoyStick").Text);
			}
		}

		[Fact]
		public void JoyStickReadsTheLowestButtonAndAxesPastTheDeadZoneThatItHas()
		{
			using (new GameFolder(null))
			{
				Func<string, JoyStick> pad = delegate(string state)
				{
					File.WriteAllText("gamepads.txt", "winmm 2 " + state + "\n");
					JoyStick joyStick = JoyStick.CreateJoyStick(2);
					Assert.True(joyStick.Refresh());
					return joyStick;
				};
				// No gamepads.txt exists yet, so there is no pad 3.
				Assert.Null(JoyStick.CreateJoyStick(3));
				Assert.Equal(3, pad("buttons=0xC").GetInputButton());
				Assert.Equal(32, pad("buttons=0x80000000").GetInputButton());
				Assert.Equal(0, pad("buttons=0").GetInputButton());

				// Z rests at 32767. Both 12767 and 52767, each 20000 from the rest value, still
				// read 0, and one step further reads -1 or +1.
				Assert.Equal(-1, pad("has=z z=12766").GetInputAxis(GamePad.Axis.Z));
				Assert.Equal(0, pad("has=z z=12767").GetInputAxis(GamePad.Axis.Z));
				Assert.Equal(0, pad("has=z z=52767").GetInputAxis(GamePad.Axis.Z));
				Assert.Equal(1, pad("has=z z=52768").GetInputAxis(GamePad.Axis.Z));
				Assert.Equal(1, pad("min=20000 max=60000 x=60001").GetInputAxis(GamePad.Axis.X));
				Assert.Equal(0, pad("min=20000 max=60000 x=20000").GetInputAxis(GamePad.Axis.X));
				// R and U read 0 even at their extremes, because has= lists only z. Listing them,
				// as in has=zruv, lets V at 0 read -1.
				Assert.Equal(0, pad("has=z r=0 u=0 v=65535").GetInputAxis(GamePad.Axis.R));
				Assert.Equal(0, pad("has=z r=0 u=0 v=65535").GetInputAxis(GamePad.Axis.U));
				Assert.Equal(-1, pad("has=zruv v=0").GetInputAxis(GamePad.Axis.V));
			}
		}

		[Fact]
		public void XInputReadsItsButtonBitsAndTriggersPastTheThreshold()
		{
			using (new GameFolder(null))
			{
				Func<string, XInput> pad = delegate(string state)
				{
					File.WriteAllText("gamepads.txt", "xinput 1 " + state + "\nxinput 4\n");
					XInput xinput = new XInput(1);
					Assert.True(xinput.Refresh());
					return xinput;
				};
				// The test expects pad 4 to be disconnected even though the file lists it, and pad
				// 0, which the file does not list, likewise.
				Assert.False(XInput.IsConnected(4));
				Assert.False(XInput.IsConnected(0));
				Assert.Equal(13, pad("buttons=0x1000").GetInputButton());
				// 0x3010 sets bits 4, 12 and 13, and the lowest, bit 4, gives Button 5.
				Assert.Equal(5, pad("buttons=0x3010").GetInputButton());
				// A trigger counts only past 150. With both triggers past that, the reading is -1,
				// as for the left trigger alone, while the right alone reads +1. The triggers move
				// Z only.
				Assert.Equal(0, pad("lt=150 rt=150").GetInputAxis(GamePad.Axis.Z));
				Assert.Equal(-1, pad("lt=151 rt=255").GetInputAxis(GamePad.Axis.Z));
				Assert.Equal(1, pad("rt=151").GetInputAxis(GamePad.Axis.Z));
				Assert.Equal(0, pad("rt=255").GetInputAxis(GamePad.Axis.X));
			}
		}

		/// <summary>A pad that holds one button or pushes one axis.</summary>
		private class HeldPad : GamePad
		{
			public int Button;
			public Axis PushedAxis;
			public int Direction;
			public override bool Refresh() { return true; }
			public override int GetInputButton() { return Button; }
			public override int GetInputAxis(Axis axis) { return axis == PushedAxis ? Direction : 0; }
		}

		[Fact]
		public void EveryCodeOfGetButtonNoTurnsBackIntoItsName()
		{
			using (GameFolder game = new GameFolder(null))
			{
				game.Open();
				for (int button = 1; button <= 32; button++)
				{
					// Each button from 1 to 32 must give a code that turns back into "Button n".
					int code = (int)game.Call("GetButtonNo", new HeldPad { Button = button });
					Assert.Equal("Button " + button, game.Call("ButtonNo2String", code));
				}
				foreach (GamePad.Axis axis in Enum.GetValues(typeof(GamePad.Axis)))
				{
					int plus = (int)game.Call("GetButtonNo", new HeldPad { PushedAxis = axis, Direction = 1 });
					int minus = (int)game.Call("GetButtonNo", new HeldPad { PushedAxis = axis, Direction = -1 });
					if (axis == GamePad.Axis.X || axis == GamePad.Axis.Y)
					{
						// X and Y move the player, so they are not offered.
						Assert.Equal(0, plus + minus);
						continue;
					}
					Assert.Equal(axis + " Axis +", game.Call("ButtonNo2String", plus));
					Assert.Equal(axis + " Axis -", game.Call("ButtonNo2String", minus));
				}
			}
		}
	}
}
