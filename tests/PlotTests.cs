using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SDAP.Tests
{
	public class PlotTests : Screens
	{
		[Fact]
		public void NewPlotsPickedAndTypedAreSavedWithStaffDateAndTime()
		{
			DataSet file = Shipped();
			file.Tables["tbl_PlotLookup"].Rows.Add("Elm", "100", "200", "3", "150", "12");
			Start(file);

			Click(Data.gFrmStart, "btnNew");
			Get<ComboBox>(Data.gFrmPlotInfo, "cboPlot").SelectedIndex = 0;
			Data.gFrmPlotInfo.txtCom.Text = "Oakdale";
			Click(Data.gFrmPlotInfo, "btnNext");
			Assert.Equal("12", Data.gFrmCollection.txtRowWidth.Text);
			Data.gFrmCollection.txtUser.Text = "Kim";
			Click(Data.gFrmCollection, "btnNext");
			Data.gFrmDescriptions.txtSDesc.Text = "corner";
			Click(Data.gFrmDescriptions, "btnNext");
			Click(Data.gFrmTally, "btnSave");
			DateTime date = DateTime.Parse(Data.currentDate), time = DateTime.Parse(Data.currentTime);
			Click(Data.gFrmTally, "btnQuit");
			NewPlot("Oak", "80", "10");
			Click(Data.gFrmTally, "btnSave");

			Assert.Equal(new[] { "Data Saved", "Data Saved" }, Messages);
			DataTable plots = Saved("tbl_Plots");
			Assert.Equal(2, plots.Rows.Count);
			Assert.Equal(new object[] { 1, "Kim", time, "Oakdale", "Elm", "100", "200", "3", date, "150", "12", "Kim", "corner", "" }, plots.Rows[0].ItemArray);
			Assert.Equal(new object[] { 2, "Kim", "", "Oak", "", "", "", "80", "10", "Kim" },
				new object[] { plots.Rows[1]["RecordID"], plots.Rows[1]["UserName"], plots.Rows[1]["Com_Name"], plots.Rows[1]["OnStreet"], plots.Rows[1]["FromAddress"],
					plots.Rows[1]["ToAddress"], plots.Rows[1]["PlotNumber"], plots.Rows[1]["PlotLength"], plots.Rows[1]["RowWidth"], plots.Rows[1]["Staff"] });
		}

		[Fact]
		public void EditBringsASavedPlotBackAndSavesItUnderItsRecordID()
		{
			Start(Shipped());
			NewPlot("Elm", "150", "12");
			Data.gFrmDescriptions.txtEDesc.Text = "hydrant";
			Click(Data.gFrmTally, "btnSave");
			Click(Data.gFrmTally, "btnQuit");
			NewPlot("Oak", "80", "10");
			Click(Data.gFrmTally, "btnSave");
			Click(Data.gFrmTally, "btnQuit");
			string date = Data.gFrmCollection.txtDate.Text;

			Click(Data.gFrmStart, "btnReview");
			Data.gFrmPlotReview.dataGrid1.CurrentCell = new DataGridCell(0, 0);
			Click(Data.gFrmPlotReview, "btnEdit");
			Assert.Equal(new[] { "Elm", "150", "12", "Kim", "hydrant" }, new[] { Data.gFrmPlotInfo.txtOnStreet.Text, Data.gFrmPlotInfo.txtPlotLength.Text,
				Data.gFrmCollection.txtRowWidth.Text, Data.gFrmCollection.txtUser.Text, Data.gFrmDescriptions.txtEDesc.Text });
			Assert.Equal(DateTime.Parse(date), DateTime.Parse(Data.gFrmCollection.txtDate.Text));
			Data.gFrmPlotInfo.txtOnStreet.Text = "Elm Street";
			Click(Data.gFrmPlotInfo, "btnNext");
			Click(Data.gFrmCollection, "btnNext");
			Click(Data.gFrmDescriptions, "btnNext");
			Click(Data.gFrmTally, "btnSave");

			DataTable plots = Saved("tbl_Plots");
			Assert.Equal(2, plots.Rows.Count);
			Assert.Equal(new object[] { 1, "Elm Street" }, new[] { plots.Rows[0]["RecordID"], plots.Rows[0]["OnStreet"] });
			Assert.Equal(new object[] { 2, "Oak" }, new[] { plots.Rows[1]["RecordID"], plots.Rows[1]["OnStreet"] });
		}

		[Fact]
		public void EditWithNoPlotSaysSoOnAnEmptyTableAndOnTheNewRow()
		{
			Start(Shipped());
			Click(Data.gFrmStart, "btnReview");
			Click(Data.gFrmPlotReview, "btnEdit");
			Click(Data.gFrmPlotReview, "btnCancel");
			NewPlot("Elm", "150", "12");
			Click(Data.gFrmTally, "btnSave");
			Click(Data.gFrmTally, "btnQuit");
			NewPlot("Oak", "80", "10");
			Click(Data.gFrmTally, "btnSave");
			Click(Data.gFrmTally, "btnQuit");
			Click(Data.gFrmStart, "btnReview");
			Data.gFrmPlotReview.dataGrid1.CurrentCell = new DataGridCell(2, 0);
			Click(Data.gFrmPlotReview, "btnEdit");

			Assert.Equal(new[] { "There is no plot data to edit!", "Data Saved", "Data Saved", "There is no plot data to edit!" }, Messages);
			Assert.True(Data.gFrmPlotReview.Visible);
			Assert.False(Data.gFrmPlotInfo.Visible);
			EditPlot(1);
			Assert.Equal("Oak", Data.gFrmPlotInfo.txtOnStreet.Text);
			Click(Data.gFrmTally, "btnSave");
			Assert.Equal(new object[] { 1, 2 }, Saved("tbl_Plots").Rows.Cast<DataRow>().Select(r => r["RecordID"]));
		}

		[Fact]
		public void NonNumbersAreRefusedAndASecondSaveUpdatesThePlot()
		{
			Start(Shipped());
			Click(Data.gFrmStart, "btnNew");
			Data.gFrmPlotInfo.txtPlotLength.Text = "long";
			Click(Data.gFrmPlotInfo, "btnNext");
			Assert.True(Data.gFrmPlotInfo.Visible);
			Data.gFrmPlotInfo.txtPlotLength.Text = "150";
			Click(Data.gFrmPlotInfo, "btnNext");
			Data.gFrmCollection.txtRowWidth.Text = "";
			Click(Data.gFrmCollection, "btnNext");
			Assert.True(Data.gFrmCollection.Visible);
			Assert.False(Data.gFrmDescriptions.Visible);
			Assert.Equal(new[] { "Plot Length must be a number", "Row Width must be a number" }, Messages);
			Assert.DoesNotContain("<tbl_Plots>", System.IO.File.ReadAllText(DataFile));

			Data.gFrmCollection.txtRowWidth.Text = "12";
			Click(Data.gFrmCollection, "btnNext");
			Click(Data.gFrmDescriptions, "btnNext");
			Click(Data.gFrmTally, "btnSave");
			Click(Data.gFrmTally, "btnBack");
			Data.gFrmDescriptions.txtSDesc.Text = "north end";
			Click(Data.gFrmDescriptions, "btnNext");
			Click(Data.gFrmTally, "btnSave");

			DataTable plots = Saved("tbl_Plots");
			Assert.Equal(1, plots.Rows.Count);
			Assert.Equal("north end", plots.Rows[0]["StartDesc"]);
		}
	}
}
