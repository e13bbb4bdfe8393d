/*
 * Counts the pre-storm trees in the right of way in seven size-class rows, where each row button
 * shows its count and a tap raises or lowers it by one. A single add/subtract toggle sets the
 * direction for every button. The caller loads this shared form with StartAdd for zeros, or with
 * StartEdit to show the plot's tbl_PreStormTally row. Back and Next hand over to Data.gFrmTally
 * and Data.gFrmOffRow.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SDAP
{
	/// <summary>
	/// Pre-storm tally of the trees in the right of way, by size class.
	/// </summary>
	public class frmPreStorm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.Button btnRow1;
		public System.Windows.Forms.Button btnRow2;
		public System.Windows.Forms.Button btnRow3;
		public System.Windows.Forms.Button btnRow4;
		public System.Windows.Forms.Button btnRow5;
		public System.Windows.Forms.Button btnRow6;
		public System.Windows.Forms.Button btnRow7;
		private System.Windows.Forms.Button btnAddSub;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		/// <summary>
		/// True while taps add and false while they subtract, for all seven buttons.
		/// </summary>
		private bool _blAdd = true;
		/// <summary>
		/// _counts[0] backs btnRow1 through to _counts[6] for btnRow7; each tap updates both.
		/// </summary>
		private int[] _counts = new int[7];
		private System.Windows.Forms.Button[] btns;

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
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.btnRow1 = new System.Windows.Forms.Button();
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
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.Text = "Row 6-12";
			// 
			// btnRow1
			// 
			this.btnRow1.Location = new System.Drawing.Point(142, 15);
			this.btnRow1.Name = "btnRow1";
			this.btnRow1.Size = new System.Drawing.Size(72, 22);
			this.btnRow1.TabIndex = 0;
			this.btnRow1.Text = "0";
			this.btnRow1.Click += new System.EventHandler(this.btnCount_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.label2.Text = "Row 13-18";
			// 
			// btnRow2
			// 
			this.btnRow2.Location = new System.Drawing.Point(142, 41);
			this.btnRow2.Name = "btnRow2";
			this.btnRow2.Size = new System.Drawing.Size(72, 22);
			this.btnRow2.TabIndex = 1;
			this.btnRow2.Text = "0";
			this.btnRow2.Click += new System.EventHandler(this.btnCount_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 69);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 20);
			this.label3.Text = "Row 19-24";
			// 
			// btnRow3
			// 
			this.btnRow3.Location = new System.Drawing.Point(142, 67);
			this.btnRow3.Name = "btnRow3";
			this.btnRow3.Size = new System.Drawing.Size(72, 22);
			this.btnRow3.TabIndex = 2;
			this.btnRow3.Text = "0";
			this.btnRow3.Click += new System.EventHandler(this.btnCount_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 95);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 20);
			this.label4.Text = "Row 25-30";
			// 
			// btnRow4
			// 
			this.btnRow4.Location = new System.Drawing.Point(142, 93);
			this.btnRow4.Name = "btnRow4";
			this.btnRow4.Size = new System.Drawing.Size(72, 22);
			this.btnRow4.TabIndex = 3;
			this.btnRow4.Text = "0";
			this.btnRow4.Click += new System.EventHandler(this.btnCount_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 121);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 20);
			this.label5.Text = "Row 31-36";
			// 
			// btnRow5
			// 
			this.btnRow5.Location = new System.Drawing.Point(142, 119);
			this.btnRow5.Name = "btnRow5";
			this.btnRow5.Size = new System.Drawing.Size(72, 22);
			this.btnRow5.TabIndex = 4;
			this.btnRow5.Text = "0";
			this.btnRow5.Click += new System.EventHandler(this.btnCount_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 147);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 20);
			this.label6.Text = "Row 37-42";
			// 
			// btnRow6
			// 
			this.btnRow6.Location = new System.Drawing.Point(142, 145);
			this.btnRow6.Name = "btnRow6";
			this.btnRow6.Size = new System.Drawing.Size(72, 22);
			this.btnRow6.TabIndex = 5;
			this.btnRow6.Text = "0";
			this.btnRow6.Click += new System.EventHandler(this.btnCount_Click);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 173);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 20);
			this.label7.Text = "Row 43+";
			// 
			// btnRow7
			// 
			this.btnRow7.Location = new System.Drawing.Point(142, 171);
			this.btnRow7.Name = "btnRow7";
			this.btnRow7.Size = new System.Drawing.Size(72, 22);
			this.btnRow7.TabIndex = 6;
			this.btnRow7.Text = "0";
			this.btnRow7.Click += new System.EventHandler(this.btnCount_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 210);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 20);
			this.label8.Text = "Add/Subtract";
			// 
			// btnAddSub
			// 
			this.btnAddSub.Location = new System.Drawing.Point(142, 210);
			this.btnAddSub.Name = "btnAddSub";
			this.btnAddSub.Size = new System.Drawing.Size(72, 22);
			this.btnAddSub.TabIndex = 7;
			this.btnAddSub.Text = "ADD";
			this.btnAddSub.Click += new System.EventHandler(this.btnAddSub_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(28, 245);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(72, 22);
			this.btnBack.TabIndex = 8;
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(142, 245);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(72, 22);
			this.btnNext.TabIndex = 9;
			this.btnNext.Text = "Next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// frmPreStorm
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
			this.Controls.Add(this.btnRow1);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.Name = "frmPreStorm";
			this.Text = "PreStorm Row";
			this.ResumeLayout(false);

		}
		#endregion

		public frmPreStorm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// btns[n] and _counts[n] are the same size class, in order from btnRow1 to btnRow7,
			// and btnCount_Click finds n from the sender's place here.
			btns = new System.Windows.Forms.Button[] { btnRow1, btnRow2, btnRow3, btnRow4, btnRow5, btnRow6, btnRow7 };
		}

		public void StartAdd()
		{
			// A null row makes SetCounts fill zeros. _blAdd is not reset, so the add/subtract mode
			// carries over from the last plot.
			SetCounts(null);
		}

		public void StartEdit()
		{
			// frmTally calls this only when the plot has a row in tbl_PreStormTally.
			SetCounts(new DataView(Data.DsData.Tables["tbl_PreStormTally"], "RecordID = " + Data.CurID.ToString(), "", DataViewRowState.CurrentRows)[0]);
		}

		/// <summary>
		/// Shows the ROW_ counts of the plot's tally row, or zeros with none.
		/// </summary>
		private void SetCounts(DataRowView tally)
		{
			for (int n = 0; n < 7; n++)
			{
				// Columns are read by position, starting from the ordinal of
				// Data.db_PreStormTally.Row1, so the seven counts must be consecutive columns in
				// this order. The unboxing cast needs them to hold Int32 values.
				_counts[n] = tally == null ? 0 : (int)tally[(int)Data.db_PreStormTally.Row1 + n];
				btns[n].Text = _counts[n].ToString();
			}
		}

		private void btnCount_Click(object sender, System.EventArgs e)
		{
			int n = Array.IndexOf(btns, sender);
			// Nothing stops a count going below zero, as on frmPostStorm.
			_counts[n] += _blAdd ? 1 : -1;
			btns[n].Text = _counts[n].ToString();
		}

		private void btnAddSub_Click(object sender, System.EventArgs e)
		{
			_blAdd = !_blAdd;
			this.btnAddSub.Text = _blAdd ? "ADD" : "SUBTRACT";
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// This form is hidden rather than closed, so the counts stay in place if the user
			// comes back.
			Data.gFrmTally.Show();
			this.Hide();
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			Data.gFrmOffRow.Show();
			this.Hide();
		}
	}
}
