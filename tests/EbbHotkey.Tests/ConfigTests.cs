/*
 * Exercises Config.Load and Save on the Config.xml beside the test assembly: the defaults for a
 * missing file, the version-rewrite flag, and a save round trip. The assembly attribute below runs
 * every test serially, because these tests share that file and static state.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MeltaZa.EbbHotkey.Tests {
	public class ConfigTests {
		private static readonly string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml");

		[Fact]
		public void MissingFileGivesDefaultsSavedAtOnce() {
			File.Delete(FilePath);
			Config config = Config.Load();
			Assert.Equal(1, config.SoftMenuColumns);
			Assert.False(config.ShowSoftMenu);
			Assert.Equal(Align.Left, config.SoftMenuAlign);
			Assert.Contains("<SoftMenuColumns>1<", File.ReadAllText(FilePath));
		}

		[Fact]
		public void OtherVersionIsRewrittenOnlyWhenTheFlagIsOn() {
			try {
				Config.IsRewriteNotMatchVersion = false;
				// Version 0.1 differs from the assembly's version, so only the flag decides
				// whether the 3 survives.
				File.WriteAllText(FilePath, "<Config><Version>0.1</Version><SoftMenuColumns>3</SoftMenuColumns></Config>");
				Assert.Equal(3, Config.Load().SoftMenuColumns);
				Config.IsRewriteNotMatchVersion = true;
				Assert.Equal(1, Config.Load().SoftMenuColumns);
				Assert.Contains("<SoftMenuColumns>1<", File.ReadAllText(FilePath));
			} finally {
				Config.IsRewriteNotMatchVersion = true;
			}
		}

		[Fact]
		public void SavedValuesLoadAgain() {
			Config config = Config.Load();
			config.SoftMenuAlign = Align.Right;
			config.Save();
			Assert.Equal(Align.Right, Config.Load().SoftMenuAlign);
		}
	}
}
