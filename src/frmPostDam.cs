/*
 * The last step of a post-storm entry sequence: it holds a total and an average, and Save gathers
 * values spread over several other forms into one tbl_PostStormTally row for Data.CurID. Those
 * forms are the collection form's date, the row and off-row buttons, and the unit type and ten CD
 * values from the estimate form. StartAdd or StartEdit sets the mode that decides whether
 * SavePostStorm inserts a new row or edits the existing one. After a successful save the data set
 * is written with Data.WriteXML and the start form is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace SDAP
{
	/// <summary>
	/// Summary description for frmPostDam.
	/// </summary>
	public class frmPostDam : System.Windows.Forms.Form
	{
		/// <summary>
		/// Mode flag for SavePostStorm: true edits the existing row, false inserts a new one. It
		/// defaults to false, so a form never given StartEdit inserts.
		/// </summary>
		bool _blEdit;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label lblTotal;
		public System.Windows.Forms.TextBox txtTotal;
		public System.Windows.Forms.TextBox txtAve;

		/// <summary>
		/// Only sets the mode; txtTotal and txtAve keep whatever text they already hold.
		/// </summary>
		public void StartAdd()
		{
			_blEdit=false;
		}

		public void StartEdit()
		{
			_blEdit=true;
		}

		public frmPostDam()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void txtTotal_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void frmPostDam_Load(object sender, System.EventArgs e)
		{
		
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
            // Returns to the estimate form without saving anything.
            Data.gFrmPostEst.Show();
            this.Hide();
	
		}

		private void txtAve_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// WriteXML runs only when the row was stored; otherwise the user stays on this form,
			// after seeing the exception text and then "Data NOT Saved".
			if (SavePostStorm())
			{
				Data.WriteXML();
				MessageBox.Show("Data Saved", "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button3);
                Data.gFrmStart.Show();
                this.Hide();
			}
			else
			{
				MessageBox.Show("Data NOT Saved", "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button3);
			}
		}
		/// <summary>
		/// Any parse failure, missing row or out-of-range index throws inside the try, is shown to
		/// the user and makes this return false.
		/// </summary>
		private bool SavePostStorm()
		{
			try
			{
				
				if (!_blEdit)
				{
					DataRow myRow; ;
					myRow=Data.DsData.Tables["tbl_PostStormTally"].NewRow();
					// Links the new tally row to the current plot record.
					myRow["RecordID"]=Data.CurID;
					// The date text must parse as a DateTime, or the whole save fails.
					myRow["TimeStamp"]=DateTime.Parse(Data.gFrmCollection.txtDate.Text);
					myRow["ROW_6_12"]=Data.gFrmPostStorm.btnRow1.Text;
					myRow["ROW_13_18"]=Data.gFrmPostStorm.btnRow2.Text;
					myRow["ROW_19_24"]=Data.gFrmPostStorm.btnRow3.Text;
					myRow["ROW_25_30"]=Data.gFrmPostStorm.btnRow4.Text;
					myRow["ROW_31_36"]=Data.gFrmPostStorm.btnRow5.Text;
					myRow["ROW_37_42"]=Data.gFrmPostStorm.btnRow6.Text;
					myRow["ROW_43"]=Data.gFrmPostStorm.btnRow7.Text;
					myRow["OFF_ROW_6_12"]=Data.gFrmPostOffRow.btn1.Text;
					myRow["OFF_ROW_13_18"]=Data.gFrmPostOffRow.btn2.Text;
					myRow["OFF_ROW_19_24"]=Data.gFrmPostOffRow.btn3.Text;
					myRow["OFF_ROW_25_30"]=Data.gFrmPostOffRow.btn4.Text;
					myRow["OFF_ROW_31_36"]=Data.gFrmPostOffRow.btn5.Text;
					myRow["OFF_ROW_37_42"]=Data.gFrmPostOffRow.btn6.Text;
					myRow["OFF_ROW_43"]=Data.gFrmPostOffRow.btn7.Text;
					myRow["UnitType"]=Data.gFrmPostEst.btnCubicPer.Text;
					// The CD source depends on the exact button text "Cubic Yards". With it,
					// txtbox1 to txtbox10 are parsed as integers, so "12.5" or an empty box throws
					// FormatException. With any other text, the values come from the estimate
					// form's value array.
					if (Data.gFrmPostEst.btnCubicPer.Text=="Cubic Yards")
					{
						myRow["CD_0"]=int.Parse(Data.gFrmPostEst.txtbox1.Text);
						myRow["CD_101"]=int.Parse(Data.gFrmPostEst.txtbox2.Text);
						myRow["CD_201"]=int.Parse(Data.gFrmPostEst.txtbox3.Text);
						myRow["CD_301"]=int.Parse(Data.gFrmPostEst.txtbox4.Text);
						myRow["CD_401"]=int.Parse(Data.gFrmPostEst.txtbox5.Text);
						myRow["CD_501"]=int.Parse(Data.gFrmPostEst.txtbox6.Text);
						myRow["CD_601"]=int.Parse(Data.gFrmPostEst.txtbox7.Text);
						myRow["CD_701"]=int.Parse(Data.gFrmPostEst.txtbox8.Text);
						myRow["CD_801"]=int.Parse(Data.gFrmPostEst.txtbox9.Text);
						myRow["CD_901"]=int.Parse(Data.gFrmPostEst.txtbox10.Text);

					}
					else
					{
						// Reads indices 0 to 9, so value must hold at least ten elements.
						myRow["CD_0"]=Data.gFrmPostEst.value[0];
						myRow["CD_101"]=Data.gFrmPostEst.value[1];
						myRow["CD_201"]=Data.gFrmPostEst.value[2];
						myRow["CD_301"]=Data.gFrmPostEst.value[3];
						myRow["CD_401"]=Data.gFrmPostEst.value[4];
						myRow["CD_501"]=Data.gFrmPostEst.value[5];
						myRow["CD_601"]=Data.gFrmPostEst.value[6];
						myRow["CD_701"]=Data.gFrmPostEst.value[7];
						myRow["CD_801"]=Data.gFrmPostEst.value[8];
						myRow["CD_901"]=Data.gFrmPostEst.value[9];
					}

					// Both boxes must hold numbers such as "42.5". The designer's single-space
					// text does not parse, so saving fails until the boxes are filled.
					myRow["CD_TOTAL"]=Double.Parse(this.txtTotal.Text);
					myRow["CD_AVERAGE"]=Double.Parse(this.txtAve.Text);

					// The row joins the table only after every field is set, so a throw above
					// leaves no partial row behind.
					Data.DsData.Tables["tbl_PostStormTally"].Rows.Add(myRow);
					
				}
					
				else
				{
					// Edits the first row whose RecordID equals Data.CurID. If no row matches,
					// myView[0] throws and the save reports failure. RecordID itself is not
					// reassigned.
					DataView myView= new DataView(Data.DsData.Tables["tbl_PostStormTally"],"RecordID = " + Data.CurID,"",DataViewRowState.CurrentRows);
					DataRowView myRow;
					myRow=myView[0];
					// Field changes made through the DataRowView are committed to the underlying
					// row at EndEdit.
					myRow.BeginEdit();
					myRow["TimeStamp"]=DateTime.Parse(Data.gFrmCollection.txtDate.Text);
					myRow["ROW_6_12"]=Data.gFrmPostStorm.btnRow1.Text;
					myRow["ROW_13_18"]=Data.gFrmPostStorm.btnRow2.Text;
					myRow["ROW_19_24"]=Data.gFrmPostStorm.btnRow3.Text;
					myRow["ROW_25_30"]=Data.gFrmPostStorm.btnRow4.Text;
					myRow["ROW_31_36"]=Data.gFrmPostStorm.btnRow5.Text;
					myRow["ROW_37_42"]=Data.gFrmPostStorm.btnRow6.Text;
					myRow["ROW_43"]=Data.gFrmPostStorm.btnRow7.Text;
					myRow["OFF_ROW_6_12"]=Data.gFrmPostOffRow.btn1.Text;
					myRow["OFF_ROW_13_18"]=Data.gFrmPostOffRow.btn2.Text;
					myRow["OFF_ROW_19_24"]=Data.gFrmPostOffRow.btn3.Text;
					myRow["OFF_ROW_25_30"]=Data.gFrmPostOffRow.btn4.Text;
					myRow["OFF_ROW_31_36"]=Data.gFrmPostOffRow.btn5.Text;
					myRow["OFF_ROW_37_42"]=Data.gFrmPostOffRow.btn6.Text;
					myRow["OFF_ROW_43"]=Data.gFrmPostOffRow.btn7.Text;
					myRow["UnitType"]=Data.gFrmPostEst.btnCubicPer.Text;

					// Uses the same unit-type rule as the insert branch.
					if (Data.gFrmPostEst.btnCubicPer.Text=="Cubic Yards")
					{
						myRow["CD_0"]=int.Parse(Data.gFrmPostEst.txtbox1.Text);
						myRow["CD_101"]=int.Parse(Data.gFrmPostEst.txtbox2.Text);
						myRow["CD_201"]=int.Parse(Data.gFrmPostEst.txtbox3.Text);
						myRow["CD_301"]=int.Parse(Data.gFrmPostEst.txtbox4.Text);
						myRow["CD_401"]=int.Parse(Data.gFrmPostEst.txtbox5.Text);
						myRow["CD_501"]=int.Parse(Data.gFrmPostEst.txtbox6.Text);
						myRow["CD_601"]=int.Parse(Data.gFrmPostEst.txtbox7.Text);
						myRow["CD_701"]=int.Parse(Data.gFrmPostEst.txtbox8.Text);
						myRow["CD_801"]=int.Parse(Data.gFrmPostEst.txtbox9.Text);
						myRow["CD_901"]=int.Parse(Data.gFrmPostEst.txtbox10.Text);
					}
					else
					{
						myRow["CD_0"]=Data.gFrmPostEst.value[0];
						myRow["CD_101"]=Data.gFrmPostEst.value[1];
						myRow["CD_201"]=Data.gFrmPostEst.value[2];
						myRow["CD_301"]=Data.gFrmPostEst.value[3];
						myRow["CD_401"]=Data.gFrmPostEst.value[4];
						myRow["CD_501"]=Data.gFrmPostEst.value[5];
						myRow["CD_601"]=Data.gFrmPostEst.value[6];
						myRow["CD_701"]=Data.gFrmPostEst.value[7];
						myRow["CD_801"]=Data.gFrmPostEst.value[8];
						myRow["CD_901"]=Data.gFrmPostEst.value[9];
					}

					myRow["CD_TOTAL"]=Double.Parse(this.txtTotal.Text);
					myRow["CD_AVERAGE"]=Double.Parse(this.txtAve.Text);
					myRow.EndEdit();
				}
				
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
				return false;
			}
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
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.lblTotal = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtTotal = new System.Windows.Forms.TextBox();
			this.txtAve = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(13, 198);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(88, 28);
			this.btnBack.TabIndex = 0;
			this.btnBack.Text = "Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(121, 198);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(85, 28);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save Tallies";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblTotal
			// 
			this.lblTotal.Location = new System.Drawing.Point(13, 56);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(100, 20);
			this.lblTotal.Text = "Total";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(13, 115);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.label2.Text = "Average";
			// 
			// txtTotal
			// 
			this.txtTotal.Location = new System.Drawing.Point(98, 55);
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.Size = new System.Drawing.Size(100, 21);
			this.txtTotal.TabIndex = 4;
			this.txtTotal.Text = " ";
			this.txtTotal.TextChanged += new System.EventHandler(this.txtTotal_TextChanged);
			// 
			// txtAve
			// 
			this.txtAve.Location = new System.Drawing.Point(98, 114);
			this.txtAve.Name = "txtAve";
			this.txtAve.Size = new System.Drawing.Size(100, 21);
			this.txtAve.TabIndex = 5;
			this.txtAve.Text = " ";
			this.txtAve.TextChanged += new System.EventHandler(this.txtAve_TextChanged);
			// 
			// frmPostDam
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.txtAve);
			this.Controls.Add(this.txtTotal);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblTotal);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnBack);
			this.Menu = this.mainMenu1;
			this.Name = "frmPostDam";
			this.Text = "Canopy Damage";
			this.Load += new System.EventHandler(this.frmPostDam_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
