/*
 * Lists the plots table in a grid and lets the user go back to the start form or load the selected
 * plot into the shared plot-info, collection and description forms for editing. Load maps the
 * table's columns onto the grid, with a hidden ID column first. Edit reads that ID from the
 * current row and finds the matching row in Data.DsData. It copies that row's fields into the
 * other forms' text boxes, records the ID in Data.CurID and swaps this form for the plot-info
 * form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace SDAP
{
	/// <summary>
	/// Summary description for frmPlotReview.
	/// </summary>
	public class frmPlotReview : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnEdit;
		public System.Windows.Forms.DataGrid dataGrid1;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmPlotReview()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// dataGrid1
			// 
			this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.dataGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.Size = new System.Drawing.Size(240, 200);
			this.dataGrid1.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(27, 233);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(146, 233);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(72, 22);
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// frmPlotReview
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.dataGrid1);
			this.Menu = this.mainMenu1;
			this.Name = "frmPlotReview";
			this.Text = "Plot Review";
			this.Load += new System.EventHandler(this.frmPlotReview_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmPlotReview_Load(object sender, System.EventArgs e)
		{
			//set up table style for datagrid
			DataGridTableStyle	dgStyle = new DataGridTableStyle();
			// The style applies only when this name matches the bound table's TableName.
			dgStyle.MappingName = "tbl_Plots";
			
			DataGridTextBoxColumn recid = new DataGridTextBoxColumn();
			recid.MappingName = "RecordID";
			recid.HeaderText = "ID";
			// Width 0 hides the ID but keeps it as column 0, which btnEdit_Click reads, so this
			// style must stay the first one added.
			recid.Width = 0;
			
			DataGridTextBoxColumn plotNo = new DataGridTextBoxColumn();
			plotNo.MappingName = "PlotNumber";
			plotNo.HeaderText = "PlotNo.";
			plotNo.Width = 80;
			
			DataGridTextBoxColumn street = new DataGridTextBoxColumn();
			street.MappingName = "OnStreet";
			street.HeaderText = "Street";
			
			DataGridTextBoxColumn fromAdd = new DataGridTextBoxColumn();
			fromAdd.MappingName = "FromAddress";
			fromAdd.HeaderText = "From";
			
			DataGridTextBoxColumn toAdd = new DataGridTextBoxColumn();
			toAdd.MappingName = "ToAddress";
			toAdd.HeaderText = "To";
			
			dgStyle.GridColumnStyles.Add(recid);
			dgStyle.GridColumnStyles.Add(plotNo);
			dgStyle.GridColumnStyles.Add(street);
			dgStyle.GridColumnStyles.Add(fromAdd);
			dgStyle.GridColumnStyles.Add(toAdd);

			dataGrid1.TableStyles.Add(dgStyle);
			dataGrid1.DataSource = Data.getDataTable("tbl_Plots");
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The start form is shown again and this one is only hidden, not disposed, so both
			// instances stay available for reuse.
			Data.gFrmStart.Show();
			this.Hide();
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// An empty table or the grid's new row (*) leaves a current row with no RecordID to read.
			if (dataGrid1[dataGrid1.CurrentCell.RowNumber, 0] is DBNull)
			{
				MessageBox.Show("There is no plot data to edit!");
				return;
			}

			Data.BlEditing = true;
			// These row-state flags take added rows, unchanged rows and the current version of
			// modified rows, leaving out deleted ones. dv[0] below needs at least one match.
			DataView dv = new DataView(Data.DsData.Tables["tbl_Plots"], "RecordID = "+dataGrid1[dataGrid1.CurrentCell.RowNumber, 0].ToString(), "", DataViewRowState.Added|DataViewRowState.ModifiedCurrent|DataViewRowState.Unchanged);
			Data.gFrmPlotInfo.txtCom.Text = dv[0]["Com_Name"].ToString();
			Data.gFrmPlotInfo.txtOnStreet.Text = dv[0]["OnStreet"].ToString();
			Data.gFrmPlotInfo.txtFromAddress.Text = dv[0]["FromAddress"].ToString();
			Data.gFrmPlotInfo.txtToAddress.Text = dv[0]["ToAddress"].ToString();
			Data.gFrmPlotInfo.txtPlotNumber.Text = dv[0]["PlotNumber"].ToString();
			Data.gFrmPlotInfo.txtPlotLength.Text = dv[0]["PlotLength"].ToString();
			// The date text is built in three parts: InvDate's short date, then TimeStamp's time
			// of day, then AM or PM depending on how TimeStamp's own string ends. Both casts need
			// non-null DateTime values.
			Data.gFrmCollection.txtDate.Text = ((DateTime)dv[0]["InvDate"]).ToShortDateString() + " ";
			Data.gFrmCollection.txtDate.Text += ((DateTime)dv[0]["TimeStamp"]).TimeOfDay.ToString() + " ";
			Data.gFrmCollection.txtDate.Text += dv[0]["TimeStamp"].ToString().ToUpper().EndsWith("AM") ? "AM" : "PM";
			Data.gFrmCollection.txtRowWidth.Text = dv[0]["RowWidth"].ToString();
			Data.gFrmCollection.txtUser.Text = dv[0]["Staff"].ToString();
			Data.gFrmDescriptions.txtSDesc.Text = dv[0]["StartDesc"].ToString();
			Data.gFrmDescriptions.txtEDesc.Text = dv[0]["EndDesc"].ToString();
			// The cast needs RecordID to hold a boxed int.
			Data.CurID = (int) dataGrid1[dataGrid1.CurrentCell.RowNumber, 0];
			Data.gFrmPlotInfo.Show();
			this.Hide();
		}
	}
}
