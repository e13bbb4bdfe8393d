using System;
using System.Windows.Forms;



namespace SDAP
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main()
		{
			// The splash form is the main form, so closing it ends the application.
			Application.Run(new frmSplash());
			
		}
		

	}
}
