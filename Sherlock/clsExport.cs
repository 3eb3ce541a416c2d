using System;
using System.IO;
using System.Windows.Forms;

namespace Sherlock
{
	/// <summary>
	/// Exports the results into the results file.
	/// </summary>
	internal class ClsExport
	{
		private string InFile ;
		private string OutFile ;
		private StreamWriter oOut;
		private StreamReader oIn ;
		private int IncNo;
		internal void DoExport(string strFile)
		{
			InFile = strFile ;
			OutFile = string.Format(@"{0}.out", InFile);
			oIn = new StreamReader(InFile);
			oOut = new StreamWriter(OutFile);
			string sLine;
			for(sLine = oIn.ReadLine(); sLine != null; sLine = oIn.ReadLine())
			{
				oOut.WriteLine(sLine);
				// Lines up to and including the first one containing "</Project>" are copied.
				// Everything after it is dropped, and the exported results take its place.
				if (sLine.IndexOf("</Project>") >= 0) break;
			}
			try
			{
				Test.ExportResults(oOut);
			}
			finally
			{
				// Both streams must be closed before the delete and move, or the files stay
				// locked; a failed export closes them too.
				oOut.Close();
				oIn.Close();
			}
			oOut.Dispose();
			oIn.Dispose();
			File.Delete(InFile);
			File.Move(OutFile, InFile);
		}
	}
}
