using System;
using System.Windows.Forms;

namespace SDAP
{
	/// <summary>
	/// The main menu: a new plot, the review of saved plots, plot deletion and quitting.
	/// </summary>
	public class frmStart : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnReview;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnQuit;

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
			this.btnNew = new System.Windows.Forms.Button();
			this.btnReview = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnQuit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(54, 26);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(132, 37);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "New Plot";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnReview
			// 
			this.btnReview.Location = new System.Drawing.Point(54, 82);
			this.btnReview.Name = "btnReview";
			this.btnReview.Size = new System.Drawing.Size(132, 37);
			this.btnReview.TabIndex = 1;
			this.btnReview.Text = "Review Plots";
			this.btnReview.Click += new System.EventHandler(this.btnReview_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(54, 138);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(132, 37);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "Delete Plot";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnQuit
			// 
			this.btnQuit.Location = new System.Drawing.Point(84, 207);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Size = new System.Drawing.Size(72, 31);
			this.btnQuit.TabIndex = 3;
			this.btnQuit.Text = "Quit";
			this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
			// 
			// frmStart
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.btnQuit);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnReview);
			this.Controls.Add(this.btnNew);
			this.Menu = this.mainMenu1;
			this.Name = "frmStart";
			this.Text = "Main Menu";
			this.ResumeLayout(false);

		}
		#endregion

		public frmStart()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			Data.BlEditing = false;
			Data.setNextID();
			Data.gFrmPlotInfo.txtCom.Text = "";
			Data.gFrmPlotInfo.txtOnStreet.Text = "";
			Data.gFrmPlotInfo.txtFromAddress.Text = "";
			Data.gFrmPlotInfo.txtToAddress.Text = "";
			Data.gFrmPlotInfo.txtPlotNumber.Text = "";
			Data.gFrmPlotInfo.txtPlotLength.Text = "";
			// The staff name stays from the last plot; the row width comes with the next one.
			Data.gFrmCollection.txtRowWidth.Text = "";
			Data.gFrmDescriptions.StartAdd();
			// The tally screens parse the collection date back with DateTime.Parse.
			DateTime now = DateTime.Now;
			Data.currentDate = now.ToShortDateString();
			Data.currentTime = now.ToLongTimeString();
			Data.gFrmCollection.txtDate.Text = Data.currentDate + " " + Data.currentTime;
			Data.gFrmPlotInfo.Show();
			this.Hide();
		}

		private void btnReview_Click(object sender, System.EventArgs e)
		{
			Data.gFrmPlotReview.Show();
			this.Hide();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			Data.gFrmDelete.Show();
			this.Hide();
		}

		private void btnQuit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}
	}
}
