/*
 * Acts as the hub between plot entry and tallying: it builds a tbl_Plots row from text boxes on
 * the collection, plot-info and descriptions forms, writes the data set to XML, then opens the
 * pre-storm or post-storm tally screens. SavePlotInfo adds a new row keyed by Data.CurID when
 * Data.BlEditing is false and updates that row otherwise. blsaved stops the plot from being saved
 * again during a visit. Tally forms are put into add mode when no tally rows exist yet for
 * Data.CurID, and into edit mode when some do.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace SDAP
{
	/// <summary>
	/// Summary description for frmTally.
	/// </summary>
	public class frmTally : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnPreStorm;
		private System.Windows.Forms.Button btnPostStrom;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnQuit;
		/// <summary>
		/// Set only after SavePlotInfo and WriteXML both run. While it is true, Save and the tally
		/// buttons skip saving. Among the handlers here, only Abort clears it.
		/// </summary>
		public bool blsaved=false;
		/// <summary>
		/// True when the last SavePlotInfo call added a row, false when it updated an existing one.
		/// </summary>
		public bool isadd=false;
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
			this.btnSave = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnPreStorm = new System.Windows.Forms.Button();
			this.btnPostStrom = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnQuit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(84, 207);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(72, 31);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(19, 151);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(204, 34);
			this.label1.Text = "On the tallying screens click on a button to do your counting";
			this.label1.ParentChanged += new System.EventHandler(this.label1_ParentChanged);
			// 
			// btnPreStorm
			// 
			this.btnPreStorm.Location = new System.Drawing.Point(54, 26);
			this.btnPreStorm.Name = "btnPreStorm";
			this.btnPreStorm.Size = new System.Drawing.Size(122, 37);
			this.btnPreStorm.TabIndex = 4;
			this.btnPreStorm.Text = "PreStorm Tallies";
			this.btnPreStorm.Click += new System.EventHandler(this.btnPreStorm_Click);
			// 
			// btnPostStrom
			// 
			this.btnPostStrom.Location = new System.Drawing.Point(54, 92);
			this.btnPostStrom.Name = "btnPostStrom";
			this.btnPostStrom.Size = new System.Drawing.Size(122, 37);
			this.btnPostStrom.TabIndex = 5;
			this.btnPostStrom.Text = "PostStorm Tallies";
			this.btnPostStrom.Click += new System.EventHandler(this.btnPostStrom_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(4, 207);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(72, 31);
			this.btnBack.TabIndex = 6;
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnQuit
			// 
			this.btnQuit.Location = new System.Drawing.Point(165, 207);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Size = new System.Drawing.Size(72, 31);
			this.btnQuit.TabIndex = 8;
			this.btnQuit.Text = "Abort";
			this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
			// 
			// frmTally
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.btnQuit);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnPostStrom);
			this.Controls.Add(this.btnPreStorm);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnSave);
			this.Menu = this.mainMenu1;
			this.Name = "frmTally";
			this.Text = "Tally";
			this.Load += new System.EventHandler(this.frmTally_Load);
			this.ResumeLayout(false);

		}
		#endregion
		public frmTally()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void btnSave_Click_1(object sender, System.EventArgs e)
		{
			// Once blsaved is true, Save reports "Data Saved" without calling SavePlotInfo again,
			// so later text changes are not written.
			if(!blsaved)
			{
				if(SavePlotInfo())
				{
					//save file to xml
					Data.WriteXML();
					MessageBox.Show("Data Saved", "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button3);
					blsaved=true;
				}
				else
				{
					MessageBox.Show("Data NOT Saved", "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button3);
				}
			}
			else
			{
				MessageBox.Show("Data Saved", "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button3);
			}	
		}

		/// <summary>
		/// Back leaves blsaved unchanged.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{	

			Data.gFrmDescriptions.Show();
			this.Hide();
			
			
		}

		private void frmTally_Load(object sender, System.EventArgs e)
		{
		}

		private void btnPreStorm_Click(object sender, System.EventArgs e)
		{
			//save file to xml
			if(!blsaved)
			{
				if(SavePlotInfo())
				{
					Data.WriteXML();
					blsaved=true;
				}
				else
				{
					MessageBox.Show("Data NOT Saved", "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button3);
					return;
				}
			}
			// check to see if records exist in prestorm
			DataView tmp;
			// For Data.CurID 7 the filter is "RecordID = 7". Added rows are counted, so tallies
			// entered this session send the forms into edit mode.
			tmp= new DataView(Data.DsData.Tables["tbl_PreStormTally"],"RecordID = " + Data.CurID.ToString(),""  ,DataViewRowState.Added | DataViewRowState.CurrentRows);
			if(tmp.Count==0)
			{
				// Both the pre-storm and off-row forms are switched to the same mode, but only the
				// pre-storm form is shown here.
				Data.gFrmPreStorm.StartAdd();
				Data.gFrmOffRow.StartAdd();
			}
			else
			{
				Data.gFrmPreStorm.StartEdit();
				Data.gFrmOffRow.StartEdit();

			}
			Data.gFrmPreStorm.Show();
			this.Hide();
		}

		

		private void btnQuit_Click(object sender, System.EventArgs e)
		{
			// Clearing blsaved makes the next visit save the plot again. Rows already added to the
			// data set stay there.
			Data.gFrmStart.Show();
			this.Hide();
			blsaved=false;
		}
		/// <summary>
		/// Returns true once the row is added or updated. On any exception it shows the message and
		/// returns false.
		/// </summary>
		private bool SavePlotInfo()
		{
			DataRow tmpRow;
			DataView myView;
			DataRowView tmpRowView;
			bool blSaved=false;

			
			try
					{
						// When not editing, a new row keyed by Data.CurID is added; the plot then
						// counts as editing, so a later save updates that row.
						if(Data.BlEditing == false)
						{
							
							isadd=true;
							///create new record
							tmpRow=Data.DsData.Tables["tbl_Plots"].NewRow();
						
							//load control results
						tmpRow["RecordID"]=Data.CurID;
						tmpRow["UserName"]=Data.gFrmCollection.txtUser.Text;
						// New rows take Data.currentTime and Data.currentDate, whereas the edit
						// branch stamps DateTime.Now into both TimeStamp and InvDate.
						tmpRow["TimeStamp"]=Data.currentTime;
						tmpRow["Com_Name"]=Data.gFrmPlotInfo.txtCom.Text;
						tmpRow["OnStreet"]=Data.gFrmPlotInfo.txtOnStreet.Text;
						tmpRow["FromAddress"]=Data.gFrmPlotInfo.txtFromAddress.Text;
						tmpRow["ToAddress"]=Data.gFrmPlotInfo.txtToAddress.Text;
						tmpRow["PlotNumber"]=Data.gFrmPlotInfo.txtPlotNumber.Text;
						tmpRow["InvDate"]=Data.currentDate;
						tmpRow["PlotLength"]=Data.gFrmPlotInfo.txtPlotLength.Text;
						tmpRow["RowWidth"]=Data.gFrmCollection.txtRowWidth.Text;
						tmpRow["Staff"]=Data.gFrmCollection.txtUser.Text;
						tmpRow["StartDesc"]=Data.gFrmDescriptions.txtSDesc.Text;
						tmpRow["EndDesc"]=Data.gFrmDescriptions.txtEDesc.Text;
							
						//add the record
						Data.DsData.Tables["tbl_Plots"].Rows.Add(tmpRow);
						// Setting BlEditing here sends every later save of this plot through the
						// update branch, so no second row is added.
						Data.BlEditing = true;

						}
						else
						{
						//record was edited so find the record to reload
							isadd=false;
							myView= new DataView(Data.DsData.Tables["tbl_Plots"],"RecordID = " + Data.CurID.ToString(),""  ,DataViewRowState.Added | DataViewRowState.CurrentRows);
							// If no row matches Data.CurID, indexing [0] throws, and the catch
							// below reports the error and returns false.
							tmpRowView=myView[0];
							tmpRowView.BeginEdit();
							
							//load control results
							tmpRowView["UserName"]=Data.gFrmCollection.txtUser.Text;
							tmpRowView["TimeStamp"]=DateTime.Now;
							tmpRowView["Com_Name"]=Data.gFrmPlotInfo.txtCom.Text;
							tmpRowView["OnStreet"]=Data.gFrmPlotInfo.txtOnStreet.Text;
							tmpRowView["FromAddress"]=Data.gFrmPlotInfo.txtFromAddress.Text;
							tmpRowView["ToAddress"]=Data.gFrmPlotInfo.txtToAddress.Text;
							tmpRowView["PlotNumber"]=Data.gFrmPlotInfo.txtPlotNumber.Text;
							tmpRowView["InvDate"]=DateTime.Now;
							tmpRowView["PlotLength"]=Data.gFrmPlotInfo.txtPlotLength.Text;
							tmpRowView["RowWidth"]=Data.gFrmCollection.txtRowWidth.Text;
							tmpRowView["Staff"]=Data.gFrmCollection.txtUser.Text;
							tmpRowView["StartDesc"]=Data.gFrmDescriptions.txtSDesc.Text;
							tmpRowView["EndDesc"]=Data.gFrmDescriptions.txtEDesc.Text;
							// EndEdit commits all the field changes to the row together.
							tmpRowView.EndEdit();
							
						}
						blSaved=true;
						
					}
					catch(Exception eSaveDataBinding)
					{
						MessageBox.Show(eSaveDataBinding.Message);
						blSaved=false;
						
					}
						
					return blSaved;
			
		}

		private void btnPostStrom_Click(object sender, System.EventArgs e)
		{
			//save file to xml
			if(!blsaved)
			{
				if(SavePlotInfo())
				{
					Data.WriteXML();
					blsaved=true;
				}
				else
				{
					MessageBox.Show("Data NOT Saved", "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button3);	
					return;

				}
			}
			// check to see if records exist in poststorm
			DataView tmp;
			// Same check as the pre-storm path, but on tbl_PostStormTally and across four forms.
			tmp= new DataView(Data.DsData.Tables["tbl_PostStormTally"],"RecordID = " + Data.CurID.ToString(),""  ,DataViewRowState.Added | DataViewRowState.CurrentRows);
			if(tmp.Count==0)
			{
				Data.gFrmPostStorm.StartAdd();
				Data.gFrmPostOffRow.StartAdd();
				Data.gFrmPostEst.StartAdd();
				Data.gFrmPostDam.StartAdd();
			}
			else
			{
				Data.gFrmPostStorm.StartEdit();
				Data.gFrmPostOffRow.StartEdit();
				Data.gFrmPostEst.StartEdit();
				Data.gFrmPostDam.StartEdit();
			}

			// All four post-storm forms are prepared, but only the main post-storm form is shown.
			Data.gFrmPostStorm.Show();
			this.Hide();
		}

		private void label1_ParentChanged(object sender, System.EventArgs e)
		{
		}

		private void btnSaveQuit_Click(object sender, System.EventArgs e)
		{
		}
	}
}
