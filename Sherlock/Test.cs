/*
 * Serves as one in-memory store for projects, plans, tests, steps, results and users, shared
 * through static fields by the importer and the rest of the program. Add methods store clones, and
 * find methods return the stored instance or a new blank object when nothing matches, so a lookup
 * never yields null. A cursor over Steps moves through the steps in the order they were added.
 * ExportResults writes results back in the line-per-value form that the importer reads.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

namespace Sherlock
{
	internal static class Test
	{
		private static ArrayList Projects = new ArrayList ();
		private static ArrayList Plans = new ArrayList ();
		private static ArrayList Tests = new ArrayList ();
		private static ArrayList Steps = new ArrayList ();
		private static ArrayList Results = new ArrayList ();
		private static ArrayList Users = new ArrayList ();
		
		/// <summary>
		/// Index into Steps of the current step; -1 means no step has been visited yet.
		/// </summary>
		private static int CurrentStep = -1;

		internal static void Initialise ()
		{
			// New lists are created but CurrentStep is left as it was, so an index left over from
			// earlier data remains until Reset is called.
			Projects = new ArrayList ();
			Plans = new ArrayList ();
			Tests = new ArrayList ();
			Steps = new ArrayList ();
			Results = new ArrayList ();
			Users = new ArrayList ();
		}

		internal static void Reset ()
		{
			CurrentStep = -1;
		}		
		/// <summary>
		/// Reads the last entry of Users, so at least one user must have been added first. Values
		/// are indented three spaces per level in iTabs, and booleans are written as "1" or "0" to
		/// match what ProcessResults parses.
		/// </summary>
		internal static void ExportResults (StreamWriter oOut)
		{
			int iTabs = 0;
			oOut.WriteLine (ClsXml.XmlKeyOpen ("Results"));
			iTabs++;
			oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.WrapXmlKeyVal ("UniqueGuid", Guid.NewGuid ().ToString ())));
			oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.WrapXmlKeyVal ("DateTime", DateTime.Now.ToString ("dd MMM yyyy HH:mm"))));

			// NOTE: currently only saves the current (last added) user
			ClsUser oUsr = (ClsUser) Users [Users.Count - 1];
			oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.XmlKeyOpen ("User")));
			iTabs++;
			oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.WrapXmlKeyVal ("Surname", oUsr.Surname)));
			oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.WrapXmlKeyVal ("Forename", oUsr.Forename)));
			oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.WrapXmlKeyVal ("UserId", oUsr.UserId)));
			oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.WrapXmlKeyVal ("Comment", oUsr.Comment)));
			iTabs--;
			oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.XmlKeyClose ("User")));

			// One Result is written for every step, saved or not; a step without a result gets the
			// fields of the blank ClsResult returned by the lookup.
			foreach (ClsStep oStp in Steps)
			{
				ClsResult oRes = ResultFindByStepGuid (oStp.StepGuid);
				oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.XmlKeyOpen ("Result")));
				iTabs++;
				oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.WrapXmlKeyVal ("StepGuid", oStp.StepGuid.ToString () ) ) );
				oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.WrapXmlKeyVal ("Comment", oRes.Comment) ) );
				oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.WrapXmlKeyVal ("PassFail", oRes.PassFail ? "1" : "0") ) );
				oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.WrapXmlKeyVal ("Complete", oRes.Complete ? "1" : "0") ) );
				iTabs--;
				oOut.WriteLine (string.Format ("{0}{1}", "".PadLeft (iTabs * 3), ClsXml.XmlKeyClose ("Result")));
			}
			
			iTabs--;
			oOut.WriteLine (ClsXml.XmlKeyClose ("Results"));
		}

		#region Project Handling
		internal static void ProjectAdd (ClsProject oPrj)
		{
			Projects.Add (oPrj.Clone ());
		}

		/// <summary>
		/// Returns the first match in insertion order, and it is the stored object, so changes made
		/// to it change the store.
		/// </summary>
		internal static ClsProject ProjectFindById (string ProjectId)
		{
			ClsProject oPrj = new ClsProject ();
			foreach (ClsProject oTmp in Projects)
			{
				if (oTmp.ProjectId == ProjectId)
				{
					oPrj =  oTmp;
					break;
				}
			}
			return oPrj;
		}
		#endregion

		#region Plan Handling
		internal static void PlanAdd (ClsPlan oPln)
		{
			Plans.Add (oPln.Clone ());
		}

		internal static ClsPlan PlanFindById (string PlanId)
		{
			ClsPlan oPln = new ClsPlan ();
			foreach (ClsPlan oTmp in Plans)
			{
				if (oTmp.PlanId == PlanId)
				{
					oPln =  oTmp;
					break;
				}
			}
			return oPln;
		}
		#endregion

		#region Test Handling
		internal static void TestAdd (ClsTest oTst)
		{
			Tests.Add (oTst.Clone ());
		}

		internal static ClsTest TestFindById (string TestId)
		{
			ClsTest oTst = new ClsTest ();
			foreach (ClsTest oTmp in Tests)
			{
				if (oTmp.TestId == TestId)
				{
					oTst =  oTmp;
					break;
				}
			}
			return oTst;
		}

		internal static int TestTotalTests ()
		{
			// NOTE: assumes all projects/plans are for the single test run
			return Tests.Count;
		}

		/// <summary>
		/// Gives the 1-based position in Tests: with tests A, B and C, asking for B returns 2. An
		/// id that is not found returns Tests.Count, here 3.
		/// </summary>
		internal static int TestTestNumber (string TestId)
		{
			int iStp = 0;
			foreach (ClsTest oTmp in Tests)
			{
				iStp++;
				if (oTmp.TestId == TestId)
					break;
			}
			return iStp;
		}
		#endregion

		#region Step Handling
		internal static void StepAdd (ClsStep oStp)
		{
			Steps.Add (oStp.Clone ());
		}

		internal static ClsStep StepFindById (string StepId)
		{
			ClsStep oStp = new ClsStep ();
			foreach (ClsStep oTmp in Steps)
			{
				if (oTmp.StepId == StepId)
				{
					oStp =  oTmp;
					break;
				}
			}
			return oStp;
		}

		internal static int StepTotalSteps (string TestId)
		{
			int iStp = 0;
			foreach (ClsStep oTmp in Steps)
			{
				if (oTmp.TestId == TestId)
					iStp++; 
			}
			return iStp;
		}

		/// <summary>
		/// Counts only the given test's steps up to and including the match: if test T has steps s1
		/// and s2, asking for s2 returns 2. An unknown StepId returns that test's step total.
		/// </summary>
		internal static int StepStepNumber (string TestId, string StepId)
		{
			int iStp = 0;
			foreach (ClsStep oTmp in Steps)
			{
				if (oTmp.TestId == TestId)
				{
					iStp++;
					if (oTmp.StepId == StepId) break;
				}
			}
			return iStp;
		}

		internal static ClsStep StepCurrent ()
		{
			// NOTE: should never happen even on an empty step db
			if (Steps.Count == 0 || CurrentStep < 0) return new ClsStep ();
			
			return (ClsStep) Steps [CurrentStep];
		}

		/// <summary>
		/// With three steps the cursor goes -1, 0, 1, 2 and then stays at 2. With no steps, Count -
		/// 1 is -1, so the cursor stays at -1 and a blank step is returned.
		/// </summary>
		internal static ClsStep StepNext ()
		{
			if (CurrentStep < Steps.Count - 1) CurrentStep++;

			if (Steps.Count == 0) return new ClsStep ();
			return (ClsStep) Steps [CurrentStep];
		}

		internal static ClsStep StepPrevious ()
		{
			// Stops at index 0; from -1 it stays at -1 and, like StepCurrent, gives a blank step.
			if (CurrentStep > 0) CurrentStep--;
			
			if (Steps.Count == 0 || CurrentStep < 0) return new ClsStep ();
			return (ClsStep) Steps [CurrentStep];
		}
		#endregion

		#region Result Handling
		private static void ResultAdd (ClsResult oRes)
		{
			Results.Add (oRes.Clone ());
		}

		internal static ClsResult ResultFindByStepGuid (Guid StepGuid)
		{
			ClsResult oRes = new ClsResult ();
			foreach (ClsResult oTmp in Results)
			{
				if (oTmp.StepGuid == StepGuid)
				{
					oRes =  oTmp;
					break;
				}
			}
			return oRes;
		}

		/// <summary>
		/// At most one earlier result with the same StepGuid is removed, then the new one is
		/// appended, so a re-saved result moves to the end. Since ResultAdd is private, each
		/// StepGuid keeps one entry as long as results arrive only through this method.
		/// </summary>
		internal static void ResultSave (ClsResult oRes)
		{
			// if a result for this step already exist's remove it and then save as new result
			for (int i = 0; i < Results.Count; i++)
			{
				ClsResult oTmp = (ClsResult) Results [i];
				if ( oRes.StepGuid == oTmp.StepGuid )
				{
					Results.RemoveAt (i);
					break;
				}
			}
				      
			ResultAdd (oRes);
		}
		#endregion

		#region User Handling
		internal static void UserAdd (ClsUser oUsr)
		{
			Users.Add (oUsr.Clone ());
		}

		#endregion
	}
}
