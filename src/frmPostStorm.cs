/*
 * Counts hazard prunes in seven distance bands; tapping a band's button steps its count up or
 * down, and the ADD/SUBTRACT button sets the direction. Before the form is shown, the caller picks
 * one of two starts: StartAdd zeroes every band, and StartEdit loads them from the
 * tbl_PostStormTally row whose RecordID equals Data.CurID. Each count lives in _counts and in its
 * button's public Text. Back and Next hide this instance and show forms held in Data, so the
 * instance and its counts persist between visits.
 */
using System;

namespace SDAP
{
	/// <summary>
	/// Hazard-prune counter for seven distance bands. Each band's count is kept in _counts and
	/// shown in its button's text.
	/// </summary>
	public class frmPostStorm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.Button btnRow1;
		private System.Windows.Forms.Button btnAddSub;
		public System.Windows.Forms.Button btnRow2;
		public System.Windows.Forms.Button btnRow3;
		public System.Windows.Forms.Button btnRow6;
		public System.Windows.Forms.Button btnRow5;
		public System.Windows.Forms.Button btnRow4;
		public System.Windows.Forms.Button btnRow7;
		/// <summary>
		/// True means taps add; it starts true to match the initial "ADD" text of btnAddSub.
		/// </summary>
		private bool _blAdd = true;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// _counts[0] backs btnRow1 through to _counts[6] for btnRow7. Every change must update both
		/// so the button shows the stored count.
		/// </summary>
		private int[] _counts = new int[7];
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
	
		public frmPostStorm()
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.btnRow1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.btnRow2 = new System.Windows.Forms.Button();
			this.btnRow3 = new System.Windows.Forms.Button();
			this.btnRow4 = new System.Windows.Forms.Button();
			this.btnRow5 = new System.Windows.Forms.Button();
			this.btnRow6 = new System.Windows.Forms.Button();
			this.btnRow7 = new System.Windows.Forms.Button();
			this.btnAddSub = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnRow1
			// 
			this.btnRow1.Location = new System.Drawing.Point(142, 15);
			this.btnRow1.Name = "btnRow1";
			this.btnRow1.Size = new System.Drawing.Size(72, 22);
			this.btnRow1.TabIndex = 0;
			this.btnRow1.Text = "0";
			this.btnRow1.Click += new System.EventHandler(this.btnRow1_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.Text = "Row 6-12";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.label2.Text = "Row 13-18";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 69);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 20);
			this.label3.Text = "Row 19-24";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 95);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 20);
			this.label4.Text = "Row 25-30";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 121);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 20);
			this.label5.Text = "Row 31-36";
			this.label5.ParentChanged += new System.EventHandler(this.label5_ParentChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 147);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 20);
			this.label6.Text = "Row 37-42";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 173);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 20);
			this.label7.Text = "Row 43+";
			this.label7.ParentChanged += new System.EventHandler(this.label7_ParentChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 210);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 20);
			this.label8.Text = "Add/Substract";
			// 
			// btnRow2
			// 
			this.btnRow2.Location = new System.Drawing.Point(142, 41);
			this.btnRow2.Name = "btnRow2";
			this.btnRow2.Size = new System.Drawing.Size(72, 22);
			this.btnRow2.TabIndex = 15;
			this.btnRow2.Text = "0";
			this.btnRow2.Click += new System.EventHandler(this.btnRow2_Click);
			// 
			// btnRow3
			// 
			this.btnRow3.Location = new System.Drawing.Point(142, 67);
			this.btnRow3.Name = "btnRow3";
			this.btnRow3.Size = new System.Drawing.Size(72, 22);
			this.btnRow3.TabIndex = 16;
			this.btnRow3.Text = " 0";
			this.btnRow3.Click += new System.EventHandler(this.btnRow3_Click);
			// 
			// btnRow4
			// 
			this.btnRow4.Location = new System.Drawing.Point(142, 93);
			this.btnRow4.Name = "btnRow4";
			this.btnRow4.Size = new System.Drawing.Size(72, 22);
			this.btnRow4.TabIndex = 17;
			this.btnRow4.Text = "0";
			this.btnRow4.Click += new System.EventHandler(this.btnRow4_Click);
			// 
			// btnRow5
			// 
			this.btnRow5.Location = new System.Drawing.Point(142, 119);
			this.btnRow5.Name = "btnRow5";
			this.btnRow5.Size = new System.Drawing.Size(72, 22);
			this.btnRow5.TabIndex = 18;
			this.btnRow5.Text = "0";
			this.btnRow5.Click += new System.EventHandler(this.btnRow5_Click);
			// 
			// btnRow6
			// 
			this.btnRow6.Location = new System.Drawing.Point(142, 145);
			this.btnRow6.Name = "btnRow6";
			this.btnRow6.Size = new System.Drawing.Size(72, 22);
			this.btnRow6.TabIndex = 19;
			this.btnRow6.Text = "0";
			this.btnRow6.Click += new System.EventHandler(this.btnRow6_Click);
			// 
			// btnRow7
			// 
			this.btnRow7.Location = new System.Drawing.Point(142, 171);
			this.btnRow7.Name = "btnRow7";
			this.btnRow7.Size = new System.Drawing.Size(72, 22);
			this.btnRow7.TabIndex = 20;
			this.btnRow7.Text = "0";
			this.btnRow7.Click += new System.EventHandler(this.btnRow7_Click);
			// 
			// btnAddSub
			// 
			this.btnAddSub.Location = new System.Drawing.Point(142, 210);
			this.btnAddSub.Name = "btnAddSub";
			this.btnAddSub.Size = new System.Drawing.Size(72, 22);
			this.btnAddSub.TabIndex = 21;
			this.btnAddSub.Text = "ADD";
			this.btnAddSub.Click += new System.EventHandler(this.btnAddSub_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(28, 245);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(72, 22);
			this.btnBack.TabIndex = 22;
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(142, 245);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(72, 22);
			this.btnNext.TabIndex = 23;
			this.btnNext.Text = "Next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// frmPostStorm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnAddSub);
			this.Controls.Add(this.btnRow7);
			this.Controls.Add(this.btnRow6);
			this.Controls.Add(this.btnRow5);
			this.Controls.Add(this.btnRow4);
			this.Controls.Add(this.btnRow3);
			this.Controls.Add(this.btnRow2);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnRow1);
			this.Menu = this.mainMenu1;
			this.Name = "frmPostStorm";
			this.Text = "Hazard Prune";
			this.Load += new System.EventHandler(this.frmPostStorm_Load);
			this.ResumeLayout(false);

		}
	
		/// <summary>
		/// Resets both the displayed text and _counts; without it a reused instance would keep the
		/// previous plot's counts.
		/// </summary>
		public void StartAdd()
		{
			this.btnRow1.Text = "0";
			this.btnRow2.Text = "0";
			this.btnRow3.Text = "0";
			this.btnRow4.Text = "0";
			this.btnRow5.Text = "0";
			this.btnRow6.Text = "0";
			this.btnRow7.Text = "0";
			_counts[0] = 0;
			_counts[1] = 0;
			_counts[2] = 0;
			_counts[3] = 0;
			_counts[4] = 0;
			_counts[5] = 0;
			_counts[6] = 0;	
		}

		public void StartEdit()
		{
			// A matching row must exist, because indexing [0] on an empty view throws.
			System.Data.DataView curRecordPost = new System.Data.DataView((Data.DsData.Tables["tbl_PostStormTally"]), "RecordID = " + Data.CurID.ToString(), "", System.Data.DataViewRowState.CurrentRows);
			this.btnRow1.Text = curRecordPost[0]["ROW_6_12"].ToString();
			this.btnRow2.Text = curRecordPost[0]["ROW_13_18"].ToString();
			this.btnRow3.Text = curRecordPost[0]["ROW_19_24"].ToString();
			this.btnRow4.Text = curRecordPost[0]["ROW_25_30"].ToString();
			this.btnRow5.Text = curRecordPost[0]["ROW_31_36"].ToString();
			this.btnRow6.Text = curRecordPost[0]["ROW_37_42"].ToString();
			this.btnRow7.Text = curRecordPost[0]["ROW_43"].ToString();
			// Counts are parsed back from the text just set, so every band column must hold an
			// integer; a DBNull column gives empty text and Int32.Parse throws.
			_counts[0] = Int32.Parse(this.btnRow1.Text);
			_counts[1] = Int32.Parse(this.btnRow2.Text);
			_counts[2] = Int32.Parse(this.btnRow3.Text);
			_counts[3] = Int32.Parse(this.btnRow4.Text);
			_counts[4] = Int32.Parse(this.btnRow5.Text);
			_counts[5] = Int32.Parse(this.btnRow6.Text);
			_counts[6] = Int32.Parse(this.btnRow7.Text);
		}

		/// <summary>
		/// There is no lower bound: in subtract mode a count of 0 becomes -1 and is shown as "-1".
		/// </summary>
		private void btnRow1_Click(object sender, System.EventArgs e)
		{
			if( _blAdd == true )
			{
				_counts[0]++;
				this.btnRow1.Text = _counts[0].ToString();
			}
			else
			{
				_counts[0]--;
				this.btnRow1.Text = _counts[0].ToString();
			}
		}

		/// <summary>
		/// The button label always follows _blAdd, so the crew can see which way the next tap goes.
		/// </summary>
		private void btnAddSub_Click(object sender, System.EventArgs e)
		{
			if( _blAdd == true )
			{ 
				this.btnAddSub.Text = "SUBTRACT";
				_blAdd = false;
			}
			else
			{ 
				this.btnAddSub.Text = "ADD";
				_blAdd = true;
			}
		}

		private void frmPostStorm_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Same step as btnRow1_Click, applied to _counts[1]; the remaining band handlers follow
		/// the same pattern up to _counts[6].
		/// </summary>
		private void btnRow2_Click(object sender, System.EventArgs e)
		{
			if( _blAdd == true )
			{
				_counts[1]++;
				this.btnRow2.Text = _counts[1].ToString();
			}
			else
			{
				_counts[1]--;
				this.btnRow2.Text = _counts[1].ToString();
			}
		}

		private void btnRow3_Click(object sender, System.EventArgs e)
		{
			if( _blAdd == true )
			{
				_counts[2]++;
				this.btnRow3.Text = _counts[2].ToString();
			}
			else
			{
				_counts[2]--;
				this.btnRow3.Text = _counts[2].ToString();
			}
		}

		private void btnRow4_Click(object sender, System.EventArgs e)
		{
			if( _blAdd == true )
			{
				_counts[3]++;
				this.btnRow4.Text = _counts[3].ToString();
			}
			else
			{
				_counts[3]--;
				this.btnRow4.Text = _counts[3].ToString();
			}
		}

		private void btnRow5_Click(object sender, System.EventArgs e)
		{
			if( _blAdd == true )
			{
				_counts[4]++;
				this.btnRow5.Text = _counts[4].ToString();
			}
			else
			{
				_counts[4]--;
				this.btnRow5.Text = _counts[4].ToString();
			}
		}

		private void btnRow6_Click(object sender, System.EventArgs e)
		{
			if( _blAdd == true )
			{
				_counts[5]++;
				this.btnRow6.Text = _counts[5].ToString();
			}
			else
			{
				_counts[5]--;
				this.btnRow6.Text = _counts[5].ToString();
			}
		}

		/// <summary>
		/// Last band, labelled "Row 43+", backed by _counts[6].
		/// </summary>
		private void btnRow7_Click(object sender, System.EventArgs e)
		{
			if( _blAdd == true )
			{
				_counts[6]++;
				this.btnRow7.Text = _counts[6].ToString();
			}
			else
			{
				_counts[6]--;
				this.btnRow7.Text = _counts[6].ToString();
			}
		}

		/// <summary>
		/// gFrmPostOffRow must already be assigned in Data; showing it before hiding keeps a form
		/// on screen.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			Data.gFrmPostOffRow.Show();
			this.Hide();
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// Returns to the tally form; counts entered here stay in this hidden instance.
			Data.gFrmTally.Show();
			this.Hide();
		}

		private void label7_ParentChanged(object sender, System.EventArgs e)
		{
		
		}

		private void label5_ParentChanged(object sender, System.EventArgs e)
		{
		
		}
	
	}
}
