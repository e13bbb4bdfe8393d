/*
 * Collects a post-storm debris estimate for ten stretches of a plot, as a typed figure in a text
 * box or as a band picked from a drop-down list. The two sets of controls sit in the same spots,
 * and only one set is visible at a time. The caller prepares this shared form with StartAdd for a
 * new plot, or with StartEdit to load the plot's tbl_PostStormTally row. The unit button then
 * swaps the visible set without clearing either one. Picking a band stores its parsed ItemData in
 * value, and Next checks the typed boxes only in cubic-yard mode before handing over to
 * Data.gFrmPostDam.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace SDAP
{
	/// <summary>
	/// Post-storm debris estimate for the ten stretches of the plot, 0-100 to 901-1000 (CD_0 to
	/// CD_901), in cubic yards or in percent bands.
	/// </summary>
	public class frmPostEst : System.Windows.Forms.Form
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
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.TextBox txtbox1;
		public System.Windows.Forms.TextBox txtbox2;
		public System.Windows.Forms.TextBox txtbox3;
		public System.Windows.Forms.TextBox txtbox4;
		public System.Windows.Forms.TextBox txtbox5;
		public System.Windows.Forms.TextBox txtbox6;
		public System.Windows.Forms.TextBox txtbox7;
		public System.Windows.Forms.TextBox txtbox8;
		public System.Windows.Forms.TextBox txtbox9;
		public System.Windows.Forms.TextBox txtbox10;
		private System.Windows.Forms.ComboBox cbo1;
		private System.Windows.Forms.ComboBox cbo2;
		private System.Windows.Forms.ComboBox cbo3;
		private System.Windows.Forms.ComboBox cbo4;
		private System.Windows.Forms.ComboBox cbo5;
		private System.Windows.Forms.ComboBox cbo6;
		private System.Windows.Forms.ComboBox cbo7;
		private System.Windows.Forms.ComboBox cbo8;
		private System.Windows.Forms.ComboBox cbo9;
		private System.Windows.Forms.ComboBox cbo10;
		public System.Windows.Forms.Button btnCubicPer;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		/// <summary>
		/// The midpoints of the percent bands chosen in the ten lists, read by frmPostDam in
		/// Percent.
		/// </summary>
		public double[] value = new double[10];
		/// <summary>
		/// Index n of boxes and lists is the same stretch, in label order from 0-100 to 901-1000,
		/// and both the loops and the Array.IndexOf in the handler rely on this.
		/// </summary>
		private System.Windows.Forms.TextBox[] boxes;
		private System.Windows.Forms.ComboBox[] lists;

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
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txtbox1 = new System.Windows.Forms.TextBox();
			this.txtbox2 = new System.Windows.Forms.TextBox();
			this.txtbox3 = new System.Windows.Forms.TextBox();
			this.txtbox4 = new System.Windows.Forms.TextBox();
			this.txtbox5 = new System.Windows.Forms.TextBox();
			this.txtbox6 = new System.Windows.Forms.TextBox();
			this.txtbox7 = new System.Windows.Forms.TextBox();
			this.txtbox8 = new System.Windows.Forms.TextBox();
			this.txtbox9 = new System.Windows.Forms.TextBox();
			this.txtbox10 = new System.Windows.Forms.TextBox();
			this.cbo1 = new System.Windows.Forms.ComboBox();
			this.cbo2 = new System.Windows.Forms.ComboBox();
			this.cbo3 = new System.Windows.Forms.ComboBox();
			this.cbo4 = new System.Windows.Forms.ComboBox();
			this.cbo5 = new System.Windows.Forms.ComboBox();
			this.cbo6 = new System.Windows.Forms.ComboBox();
			this.cbo7 = new System.Windows.Forms.ComboBox();
			this.cbo8 = new System.Windows.Forms.ComboBox();
			this.cbo9 = new System.Windows.Forms.ComboBox();
			this.cbo10 = new System.Windows.Forms.ComboBox();
			this.btnCubicPer = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 20);
			this.label1.Text = "0-100";
			// 
			// txtbox1
			// 
			this.txtbox1.Location = new System.Drawing.Point(110, 4);
			this.txtbox1.Name = "txtbox1";
			this.txtbox1.Size = new System.Drawing.Size(100, 21);
			this.txtbox1.TabIndex = 0;
			this.txtbox1.Text = "0";
			// 
			// cbo1
			// 
			this.cbo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo1.Location = new System.Drawing.Point(110, 4);
			this.cbo1.Name = "cbo1";
			this.cbo1.Size = new System.Drawing.Size(100, 21);
			this.cbo1.TabIndex = 10;
			this.cbo1.Visible = false;
			this.cbo1.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 20);
			this.label2.Text = "101-200";
			// 
			// txtbox2
			// 
			this.txtbox2.Location = new System.Drawing.Point(110, 27);
			this.txtbox2.Name = "txtbox2";
			this.txtbox2.Size = new System.Drawing.Size(100, 21);
			this.txtbox2.TabIndex = 1;
			this.txtbox2.Text = "0";
			// 
			// cbo2
			// 
			this.cbo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo2.Location = new System.Drawing.Point(110, 27);
			this.cbo2.Name = "cbo2";
			this.cbo2.Size = new System.Drawing.Size(100, 21);
			this.cbo2.TabIndex = 11;
			this.cbo2.Visible = false;
			this.cbo2.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 20);
			this.label3.Text = "201-300";
			// 
			// txtbox3
			// 
			this.txtbox3.Location = new System.Drawing.Point(110, 50);
			this.txtbox3.Name = "txtbox3";
			this.txtbox3.Size = new System.Drawing.Size(100, 21);
			this.txtbox3.TabIndex = 2;
			this.txtbox3.Text = "0";
			// 
			// cbo3
			// 
			this.cbo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo3.Location = new System.Drawing.Point(110, 50);
			this.cbo3.Name = "cbo3";
			this.cbo3.Size = new System.Drawing.Size(100, 21);
			this.cbo3.TabIndex = 12;
			this.cbo3.Visible = false;
			this.cbo3.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 75);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(90, 20);
			this.label4.Text = "301-400";
			// 
			// txtbox4
			// 
			this.txtbox4.Location = new System.Drawing.Point(110, 73);
			this.txtbox4.Name = "txtbox4";
			this.txtbox4.Size = new System.Drawing.Size(100, 21);
			this.txtbox4.TabIndex = 3;
			this.txtbox4.Text = "0";
			// 
			// cbo4
			// 
			this.cbo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo4.Location = new System.Drawing.Point(110, 73);
			this.cbo4.Name = "cbo4";
			this.cbo4.Size = new System.Drawing.Size(100, 21);
			this.cbo4.TabIndex = 13;
			this.cbo4.Visible = false;
			this.cbo4.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 98);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(90, 20);
			this.label5.Text = "401-500";
			// 
			// txtbox5
			// 
			this.txtbox5.Location = new System.Drawing.Point(110, 96);
			this.txtbox5.Name = "txtbox5";
			this.txtbox5.Size = new System.Drawing.Size(100, 21);
			this.txtbox5.TabIndex = 4;
			this.txtbox5.Text = "0";
			// 
			// cbo5
			// 
			this.cbo5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo5.Location = new System.Drawing.Point(110, 96);
			this.cbo5.Name = "cbo5";
			this.cbo5.Size = new System.Drawing.Size(100, 21);
			this.cbo5.TabIndex = 14;
			this.cbo5.Visible = false;
			this.cbo5.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 121);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(90, 20);
			this.label6.Text = "501-600";
			// 
			// txtbox6
			// 
			this.txtbox6.Location = new System.Drawing.Point(110, 119);
			this.txtbox6.Name = "txtbox6";
			this.txtbox6.Size = new System.Drawing.Size(100, 21);
			this.txtbox6.TabIndex = 5;
			this.txtbox6.Text = "0";
			// 
			// cbo6
			// 
			this.cbo6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo6.Location = new System.Drawing.Point(110, 119);
			this.cbo6.Name = "cbo6";
			this.cbo6.Size = new System.Drawing.Size(100, 21);
			this.cbo6.TabIndex = 15;
			this.cbo6.Visible = false;
			this.cbo6.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 144);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(90, 20);
			this.label7.Text = "601-700";
			// 
			// txtbox7
			// 
			this.txtbox7.Location = new System.Drawing.Point(110, 142);
			this.txtbox7.Name = "txtbox7";
			this.txtbox7.Size = new System.Drawing.Size(100, 21);
			this.txtbox7.TabIndex = 6;
			this.txtbox7.Text = "0";
			// 
			// cbo7
			// 
			this.cbo7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo7.Location = new System.Drawing.Point(110, 142);
			this.cbo7.Name = "cbo7";
			this.cbo7.Size = new System.Drawing.Size(100, 21);
			this.cbo7.TabIndex = 16;
			this.cbo7.Visible = false;
			this.cbo7.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 167);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(90, 20);
			this.label8.Text = "701-800";
			// 
			// txtbox8
			// 
			this.txtbox8.Location = new System.Drawing.Point(110, 165);
			this.txtbox8.Name = "txtbox8";
			this.txtbox8.Size = new System.Drawing.Size(100, 21);
			this.txtbox8.TabIndex = 7;
			this.txtbox8.Text = "0";
			// 
			// cbo8
			// 
			this.cbo8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo8.Location = new System.Drawing.Point(110, 165);
			this.cbo8.Name = "cbo8";
			this.cbo8.Size = new System.Drawing.Size(100, 21);
			this.cbo8.TabIndex = 17;
			this.cbo8.Visible = false;
			this.cbo8.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 190);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(90, 20);
			this.label9.Text = "801-900";
			// 
			// txtbox9
			// 
			this.txtbox9.Location = new System.Drawing.Point(110, 188);
			this.txtbox9.Name = "txtbox9";
			this.txtbox9.Size = new System.Drawing.Size(100, 21);
			this.txtbox9.TabIndex = 8;
			this.txtbox9.Text = "0";
			// 
			// cbo9
			// 
			this.cbo9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo9.Location = new System.Drawing.Point(110, 188);
			this.cbo9.Name = "cbo9";
			this.cbo9.Size = new System.Drawing.Size(100, 21);
			this.cbo9.TabIndex = 18;
			this.cbo9.Visible = false;
			this.cbo9.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 213);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(90, 20);
			this.label10.Text = "901-1000";
			// 
			// txtbox10
			// 
			this.txtbox10.Location = new System.Drawing.Point(110, 211);
			this.txtbox10.Name = "txtbox10";
			this.txtbox10.Size = new System.Drawing.Size(100, 21);
			this.txtbox10.TabIndex = 9;
			this.txtbox10.Text = "0";
			// 
			// cbo10
			// 
			this.cbo10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo10.Location = new System.Drawing.Point(110, 211);
			this.cbo10.Name = "cbo10";
			this.cbo10.Size = new System.Drawing.Size(100, 21);
			this.cbo10.TabIndex = 19;
			this.cbo10.Visible = false;
			this.cbo10.SelectedIndexChanged += new System.EventHandler(this.cbo_SelectedIndexChanged);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(2, 245);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(76, 22);
			this.btnBack.TabIndex = 20;
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnCubicPer
			// 
			this.btnCubicPer.Location = new System.Drawing.Point(82, 245);
			this.btnCubicPer.Name = "btnCubicPer";
			this.btnCubicPer.Size = new System.Drawing.Size(76, 22);
			this.btnCubicPer.TabIndex = 21;
			this.btnCubicPer.Text = "Cubic Yards";
			this.btnCubicPer.Click += new System.EventHandler(this.btnCubicPer_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(162, 245);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(76, 22);
			this.btnNext.TabIndex = 22;
			this.btnNext.Text = "Next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// frmPostEst
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCubicPer);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.cbo10);
			this.Controls.Add(this.cbo9);
			this.Controls.Add(this.cbo8);
			this.Controls.Add(this.cbo7);
			this.Controls.Add(this.cbo6);
			this.Controls.Add(this.cbo5);
			this.Controls.Add(this.cbo4);
			this.Controls.Add(this.cbo3);
			this.Controls.Add(this.cbo2);
			this.Controls.Add(this.cbo1);
			this.Controls.Add(this.txtbox10);
			this.Controls.Add(this.txtbox9);
			this.Controls.Add(this.txtbox8);
			this.Controls.Add(this.txtbox7);
			this.Controls.Add(this.txtbox6);
			this.Controls.Add(this.txtbox5);
			this.Controls.Add(this.txtbox4);
			this.Controls.Add(this.txtbox3);
			this.Controls.Add(this.txtbox2);
			this.Controls.Add(this.txtbox1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.Name = "frmPostEst";
			this.Text = "Debris Estimate";
			this.ResumeLayout(false);

		}
		#endregion

		public frmPostEst()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			boxes = new System.Windows.Forms.TextBox[] { txtbox1, txtbox2, txtbox3, txtbox4, txtbox5, txtbox6, txtbox7, txtbox8, txtbox9, txtbox10 };
			lists = new System.Windows.Forms.ComboBox[] { cbo1, cbo2, cbo3, cbo4, cbo5, cbo6, cbo7, cbo8, cbo9, cbo10 };
			foreach (ComboBox list in lists)
			{
				// Each list gets the full band set from Data.getPostEstBind, which is fetched
				// again for each of the ten lists.
				list.Items.AddRange(Data.getPostEstBind().ToArray());
			}
		}

		public void StartAdd()
		{
			SetUnit("Cubic Yards");
			for (int n = 0; n < 10; n++)
			{
				boxes[n].Text = "0";
				lists[n].SelectedIndex = 0;
				// This is set after the selection, so value starts at 0 whatever the first band's
				// ItemData holds.
				value[n] = 0;
			}
		}

		public void StartEdit()
		{
			// frmTally calls this only when the plot has a row in tbl_PostStormTally.
			DataView tally = new DataView(Data.DsData.Tables["tbl_PostStormTally"], "RecordID = " + Data.CurID.ToString(), "", DataViewRowState.CurrentRows);
			// StartAdd clears the previous plot's entries first, so the stored figures are written
			// over a fresh form.
			StartAdd();
			SetUnit(tally[0]["UnitType"].ToString());
			for (int n = 0; n < 10; n++)
			{
				// The column name comes from the stretch index: n = 0 gives CD_0, n = 1 gives
				// CD_101 and n = 9 gives CD_901. The unboxing cast needs the column to hold
				// doubles.
				double cd = (double)tally[0][n == 0 ? "CD_0" : "CD_" + (n * 100 + 1)];
				// This branches on the unit that SetUnit just applied from UnitType, so any stored
				// unit other than Cubic Yards loads as percent.
				if (btnCubicPer.Text == "Cubic Yards")
				{
					boxes[n].Text = cd.ToString();
				}
				else
				{
					// Selects the band whose ItemData equals the stored figure. If none matches,
					// the list keeps the first band set by StartAdd.
					foreach (MyListBoxItem band in lists[n].Items)
					{
						if (Double.Parse(band.ItemData, CultureInfo.InvariantCulture) == cd)
						{
							lists[n].SelectedItem = band;
						}
					}
					// This is set even when no band matched, so value holds the stored figure
					// rather than the shown band's.
					value[n] = cd;
				}
			}
		}

		/// <summary>
		/// Shows the ten boxes for "Cubic Yards" and the ten lists for anything else ("Percent").
		/// </summary>
		private void SetUnit(string unit)
		{
			bool cubic = unit == "Cubic Yards";
			btnCubicPer.Text = cubic ? "Cubic Yards" : "Percent";
			for (int n = 0; n < 10; n++)
			{
				boxes[n].Visible = cubic;
				lists[n].Visible = !cubic;
			}
		}

		private void btnCubicPer_Click(object sender, System.EventArgs e)
		{
			// Swaps the visible set, and entries in the hidden set are kept rather than cleared.
			SetUnit(btnCubicPer.Text == "Cubic Yards" ? "Percent" : "Cubic Yards");
		}

		private void cbo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox list = (ComboBox)sender;
			// The sender's place in lists picks the value slot, so cbo3 writes value[2].
			value[Array.IndexOf(lists, list)] = Double.Parse(((MyListBoxItem)list.SelectedItem).ItemData, CultureInfo.InvariantCulture);
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// Forms are shared instances held by Data and are hidden rather than closed, so this
			// form keeps its entries when the user comes back.
			Data.gFrmPostOffRow.Show();
			this.Hide();
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if (btnCubicPer.Text == "Cubic Yards")
			{
				foreach (TextBox box in boxes)
				{
					// The first box that fails Data.IsNumeric shows the message and stays on this
					// form. In percent mode no check runs.
					if (!Data.IsNumeric(box.Text, true, false))
					{
						MessageBox.Show("Cubic Yards must be whole numbers");
						return;
					}
				}
			}
			Data.gFrmPostDam.Show();
			this.Hide();
		}
	}
}
