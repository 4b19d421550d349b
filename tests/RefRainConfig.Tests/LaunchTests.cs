/*
 * Clicks the form's buttons that start other programs, and checks where those programs run and
 * with which arguments. WithStubsOnPath puts Data/ and Updater/ in front of PATH for the action
 * and restores PATH afterwards. AddStub copies a program into one of those folders, and Log waits
 * for the stubs.log in that folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Config.Properties;
using Xunit;

namespace RefRainConfig.Tests
{
	/// <summary>The Twitter client's settings and the updater, started from the tool.</summary>
	public class LaunchTests
	{
		/// <summary>Puts Data/ and Updater/ of the game folder on PATH, where Mono looks for them.</summary>
		private static void WithStubsOnPath(GameFolder game, Action action)
		{
			string path = Environment.GetEnvironmentVariable("PATH");
			// The colon is the Unix path separator, matching the chmod in AddStub.
			Environment.SetEnvironmentVariable("PATH", Path.Combine(game.Dir, "Data") + ":" + Path.Combine(game.Dir, "Updater") + ":" + path);
			try
			{
				action();
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}

		private static string Log(GameFolder game, string folder)
		{
			string log = Path.Combine(game.Dir, folder, "stubs.log");
			GameFolder.Pump(() => File.Exists(log), 5000);
			return File.ReadAllText(log);
		}

		[Fact]
		public void TwitterSettingsRunInDataWhileTheButtonWaits()
		{
			using (GameFolder game = new GameFolder("EnableTwitter=on\n"))
			{
				game.Open();
				Button twitter = game.Get<Button>("BtnTwitter");
				WithStubsOnPath(game, delegate
				{
					// Before the program exists, one box reports it missing and the button stays
					// enabled. Once it exists, no box shows, the button is disabled while the
					// program runs, and it is enabled again within 10 s.
					Assert.Single(game.Click("BtnTwitter"), text => text.StartsWith(Resources.TwitterNotFound));
					Assert.True(twitter.Enabled);

					game.AddStub("sstwitter.exe", "Data");
					Assert.Empty(game.Click("BtnTwitter"));
					Assert.False(twitter.Enabled);
					Assert.Equal("sstwitter.exe (stand-in) ran in " + Path.Combine(game.Dir, "Data") + " with: --config\n", Log(game, "Data"));
					Assert.True(GameFolder.Pump(() => twitter.Enabled, 10000));
				});
			}
		}

		[Fact]
		public void UpdaterRunsInUpdater()
		{
			using (GameFolder game = new GameFolder(null))
			{
				game.Open();
				WithStubsOnPath(game, delegate
				{
					Assert.Single(game.Click("ExecuteUpdater"), text => text.StartsWith(Resources.FailedToUpdate));

					game.AddStub("Updater.exe", "Updater");
					Assert.Empty(game.Click("ExecuteUpdater"));
					Assert.Equal("Updater.exe (stand-in) ran in " + Path.Combine(game.Dir, "Updater") + " with: --config\n", Log(game, "Updater"));
				});
			}
		}
	}
}
