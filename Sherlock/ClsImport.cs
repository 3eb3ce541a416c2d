/*
 * Loads an exported test file back into the static Test store, reading it line by line rather than
 * with an XML parser. ImportFile clears the store, checks the header line, then passes one shared
 * StreamReader down a chain of nested readers: ProcessProject calls ProcessPlan, which calls
 * ProcessTest, which calls ProcessStep, while ProcessResults handles a separate Results block.
 * Each reader consumes lines until its own closing tag, so when it returns the caller resumes just
 * after that tag. Because an object is added only when its closing tag is read, children reach the
 * store before their parents: steps, then their test, then the plan, then the project.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Sherlock
{
	internal class ClsImport
	{
		internal void ImportFile(string strFile)
		{
			// The store is cleared before the header is checked, so a file that fails the check
			// still leaves the store empty.
			Test.Initialise ();
			using (StreamReader oRdr = new StreamReader (strFile))
			{
				// make sure this is an export file
				if (oRdr.ReadLine() != ClsXml.XmlStart ()) 
					return;

				string strLine;

				// find a Project or Results section
				while ((strLine = oRdr.ReadLine ()) != null)
				{
					// Matching is by substring within a single line, so each opening tag must sit
					// on its own line; other lines are skipped.
					if (strLine.IndexOf (ClsXml.XmlKeyOpen ("Project")) >= 0)
						ProcessProject (oRdr);
					else if (strLine.IndexOf (ClsXml.XmlKeyOpen ("Results")) >= 0)
						ProcessResults (oRdr);
				}
			}
		}

		/// <summary>
		/// Builds one ClsResult per Result entry and hands it to Test.ResultSave at that entry's
		/// closing tag, so a later entry for the same step replaces an earlier one.
		/// </summary>
		private void ProcessResults (StreamReader oRdr)
		{
			ClsResult oRes = new ClsResult ();
			string strLine = "";
			while ((strLine = oRdr.ReadLine ()) != null)
			{
				if (strLine.IndexOf (ClsXml.XmlKeyClose ("Results")) >= 0) break; 
			
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("Result")) >= 0) oRes = new ClsResult ();
				// new Guid throws FormatException if the unwrapped text is not a valid Guid, and
				// the exception leaves ImportFile.
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("StepGuid")) >= 0) oRes.StepGuid = new Guid (ClsXml.UnWrapKeyVal (strLine));
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("Comment")) >= 0) oRes.Comment = ClsXml.UnWrapKeyVal (strLine);
				// Only the text "1" counts as true; any other value, including an empty one, gives
				// false.
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("PassFail")) >= 0) oRes.PassFail = ClsXml.UnWrapKeyVal (strLine) == "1" ? true : false;
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("Complete")) >= 0) oRes.Complete = ClsXml.UnWrapKeyVal (strLine) == "1" ? true : false;
				if (strLine.IndexOf (ClsXml.XmlKeyClose ("Result")) >= 0) Test.ResultSave (oRes);
			}
		}

		/// <summary>
		/// The checks are separate ifs, not else-ifs, so a line matching several keys sets each
		/// matching field. If the file ends before the Project closing tag, the project is never
		/// added.
		/// </summary>
		private void ProcessProject (StreamReader oRdr)
		{
			ClsProject oPrj = new ClsProject ();
			string strLine = "";
			while ((strLine = oRdr.ReadLine ()) != null)
			{
				if (strLine.IndexOf (ClsXml.XmlKeyClose ("Project")) >= 0) 
				{
					Test.ProjectAdd (oPrj);
					break;
				}

				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("ProjectId")) >= 0) oPrj.ProjectId = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("ProjectGuid")) >= 0) oPrj.ProjectGuid = new Guid (ClsXml.UnWrapKeyVal (strLine));
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("ProjectName")) >= 0) oPrj.ProjectName = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("ProjectGuid")) >= 0) oPrj.ProjectGuid = new Guid (ClsXml.UnWrapKeyVal (strLine));
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("ProjectRef")) >= 0) oPrj.ProjectRef = ClsXml.UnWrapKeyVal (strLine);
				// ProcessPlan consumes everything up to the Plan closing tag and adds the plan
				// before this project is added.
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("Plan")) >= 0) ProcessPlan (oRdr);
			}
		}
		
		private void ProcessPlan (StreamReader oRdr)
		{
			ClsPlan oPln = new ClsPlan ();
			string strLine = "";
			while ((strLine = oRdr.ReadLine ()) != null)
			{
				if (strLine.IndexOf (ClsXml.XmlKeyClose ("Plan")) >= 0) 
				{
					Test.PlanAdd (oPln);
					break;
				}

				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("ProjectId")) >= 0) oPln.ProjectId = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("PlanId")) >= 0) oPln.PlanId = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("PlanGuid")) >= 0) oPln.PlanGuid = new Guid (ClsXml.UnWrapKeyVal (strLine));
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("PlanName")) >= 0) oPln.PlanName = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("PlanRef")) >= 0) oPln.PlanRef = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("Test")) >= 0) ProcessTest (oRdr);
			}
		}
		
		private void ProcessTest (StreamReader oRdr)
		{
			ClsTest oTst = new ClsTest ();
			string strLine = "";
			while ((strLine = oRdr.ReadLine ()) != null)
			{
				if (strLine.IndexOf (ClsXml.XmlKeyClose ("Test")) >= 0) 
				{
					Test.TestAdd (oTst);
					break;
				}

				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("PlanId")) >= 0) oTst.PlanId = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("TestId")) >= 0) oTst.TestId = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("TestGuid")) >= 0) oTst.TestGuid = new Guid (ClsXml.UnWrapKeyVal (strLine));
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("TestName")) >= 0) oTst.TestName = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("TestRef")) >= 0) oTst.TestRef = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("Description")) >= 0) oTst.Description = ClsXml.UnWrapKeyVal (strLine);
				// ProcessStep returns just after the step's closing tag, so each further Step
				// entry in the same test is picked up here in turn.
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("Step")) >= 0) ProcessStep (oRdr);
			}
		}

		private void ProcessStep (StreamReader oRdr)
		{
			ClsStep oStp = new ClsStep ();
			string strLine = "";
			while ((strLine = oRdr.ReadLine ()) != null)
			{
				if (strLine.IndexOf (ClsXml.XmlKeyClose ("Step")) >= 0) 
				{
					Test.StepAdd (oStp);
					break;
				}

				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("TestId")) >= 0) oStp.TestId = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("StepId")) >= 0) oStp.StepId = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("StepGuid")) >= 0) oStp.StepGuid = new Guid (ClsXml.UnWrapKeyVal (strLine));
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("StepRef")) >= 0) oStp.StepRef = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("Instruction")) >= 0) oStp.Instruction = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("ExpectedResult")) >= 0) oStp.ExpectedResult = ClsXml.UnWrapKeyVal (strLine);
				if (strLine.IndexOf (ClsXml.XmlKeyOpen ("Comment")) >= 0) oStp.Comment = ClsXml.UnWrapKeyVal (strLine);
			}
		}
	}
}
