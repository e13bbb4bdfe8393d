using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SDAP.Tests
{
	public class DeleteTests : Screens
	{
		[Fact]
		public void DeleteRemovesThePlotWithItsTalliesAndNothingWithoutAChoice()
		{
			DataSet file = Shipped();
			foreach (int id in new[] { 1, 2, 3 })
			{
				file.Tables["tbl_Plots"].Rows.Add(id, "Kim", DateTime.Now, "", "Elm", id + "00", id + "99", id.ToString());
			}
			foreach (int id in new[] { 1, 2 })
			{
				file.Tables["tbl_PreStormTally"].Rows.Add(id, DateTime.Now, id);
				file.Tables["tbl_PostStormTally"].Rows.Add(id, DateTime.Now, id);
			}
			Start(file);

			Click(Data.gFrmStart, "btnDelete");
			ComboBox plots = Get<ComboBox>(Data.gFrmDelete, "cboPlots");
			Assert.Equal(new[] { "Elm(100-199) #1", "Elm(200-299) #2", "Elm(300-399) #3" }, plots.Items.Cast<object>().Select(p => p.ToString()));
			plots.SelectedIndex = 1;
			Click(Data.gFrmDelete, "btnDelete");
			string written = System.IO.File.ReadAllText(DataFile);
			Click(Data.gFrmDelete, "btnDelete");

			Assert.Equal(new[] { "Plot Elm(200-299) #2 deleted", "No plot chosen" }, Messages);
			Assert.Equal(written, System.IO.File.ReadAllText(DataFile));
			Assert.Equal(2, plots.Items.Count);
			Assert.Equal(new object[] { 1, 3 }, Saved("tbl_Plots").Rows.Cast<DataRow>().Select(r => r["RecordID"]));
			Assert.Equal(new object[] { 1 }, Saved("tbl_PreStormTally").Rows.Cast<DataRow>().Select(r => r["RecordID"]));
			Assert.Equal(new object[] { 1 }, Saved("tbl_PostStormTally").Rows.Cast<DataRow>().Select(r => r["RecordID"]));
			Click(Data.gFrmDelete, "btnBack");
			Click(Data.gFrmStart, "btnReview");
			DataGrid grid = Data.gFrmPlotReview.dataGrid1;
			Assert.Equal(2, grid.BindingContext[grid.DataSource].Count);
		}
	}
}
