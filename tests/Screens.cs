using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SDAP.Tests
{
	/// <summary>
	/// Runs the program's screens as a user does: the splash's Load creates them, buttons are
	/// clicked, and each message box is read and closed from a timer.
	/// </summary>
	public abstract class Screens : IDisposable
	{
		protected const string DataFile = "/My Documents/sdapnet.xml";
		protected readonly List<string> Messages = new List<string>();
		protected frmSplash Splash;
		private readonly Timer closer = new Timer { Interval = 20 };

		protected Screens()
		{
			closer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
				{
					Messages.Add(Get<string>(box, "msgbox_text"));
					box.Close();
				}
			};
			closer.Start();
		}

		/// <summary>
		/// The shipped empty data file, to which a test adds its rows.
		/// </summary>
		protected static DataSet Shipped()
		{
			DataSet file = new DataSet();
			file.ReadXml("sdapnet.xml");
			return file;
		}

		/// <summary>
		/// Writes the data file (or removes it for null), then starts the program as Main does and
		/// presses the splash's Next.
		/// </summary>
		protected void Start(DataSet file)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(DataFile));
			if (file == null)
				File.Delete(DataFile);
			else
				file.WriteXml(DataFile, XmlWriteMode.WriteSchema);
			Data.DsData = new DataSet();
			Splash = new frmSplash();
			Splash.Show();
			Click(Splash, "btnNext");
		}

		protected static DataTable Saved(string table)
		{
			DataSet file = new DataSet();
			file.ReadXml(DataFile);
			return file.Tables[table];
		}

		protected static T Get<T>(object form, string field)
		{
			return (T)form.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		protected static void Click(Form form, string button)
		{
			Get<Button>(form, button).PerformClick();
		}

		/// <summary>
		/// From the main menu through a new plot's screens to the tally screen.
		/// </summary>
		protected void NewPlot(string street, string plotLength, string rowWidth)
		{
			Click(Data.gFrmStart, "btnNew");
			Data.gFrmPlotInfo.txtOnStreet.Text = street;
			Data.gFrmPlotInfo.txtPlotLength.Text = plotLength;
			Click(Data.gFrmPlotInfo, "btnNext");
			Data.gFrmCollection.txtUser.Text = "Kim";
			Data.gFrmCollection.txtRowWidth.Text = rowWidth;
			Click(Data.gFrmCollection, "btnNext");
			Click(Data.gFrmDescriptions, "btnNext");
		}

		/// <summary>
		/// From the main menu: Review Plots, Edit of the grid's row, and on to the tally screen.
		/// </summary>
		protected void EditPlot(int row)
		{
			Click(Data.gFrmStart, "btnReview");
			Data.gFrmPlotReview.dataGrid1.CurrentCell = new DataGridCell(row, 0);
			Click(Data.gFrmPlotReview, "btnEdit");
			Click(Data.gFrmPlotInfo, "btnNext");
			Click(Data.gFrmCollection, "btnNext");
			Click(Data.gFrmDescriptions, "btnNext");
		}

		public void Dispose()
		{
			closer.Dispose();
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
			{
				form.Dispose();
			}
		}
	}
}
