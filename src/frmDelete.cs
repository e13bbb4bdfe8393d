using System;
using System.Data;
using System.Windows.Forms;

namespace SDAP
{
	/// <summary>
	/// Removes a saved plot with its pre-storm and post-storm tallies.
	/// </summary>
	public class frmDelete : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboPlots;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnBack;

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
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.label1 = new System.Windows.Forms.Label();
			this.cboPlots = new System.Windows.Forms.ComboBox();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(15, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(210, 20);
			this.label1.Text = "Plot to delete";
			// 
			// cboPlots
			// 
			this.cboPlots.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPlots.Location = new System.Drawing.Point(15, 45);
			this.cboPlots.Name = "cboPlots";
			this.cboPlots.Size = new System.Drawing.Size(210, 21);
			this.cboPlots.TabIndex = 0;
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(141, 245);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(72, 22);
			this.btnDelete.TabIndex = 1;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(28, 245);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(72, 22);
			this.btnBack.TabIndex = 2;
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// frmDelete
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.cboPlots);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.Name = "frmDelete";
			this.Text = "Delete Plot";
			this.VisibleChanged += new System.EventHandler(this.frmDelete_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		public frmDelete()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void frmDelete_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
			{
				FillPlots();
			}
		}

		/// <summary>
		/// Lists the saved plots as OnStreet(From-To) #Plot, as GetBind shows lookup plots, each
		/// with its RecordID as ItemData.
		/// </summary>
		private void FillPlots()
		{
			cboPlots.Items.Clear();
			foreach (DataRowView row in new DataView(Data.DsData.Tables["tbl_Plots"]))
			{
				cboPlots.Items.Add(new MyListBoxItem(row["OnStreet"] + "(" + row["FromAddress"] + "-" +
					row["ToAddress"] + ") #" + row["PlotNumber"], row["RecordID"].ToString()));
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			MyListBoxItem plot = (MyListBoxItem)cboPlots.SelectedItem;
			if (plot == null)
			{
				MessageBox.Show("No plot chosen");
				return;
			}
			foreach (string table in new string[] { "tbl_Plots", "tbl_PreStormTally", "tbl_PostStormTally" })
			{
				foreach (DataRow row in Data.DsData.Tables[table].Select("RecordID = " + plot.ItemData))
				{
					row.Delete();
				}
			}
			Data.WriteXML();
			MessageBox.Show("Plot " + plot.Text + " deleted");
			FillPlots();
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			Data.gFrmStart.Show();
			this.Hide();
		}
	}
}
