/*
 * Check the state Main leaves behind: a visible main window with 24 keys on the green layer, a
 * status message, and the same Form1 held in Program.form1.
 */
using Xunit;

namespace MelbeNo.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainOpensTheMainWindowWithTheTwentyFourKeyLayout()
		{
			Assert.True(App.Ui(() => App.Form1.Visible));
			Assert.Equal(24, App.StartKeys);
			Assert.True(App.StartGreen);
			Assert.False(string.IsNullOrEmpty(App.StartStatus));
			Assert.Same(App.Form1, App.Program.form1);
		}
	}
}
