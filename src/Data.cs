/*
 * Holds the application's shared state in static members: one DataSet read from and written to an
 * XML file, references to the forms, the current record id and an editing flag. The forms reach
 * each other and the data through this class. ReadXML has to run before any table lookup, because
 * _dsData starts with no tables and every helper finds its table by name. GetBind and
 * getPostEstBind build the MyListBoxItem lists that list controls display. setRecord and setNextID
 * look up tbl_Plots by RecordID.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace SDAP
{
	public static class Data
	{

		/// <summary>
		/// Empty until ReadXML fills it or a caller replaces it through DsData, so table names such
		/// as tbl_Plots resolve only after loading.
		/// </summary>
		private static DataSet _dsData = new DataSet();
		/// <summary>
		/// Filled by setRecord with the values of the matched tbl_Plots row, in column order.
		/// </summary>
		private static object[] arrTreeData;
		private static bool _blEditing = false;
		/// <summary>
		/// Created when the class is first used and separate from _frmCollection, which stays null
		/// until something assigns gFrmCollection.
		/// </summary>
		private static frmCollection _fmCollection = new frmCollection();
	
		public static DataView CurrentRecord;
		public static bool isadd;
		public static string currentDate;
		public static string currentTime;
		/// <summary>
		/// Form references start null and must be assigned through their g-properties before other
		/// forms call Show on them, as frmPostStorm's Back and Next buttons do.
		/// </summary>
		private static frmPlotInfo _frmPlotInfo;
		private static frmCollection _frmCollection;
		private static frmDescriptions _frmDescriptions;
		private static frmDelete _frmDelete;
		private static frmTally _frmTally;
		private static frmPlotReview _frmPlotReview;
	
		private static frmPreStorm _frmPreStorm;
		private static frmOffRow _frmOffRow;
		private static frmPostStorm _frmPostStorm;
		private static frmPosOffRow _frmPostOffRow;
		private static frmPostEst _frmPostEst;
		private static frmPostDam _frmPostDam;

		private static frmStart _frmStart;
		private static frmSplash _frmSplash;

		private static bool _preSet = false;
		/// <summary>
		/// Record id that other forms use to find their rows, for example frmPostStorm.StartEdit
		/// filters tbl_PostStormTally by it; setNextID overwrites it.
		/// </summary>
		private static int _curID = 0;
		public static int CurID
		{
			get { return _curID; }
			set { _curID = value; }
		}
	
		/// <summary>
		/// Column positions in tbl_PlotLookup, by which GetBind reads a lookup row.
		/// </summary>
		public enum db_PlotLookup
		{
			On_Street = 0,
			From_Address = 1,
			To_Address = 2,
			Plot_Number = 3,
			Plot_Length = 4,
			Row_Width = 5,
		};
		public enum db_TestS
		{
			ID = 0,
			Community = 1,
			Plot_Lookup = 2,
			On_Street = 3,
			From_Address = 4,
			To_Address = 5,
			Plot_Number = 6,
			Plot_Length = 7,
			Date = 8,
			Row_Width = 9,
			S_Desc = 10,
			E_Desc = 11,
			InvDate = 12,
			Staff = 13,
			User = 14,
		};
		public enum db_PreStormTally
		{
			ID = 0,
			Date = 1,
			Row1 = 2,
			Row2 = 3,
			Row3 = 4,
			Row4 = 5,
			Row5 = 6,
			Row6 = 7,
			Row7 = 8,
			OffRow1 = 9,
			OffRow2 = 10,
			OffRow3 = 11,
			OffRow4 = 12,
			OffRow5 = 13,
			OffRow6 = 14,
			OffRow7 = 15,
		};
		public enum db_tbl_Plots
		{
			RecordID = 0,
			UserName = 1,
			TimeStamp = 2,
			Com_Name = 3,
			OnStreet = 4,
			FromAddress = 5,
			ToAddress = 6,
			PlotNumber = 7,
			InvDate = 8,
			PlotLength = 9,
			RowWidth = 10,
			Staff = 11,
			startDesc = 12,
			EndDesc = 13,
		}

		public static frmPlotInfo gFrmPlotInfo
		{
			get { return _frmPlotInfo; }
			set { _frmPlotInfo = value; }
		}

		public static frmCollection gFrmCollection
		{
			get { return _frmCollection; }
			set { _frmCollection = value; }
		}

		public static frmDescriptions gFrmDescriptions
		{
			get { return _frmDescriptions; }
			set { _frmDescriptions = value; }
		}

		public static frmDelete gFrmDelete
		{
			get { return _frmDelete; }
			set { _frmDelete = value; }
		}

		public static frmTally gFrmTally
		{
			get { return _frmTally; }
			set { _frmTally = value; }
		}

		public static frmPlotReview gFrmPlotReview
		{
			get { return _frmPlotReview; }
			set { _frmPlotReview = value; }
		}

		public static frmPreStorm gFrmPreStorm
		{
			get { return _frmPreStorm; }
			set { _frmPreStorm = value; }
		}

		public static frmOffRow gFrmOffRow
		{
			get { return _frmOffRow; }
			set { _frmOffRow = value; }
		}

		public static frmPostStorm gFrmPostStorm
		{
			get { return _frmPostStorm; }
			set { _frmPostStorm = value; }
		}

		public static frmPosOffRow gFrmPostOffRow
		{
			get { return _frmPostOffRow; }
			set { _frmPostOffRow = value; }
		}

		public static frmPostEst gFrmPostEst
		{
			get { return _frmPostEst; }
			set { _frmPostEst = value; }
		}

		public static frmPostDam gFrmPostDam
		{
			get { return _frmPostDam; }
			set { _frmPostDam = value; }
		}

		public static bool PreSet
		{
			get { return _preSet; }
			set { _preSet = value; }
		}

		public static frmStart gFrmStart
		{
			get { return _frmStart; }
			set { _frmStart = value; }
		}

		public static frmSplash gFrmSplash
		{
			get { return _frmSplash; }
			set { _frmSplash = value; }
		}

		public static DataSet DsData 
		{
			get
			{
				return _dsData;
			}
			set
			{
				_dsData = value;
			}
		}

		/// <summary>
		/// Looks the table up by name in DsData, so a name that isn't loaded yields null rather
		/// than an exception.
		/// </summary>
		public static DataTable getDataTable(string s)
		{
			return DsData.Tables[s];
		}

		public static bool ReadXML()
		{	
			try
			{
				// The path is rooted on the device with no drive letter; ReadXml adds what it
				// reads into the existing _dsData.
				_dsData.ReadXml("\\My Documents\\sdapnet.xml");
			}
			catch (Exception)
			{
				MessageBox.Show("Database XML File not found!");
				return false;
			}
			return true;
		}

		public static void WriteXML()
		{
			// WriteSchema stores column types next to the data, so the next ReadXML restores typed
			// columns such as the integer RecordID that setNextID casts.
			DsData.WriteXml("\\My Documents\\sdapnet.xml", XmlWriteMode.WriteSchema);
		}

		public static bool BlEditing
		{
			get { return _blEditing; }
			set { _blEditing = value; }
		}

		public static frmCollection FmCollection
		{
			get { return _fmCollection; }
			set { _fmCollection = value; }
		}

		public static ArrayList GetBind()
		{
			ArrayList retVal = new ArrayList();

			// Makes one item per tbl_PlotLookup row in view order; the text has the form
			// Street(From-To) #Plot, e.g. "Main(100-200) #3". The street part is read by column
			// name and the other values by db_PlotLookup position.
			DataView plotDataView2 = new DataView(_dsData.Tables["tbl_PlotLookup"]);

			foreach (DataRowView row in plotDataView2)
			{
				retVal.Add(
					new MyListBoxItem(row["OnStreet"] + "(" + row[(int)db_PlotLookup.From_Address].ToString() + "-" +
						row[(int)db_PlotLookup.To_Address].ToString() + ") #" + row[(int)db_PlotLookup.Plot_Number].ToString(), 
						row[(int)db_PlotLookup.On_Street].ToString(), row[(int)db_PlotLookup.From_Address].ToString(),
						row[(int)db_PlotLookup.To_Address].ToString(), row[(int)db_PlotLookup.Plot_Number].ToString(),
						row[(int)db_PlotLookup.Plot_Length].ToString(), row[(int)db_PlotLookup.Row_Width].ToString()));
			}

			return retVal;

		}

		public static bool setRecord(int IntKey)
		{
			
			// Set before the lookup and left true even when no row is found or the lookup throws.
			BlEditing = true;
			
			try
			{
				// The filter is built from an int, so it needs no quoting; CurrentRows leaves
				// deleted rows out.
				DataView plotDataView = new DataView(_dsData.Tables["tbl_Plots"],
					"RecordID = " + IntKey.ToString(), "", System.Data.DataViewRowState.CurrentRows);
				// Only an exact single match counts; zero or several rows with the same RecordID
				// return false and leave arrTreeData unchanged.
				if(plotDataView.Count == 1)
				{
					arrTreeData = plotDataView[0].Row.ItemArray;
					return true;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				// Any exception, for example from building the filtered view, is reported as not
				// found.
				return false;
			}
		}

		public static void setNextID()
		{
			// Sorting by RecordID descending puts the highest id first: with ids 3, 7 and 5 the
			// first row is 7, so _curID becomes 8.
			DataView plotDataView = new DataView(_dsData.Tables["tbl_Plots"],
				"", "RecordID DESC", System.Data.DataViewRowState.CurrentRows);
			if (plotDataView.Count == 0)
			{
				// With an empty table, numbering starts at 1.
				_curID = 1;
			}
			else
			{
				// The cast needs RecordID to be stored as Int32.
				_curID = (int)plotDataView[0]["RecordID"] + 1;
			}
		}

		/// <summary>
		/// isInteger true parses as Int32, otherwise as Double; isDouble adds one more Double
		/// parse. "3.5" returns false with isInteger true and true with it false. Null or empty
		/// input makes Parse throw, which returns false.
		/// </summary>
		public static bool IsNumeric(string value, bool isInteger, bool isDouble)
		{
			try
			{
				if (isInteger)
				{
					Int32.Parse(value);
				}
				if (!isInteger)
				{
					Double.Parse(value);
				}
				if (isDouble)
				{
					Double.Parse(value);
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public static ArrayList getPostEstBind()
		{
			// Each item pairs a range label with a numeric string in ItemData: "26-50" carries
			// "37.5" and "N/A" carries "0".
			ArrayList retVal = new ArrayList(5);

			retVal.Add( new MyListBoxItem("N/A", "0"));
			retVal.Add( new MyListBoxItem("0-25", "12.5"));
			retVal.Add( new MyListBoxItem("26-50", "37.5"));
			retVal.Add( new MyListBoxItem("51-75", "62.5"));
			retVal.Add( new MyListBoxItem("76-100", "87.5"));

			return retVal;
		}



	}

	/// <summary>
	/// List entry whose ToString returns Text, so list controls display Text while ItemData or the
	/// plot fields carry the values.
	/// </summary>
	public class MyListBoxItem
	{
		protected string _text;
		protected string _itemData;
		private string _streetName;
		private string _fromAddress;
		private string _toAddress;
		private string _plotNumber;
		private string _plotLength;
		private string _rowWidth;

		public string StreetName
		{
			get { return _streetName; }
			set { _streetName = value; }
		}
		public string FromAddress
		{
			get { return _fromAddress; }
			set { _fromAddress = value; }
		}
		public string ToAddress
		{
			get { return _toAddress; }
			set { _toAddress = value; }
		}
		public string PlotNumber
		{
			get { return _plotNumber; }
			set { _plotNumber = value; }
		}
		public string PlotLength
		{
			get { return _plotLength; }
			set { _plotLength = value; }
		}
		public string RowWidth
		{
			get { return _rowWidth; }
			set { _rowWidth = value; }
		}

		public MyListBoxItem()
		{
		}

		/// <summary>
		/// Uses the text as ItemData too and clears the plot fields except _rowWidth.
		/// </summary>
		public MyListBoxItem(string Text)
		{
			_text = Text;
			_itemData = Text;
			_streetName = "";
			_fromAddress = "";
			_toAddress = "";
			_plotNumber = "";
			_plotLength = "";
		}
		/// <summary>
		/// Leaves all plot fields null.
		/// </summary>
		public MyListBoxItem( string Text, string ItemData )
		{
			_text = Text;
			_itemData = ItemData;
		}
		/// <summary>
		/// Used by GetBind; ItemData is set to an empty string because the plot fields carry the
		/// values.
		/// </summary>
		public MyListBoxItem(string Text, string StreetName, string FromAddress, string ToAddress, string PlotNumber,
			string PlotLength, string RowWidth)
		{
			_text = Text;
			_itemData = "";
			_streetName = StreetName;
			_fromAddress = FromAddress;
			_toAddress = ToAddress;
			_plotNumber = PlotNumber;
			_plotLength = PlotLength;
			_rowWidth = RowWidth;
		}
		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}
		public string ItemData
		{
			get { return _itemData; }
			set { _itemData =value;}
		}
		public override string ToString()
		{
			return _text;
		}
	}


}
