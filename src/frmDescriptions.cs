/*
 * A data-entry screen for optional start and end plot descriptions, shown between the collection
 * form (Back) and the tally form (Next). Other forms call StartAdd to blank the two boxes for a
 * new plot, or StartEdit to fill them from the tbl_Plots row for Data.CurID. The text boxes are
 * public so that other code can read the entered descriptions from this form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace SDAP
{
	/// <summary>
	/// Summary description for frmDescriptions.
	/// </summary>
	public class frmDescriptions : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtSDesc;
		public System.Windows.Forms.TextBox txtEDesc;
		public System.Windows.Forms.Button btnBack;
		public System.Windows.Forms.Button btnNext;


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
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtSDesc = new System.Windows.Forms.TextBox();
			this.txtEDesc = new System.Windows.Forms.TextBox();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(15, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(225, 28);
			this.label1.Text = "Start of Plot Description(if necessary)";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(15, 127);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(222, 25);
			this.label2.Text = "End of Plot Description(if necessary)";
			this.label2.ParentChanged += new System.EventHandler(this.label2_ParentChanged);
			// 
			// txtSDesc
			// 
			this.txtSDesc.Location = new System.Drawing.Point(28, 40);
			this.txtSDesc.Multiline = true;
			this.txtSDesc.Name = "txtSDesc";
			this.txtSDesc.Size = new System.Drawing.Size(178, 73);
			this.txtSDesc.TabIndex = 2;
			this.txtSDesc.Text = " ";
			// 
			// txtEDesc
			// 
			this.txtEDesc.Location = new System.Drawing.Point(28, 155);
			this.txtEDesc.Multiline = true;
			this.txtEDesc.Name = "txtEDesc";
			this.txtEDesc.Size = new System.Drawing.Size(178, 74);
			this.txtEDesc.TabIndex = 3;
			this.txtEDesc.Text = " ";
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(28, 245);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(72, 22);
			this.btnBack.TabIndex = 4;
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(141, 245);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(72, 22);
			this.btnNext.TabIndex = 5;
			this.btnNext.Text = "Next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// frmDescriptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.txtEDesc);
			this.Controls.Add(this.txtSDesc);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.Name = "frmDescriptions";
			this.Text = "Plot Descriptions";
			this.Load += new System.EventHandler(this.frmDescriptions_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public frmDescriptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void label2_ParentChanged(object sender, System.EventArgs e)
		{
		
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
		
            Data.gFrmCollection.Show();
            this.Hide();
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// Clears the tally form's blsaved flag before showing it.
			Data.gFrmTally.blsaved=false;
			Data.gFrmTally.Show();
            this.Hide();

        }

		public void StartAdd()
		{
			// Replaces the single-space text the designer puts in both boxes.
			txtSDesc.Text="";
			txtEDesc.Text="";
		}

		public void StartEdit()
		{
			
			// Filters tbl_Plots to the row whose RecordID equals Data.CurID and reads only the
			// first match. It expects such a row to exist, because dvData[0] throws when the
			// filter matches nothing.
			DataView dvData =new System.Data.DataView(Data.DsData.Tables["tbl_Plots"],"RecordID = " + Data.CurID,"",DataViewRowState.CurrentRows);
			txtSDesc.Text = dvData[0]["StartDesc"].ToString();
			txtEDesc.Text = dvData[0]["EndDesc"].ToString();
			
		}

		private void frmDescriptions_Load(object sender, System.EventArgs e)
		{
		}
	}
}
