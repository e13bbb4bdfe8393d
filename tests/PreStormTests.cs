using System.Data;
using System.Linq;
using Xunit;

namespace SDAP.Tests
{
	public class PreStormTests : Screens
	{
		private static object[] Counts(DataRow tally)
		{
			return tally.ItemArray.Skip(2).ToArray();
		}

		[Fact]
		public void CountsInAndOffTheRightOfWayAreSavedAsShown()
		{
			Start(Shipped());
			NewPlot("Elm", "150", "12");
			Click(Data.gFrmTally, "btnPreStorm");
			Click(Data.gFrmPreStorm, "btnRow1");
			Click(Data.gFrmPreStorm, "btnRow1");
			Click(Data.gFrmPreStorm, "btnRow7");
			Click(Data.gFrmPreStorm, "btnAddSub");
			Click(Data.gFrmPreStorm, "btnRow1");
			Click(Data.gFrmPreStorm, "btnRow3");
			Click(Data.gFrmPreStorm, "btnNext");
			Click(Data.gFrmOffRow, "btn2");
			Click(Data.gFrmOffRow, "btn2");
			Click(Data.gFrmOffRow, "btn2");
			Click(Data.gFrmOffRow, "btnAddSub");
			Click(Data.gFrmOffRow, "btn2");
			string date = Data.gFrmCollection.txtDate.Text;
			Data.gFrmCollection.txtDate.Text = "someday";
			Click(Data.gFrmOffRow, "btnSave");
			Assert.True(Data.gFrmOffRow.Visible);
			Assert.Empty(Saved("tbl_PreStormTally").Rows);
			Data.gFrmCollection.txtDate.Text = date;
			Click(Data.gFrmOffRow, "btnSave");

			Assert.Equal("Data NOT Saved", Messages[1]);
			Assert.Equal("Data Saved", Messages[2]);
			Assert.True(Data.gFrmStart.Visible);
			DataTable tallies = Saved("tbl_PreStormTally");
			Assert.Equal(1, tallies.Rows.Count);
			Assert.Equal(new object[] { 1, System.DateTime.Parse(date) }, tallies.Rows[0].ItemArray.Take(2));
			Assert.Equal(new object[] { 1, 0, -1, 0, 0, 0, 1, 0, 2, 0, 0, 0, 0, 0 }, Counts(tallies.Rows[0]));
		}

		[Fact]
		public void ASavedTallyIsShownAgainAndUpdated()
		{
			Start(Shipped());
			foreach (string street in new[] { "Elm", "Oak" })
			{
				NewPlot(street, "150", "12");
				Click(Data.gFrmTally, "btnPreStorm");
				Click(Data.gFrmPreStorm, "btnRow2");
				Click(Data.gFrmPreStorm, "btnNext");
				Click(Data.gFrmOffRow, "btn5");
				Click(Data.gFrmOffRow, "btnSave");
			}

			EditPlot(0);
			Click(Data.gFrmTally, "btnPreStorm");
			Assert.Equal("1", Data.gFrmPreStorm.btnRow2.Text);
			Click(Data.gFrmPreStorm, "btnRow2");
			Click(Data.gFrmPreStorm, "btnNext");
			Assert.Equal("1", Data.gFrmOffRow.btn5.Text);
			Click(Data.gFrmOffRow, "btn5");
			Click(Data.gFrmOffRow, "btnSave");

			DataTable tallies = Saved("tbl_PreStormTally");
			Assert.Equal(new object[] { 1, 2 }, tallies.Rows.Cast<DataRow>().Select(r => r["RecordID"]));
			Assert.Equal(new object[] { 0, 2, 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, 0 }, Counts(tallies.Rows[0]));
			Assert.Equal(new object[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0 }, Counts(tallies.Rows[1]));
		}
	}
}
