using Xunit;

namespace SDAP.Tests
{
	public class StartTests : Screens
	{
		[Fact]
		public void SplashNextOpensTheDataFileAndShowsTheMainMenu()
		{
			Start(Shipped());

			Assert.True(Data.gFrmStart.Visible);
			Assert.False(Splash.Visible);
			Assert.Equal("Version 1.0.0", Get<System.Windows.Forms.Label>(Splash, "lblVersion").Text);
			Assert.Equal(4, Data.DsData.Tables.Count);
			Assert.Empty(Messages);
		}

		[Fact]
		public void WithoutADataFileTheSplashStays()
		{
			Start(null);

			Assert.Equal(new[] { "Database XML File not found!" }, Messages);
			Assert.True(Splash.Visible);
			Assert.False(Data.gFrmStart.Visible);
		}
	}
}
