using System;
using System.Windows.Forms;

namespace SDAP
{
	/// <summary>
	/// The plot's place: typed in, or picked from the crew's plot lookup list.
	/// </summary>
	public class frmPlotInfo : System.Windows.Forms.Form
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
		private System.Windows.Forms.ComboBox cboPlot;
		public System.Windows.Forms.TextBox txtCom;
		public System.Windows.Forms.TextBox txtOnStreet;
		public System.Windows.Forms.TextBox txtFromAddress;
		public System.Windows.Forms.TextBox txtToAddress;
		public System.Windows.Forms.TextBox txtPlotNumber;
		public System.Windows.Forms.TextBox txtPlotLength;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;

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
			this.cboPlot = new System.Windows.Forms.ComboBox();
			this.txtCom = new System.Windows.Forms.TextBox();
			this.txtOnStreet = new System.Windows.Forms.TextBox();
			this.txtFromAddress = new System.Windows.Forms.TextBox();
			this.txtToAddress = new System.Windows.Forms.TextBox();
			this.txtPlotNumber = new System.Windows.Forms.TextBox();
			this.txtPlotLength = new System.Windows.Forms.TextBox();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 20);
			this.label1.Text = "Plot Lookup";
			// 
			// cboPlot
			// 
			this.cboPlot.Location = new System.Drawing.Point(100, 10);
			this.cboPlot.Name = "cboPlot";
			this.cboPlot.Size = new System.Drawing.Size(132, 21);
			this.cboPlot.TabIndex = 0;
			this.cboPlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPlot.SelectedIndexChanged += new System.EventHandler(this.cboPlot_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 20);
			this.label2.Text = "Community";
			// 
			// txtCom
			// 
			this.txtCom.Location = new System.Drawing.Point(100, 40);
			this.txtCom.Name = "txtCom";
			this.txtCom.Size = new System.Drawing.Size(132, 21);
			this.txtCom.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 20);
			this.label3.Text = "On Street";
			// 
			// txtOnStreet
			// 
			this.txtOnStreet.Location = new System.Drawing.Point(100, 70);
			this.txtOnStreet.Name = "txtOnStreet";
			this.txtOnStreet.Size = new System.Drawing.Size(132, 21);
			this.txtOnStreet.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 102);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(90, 20);
			this.label4.Text = "From Address";
			// 
			// txtFromAddress
			// 
			this.txtFromAddress.Location = new System.Drawing.Point(100, 100);
			this.txtFromAddress.Name = "txtFromAddress";
			this.txtFromAddress.Size = new System.Drawing.Size(132, 21);
			this.txtFromAddress.TabIndex = 3;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 132);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(90, 20);
			this.label5.Text = "To Address";
			// 
			// txtToAddress
			// 
			this.txtToAddress.Location = new System.Drawing.Point(100, 130);
			this.txtToAddress.Name = "txtToAddress";
			this.txtToAddress.Size = new System.Drawing.Size(132, 21);
			this.txtToAddress.TabIndex = 4;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 162);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(90, 20);
			this.label6.Text = "Plot Number";
			// 
			// txtPlotNumber
			// 
			this.txtPlotNumber.Location = new System.Drawing.Point(100, 160);
			this.txtPlotNumber.Name = "txtPlotNumber";
			this.txtPlotNumber.Size = new System.Drawing.Size(132, 21);
			this.txtPlotNumber.TabIndex = 5;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 192);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(90, 20);
			this.label7.Text = "Plot Length";
			// 
			// txtPlotLength
			// 
			this.txtPlotLength.Location = new System.Drawing.Point(100, 190);
			this.txtPlotLength.Name = "txtPlotLength";
			this.txtPlotLength.Size = new System.Drawing.Size(132, 21);
			this.txtPlotLength.TabIndex = 6;
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(28, 245);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(72, 22);
			this.btnBack.TabIndex = 7;
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(141, 245);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(72, 22);
			this.btnNext.TabIndex = 8;
			this.btnNext.Text = "Next";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// frmPlotInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.txtPlotLength);
			this.Controls.Add(this.txtPlotNumber);
			this.Controls.Add(this.txtToAddress);
			this.Controls.Add(this.txtFromAddress);
			this.Controls.Add(this.txtOnStreet);
			this.Controls.Add(this.txtCom);
			this.Controls.Add(this.cboPlot);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Menu = this.mainMenu1;
			this.Name = "frmPlotInfo";
			this.Text = "Plot Information";
			this.Load += new System.EventHandler(this.frmPlotInfo_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public frmPlotInfo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void frmPlotInfo_Load(object sender, System.EventArgs e)
		{
			// The lookup table is read when the screen is first shown, after Data.ReadXML.
			cboPlot.Items.AddRange(Data.GetBind().ToArray());
		}

		private void cboPlot_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MyListBoxItem plot = (MyListBoxItem)cboPlot.SelectedItem;
			txtOnStreet.Text = plot.StreetName;
			txtFromAddress.Text = plot.FromAddress;
			txtToAddress.Text = plot.ToAddress;
			txtPlotNumber.Text = plot.PlotNumber;
			txtPlotLength.Text = plot.PlotLength;
			Data.gFrmCollection.txtRowWidth.Text = plot.RowWidth;
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			Data.gFrmStart.Show();
			this.Hide();
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if (!Data.IsNumeric(txtPlotLength.Text, false, true))
			{
				MessageBox.Show("Plot Length must be a number");
				return;
			}
			Data.gFrmCollection.Show();
			this.Hide();
		}
	}
}
