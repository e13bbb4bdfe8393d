/*
 * Shows the startup screen with the assembly version and, on load, creates one instance of each of
 * the program's forms and stores it in a field on Data, so screens can switch by calling Show and
 * Hide on those shared instances. Next reads the XML data and moves on to the start form only when
 * that read succeeds; Quit ends the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Reflection;
namespace SDAP
{
	/// <summary>
	/// Summary description for frmSplash.
	/// </summary>
	/// 
	
	
	public class frmSplash : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label lblVersion;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplash));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnNext = new System.Windows.Forms.Button();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnQuit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(36, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(169, 234);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(175, 240);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(62, 25);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(1, 240);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(100, 20);
			this.lblVersion.Text = " ";
			// 
			// btnQuit
			// 
			this.btnQuit.Location = new System.Drawing.Point(107, 240);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Size = new System.Drawing.Size(62, 25);
			this.btnQuit.TabIndex = 4;
			this.btnQuit.Text = "Quit";
			this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
			// 
			// frmSplash
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.btnQuit);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.pictureBox1);
			this.Menu = this.mainMenu1;
			this.Name = "frmSplash";
			this.Text = "i-Tree Storm";
			this.Load += new System.EventHandler(this.frmSplash_Load);
			this.ResumeLayout(false);

		}
		#endregion


		public frmSplash()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{   

			
			// The wait cursor covers the XML read and is reset to the default cursor on both the
			// failure path and the success path.
			Cursor.Current = Cursors.WaitCursor;
			
			// When ReadXML returns false the splash stays visible, so the user can press Next
			// again or Quit.
			if(!Data.ReadXML())
			{
				Cursor.Current = Cursors.Default;
				return;
			}

			Cursor.Current = Cursors.Default;
			Data.gFrmStart.Show();
			this.Hide();

		}

		private void frmSplash_Load(object sender, System.EventArgs e)
		{
			lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.Major + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor + "." + Assembly.GetExecutingAssembly().GetName().Version.Build;

			// Load runs before the user can click Next, so Data.gFrmStart is set by the time
			// btnNext_Click shows it.
			Data.gFrmCollection = new frmCollection();
			Data.gFrmDescriptions = new frmDescriptions();
			Data.gFrmPlotInfo = new frmPlotInfo();
			Data.gFrmTally=new frmTally();
			Data.gFrmPlotReview=new frmPlotReview();
			Data.gFrmDelete=new frmDelete();
			Data.gFrmPreStorm=new frmPreStorm();
			Data.gFrmOffRow=new frmOffRow();
			Data.gFrmPostStorm=new frmPostStorm();
			Data.gFrmPostEst=new frmPostEst();
			Data.gFrmPostDam=new frmPostDam();
			Data.gFrmPostOffRow=new frmPosOffRow();
			Data.gFrmStart=new frmStart();
			Data.gFrmSplash=this;
		}

		private void btnQuit_Click(object sender, System.EventArgs e)
		{
			Application.Exit() ;
		}

	
	}
}
