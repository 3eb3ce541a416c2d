/*
 * Steps a tester through the tests of an imported XML file, with all test data kept in the static
 * Test class. Opening a file imports it, resets Test's step position and moves it once. Previous,
 * Next and Export each first store the on-screen result for the current step, so no edits are lost
 * when the controls are refilled. Export also records the tester's name and id and writes
 * everything back to the file that was opened. Until a file with at least one test is open, those
 * three buttons do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sherlock
{
	/// <summary>
	/// A tester's run through a test export file: shows each step, records its result and writes
	/// the results back into the file.
	/// </summary>
	internal class ClsRunForm : Form
	{
		private Label m_lblProject;
		private Label m_lblPlan;
		private Label m_lblTest;
		/// <summary>
		/// Shows the test and step counters; it is left empty when no file is open.
		/// </summary>
		private Label m_lblCount;
		private Label m_lblInstruction;
		private Label m_lblExpected;
		private Label m_lblStepComment;
		/// <summary>
		/// m_chkPass, m_chkComplete and m_txtComment show and edit the result stored for the
		/// current step.
		/// </summary>
		private CheckBox m_chkPass;
		private CheckBox m_chkComplete;
		private Label m_lblComment;
		private TextBox m_txtComment;
		/// <summary>
		/// Surname, forename and user id are read only when exporting.
		/// </summary>
		private Label m_lblSurname;
		private TextBox m_txtSurname;
		private Label m_lblForename;
		private TextBox m_txtForename;
		private Label m_lblUserId;
		private TextBox m_txtUserId;
		private Button m_btnOpen;
		private Button m_btnPrevious;
		private Button m_btnNext;
		private Button m_btnExport;

		/// <summary>
		/// The opened file; null until a file that holds tests is opened, and while it is null
		/// nothing is saved, moved or exported.
		/// </summary>
		private string m_strFile;

		internal ClsRunForm ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// Builds the layout by hand with absolute positions and hooks each of the four buttons to
		/// its handler; m_lblCount gets no text until ShowStep runs.
		/// </summary>
		private void InitializeComponent ()
		{
			this.m_lblProject = new Label ();
			this.m_lblPlan = new Label ();
			this.m_lblTest = new Label ();
			this.m_lblCount = new Label ();
			this.m_lblInstruction = new Label ();
			this.m_lblExpected = new Label ();
			this.m_lblStepComment = new Label ();
			this.m_chkPass = new CheckBox ();
			this.m_chkComplete = new CheckBox ();
			this.m_lblComment = new Label ();
			this.m_txtComment = new TextBox ();
			this.m_lblSurname = new Label ();
			this.m_txtSurname = new TextBox ();
			this.m_lblForename = new Label ();
			this.m_txtForename = new TextBox ();
			this.m_lblUserId = new Label ();
			this.m_txtUserId = new TextBox ();
			this.m_btnOpen = new Button ();
			this.m_btnPrevious = new Button ();
			this.m_btnNext = new Button ();
			this.m_btnExport = new Button ();
			this.SuspendLayout ();
			this.m_lblProject.Location = new Point (12, 12);
			this.m_lblProject.Size = new Size (456, 16);
			this.m_lblProject.Text = "Project:";
			this.m_lblPlan.Location = new Point (12, 30);
			this.m_lblPlan.Size = new Size (456, 16);
			this.m_lblPlan.Text = "Plan:";
			this.m_lblTest.Location = new Point (12, 48);
			this.m_lblTest.Size = new Size (456, 16);
			this.m_lblTest.Text = "Test:";
			this.m_lblCount.Location = new Point (12, 66);
			this.m_lblCount.Size = new Size (456, 16);
			this.m_lblInstruction.Location = new Point (12, 90);
			this.m_lblInstruction.Size = new Size (456, 48);
			this.m_lblInstruction.Text = "Instruction:";
			this.m_lblExpected.Location = new Point (12, 140);
			this.m_lblExpected.Size = new Size (456, 48);
			this.m_lblExpected.Text = "Expected result:";
			this.m_lblStepComment.Location = new Point (12, 190);
			this.m_lblStepComment.Size = new Size (456, 32);
			this.m_lblStepComment.Text = "Step comment:";
			this.m_chkPass.Location = new Point (12, 226);
			this.m_chkPass.Size = new Size (100, 20);
			this.m_chkPass.Text = "Passed";
			this.m_chkComplete.Location = new Point (120, 226);
			this.m_chkComplete.Size = new Size (100, 20);
			this.m_chkComplete.Text = "Complete";
			this.m_lblComment.Location = new Point (12, 255);
			this.m_lblComment.Size = new Size (90, 16);
			this.m_lblComment.Text = "Comment:";
			this.m_txtComment.Location = new Point (108, 252);
			this.m_txtComment.Size = new Size (360, 20);
			this.m_lblSurname.Location = new Point (12, 285);
			this.m_lblSurname.Size = new Size (90, 16);
			this.m_lblSurname.Text = "Surname:";
			this.m_txtSurname.Location = new Point (108, 282);
			this.m_txtSurname.Size = new Size (120, 20);
			this.m_lblForename.Location = new Point (240, 285);
			this.m_lblForename.Size = new Size (70, 16);
			this.m_lblForename.Text = "Forename:";
			this.m_txtForename.Location = new Point (316, 282);
			this.m_txtForename.Size = new Size (152, 20);
			this.m_lblUserId.Location = new Point (12, 311);
			this.m_lblUserId.Size = new Size (90, 16);
			this.m_lblUserId.Text = "User id:";
			this.m_txtUserId.Location = new Point (108, 308);
			this.m_txtUserId.Size = new Size (120, 20);
			this.m_btnOpen.Location = new Point (12, 342);
			this.m_btnOpen.Size = new Size (75, 23);
			this.m_btnOpen.Text = "&Open...";
			this.m_btnOpen.Click += new EventHandler (this.m_btnOpen_Click);
			this.m_btnPrevious.Location = new Point (174, 342);
			this.m_btnPrevious.Size = new Size (75, 23);
			this.m_btnPrevious.Text = "&Previous";
			this.m_btnPrevious.Click += new EventHandler (this.m_btnPrevious_Click);
			this.m_btnNext.Location = new Point (255, 342);
			this.m_btnNext.Size = new Size (75, 23);
			this.m_btnNext.Text = "&Next";
			this.m_btnNext.Click += new EventHandler (this.m_btnNext_Click);
			this.m_btnExport.Location = new Point (393, 342);
			this.m_btnExport.Size = new Size (75, 23);
			this.m_btnExport.Text = "&Export";
			this.m_btnExport.Click += new EventHandler (this.m_btnExport_Click);
			this.ClientSize = new Size (480, 377);
			this.Controls.AddRange (new Control [] {
				this.m_lblProject, this.m_lblPlan, this.m_lblTest, this.m_lblCount,
				this.m_lblInstruction, this.m_lblExpected, this.m_lblStepComment,
				this.m_chkPass, this.m_chkComplete, this.m_lblComment, this.m_txtComment,
				this.m_lblSurname, this.m_txtSurname, this.m_lblForename, this.m_txtForename,
				this.m_lblUserId, this.m_txtUserId,
				this.m_btnOpen, this.m_btnPrevious, this.m_btnNext, this.m_btnExport});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Run Test";
			this.ResumeLayout (false);
		}

		private void m_btnOpen_Click (object sender, EventArgs e)
		{
			using (OpenFileDialog oDlg = new OpenFileDialog ())
			{
				oDlg.Filter = "Export files (*.xml)|*.xml|All files (*.*)|*.*";
				// A cancelled dialog leaves the current file and step as they were.
				if (oDlg.ShowDialog (this) == DialogResult.OK) OpenFile (oDlg.FileName);
			}
		}

		private void OpenFile (string strFile)
		{
			// Cleared first, so a file that fails to load is never written to.
			m_strFile = null;
			// The import has to come before Reset and StepNext, which work on the data it has just
			// loaded into Test.
			new ClsImport ().ImportFile (strFile);
			Test.Reset ();
			Test.StepNext ();
			// A file without tests stays unopened: m_strFile remains null, and SaveResult then
			// blocks navigation and export.
			if (Test.TestTotalTests () > 0) m_strFile = strFile;
			ShowStep ();
		}

		private void ShowStep ()
		{
			// The labels need the chain from step to test to plan to project, and the saved result
			// is found by the step's Guid.
			ClsStep oStp = Test.StepCurrent ();
			ClsTest oTst = Test.TestFindById (oStp.TestId);
			ClsPlan oPln = Test.PlanFindById (oTst.PlanId);
			ClsResult oRes = Test.ResultFindByStepGuid (oStp.StepGuid);
			m_lblProject.Text = "Project: " + Test.ProjectFindById (oPln.ProjectId).ProjectName;
			m_lblPlan.Text = "Plan: " + oPln.PlanName;
			m_lblTest.Text = "Test: " + oTst.TestName;
			m_lblCount.Text = m_strFile == null ? "" : string.Format ("Test {0} of {1}, step {2} of {3}",
				Test.TestTestNumber (oStp.TestId), Test.TestTotalTests (),
				Test.StepStepNumber (oStp.TestId, oStp.StepId), Test.StepTotalSteps (oStp.TestId));
			m_lblInstruction.Text = "Instruction: " + oStp.Instruction;
			m_lblExpected.Text = "Expected result: " + oStp.ExpectedResult;
			m_lblStepComment.Text = "Step comment: " + oStp.Comment;
			// The check boxes and comment show the stored result, replacing what was shown for the
			// previous step.
			m_chkPass.Checked = oRes.PassFail;
			m_chkComplete.Checked = oRes.Complete;
			m_txtComment.Text = oRes.Comment;
		}

		private bool SaveResult ()
		{
			// Returning false is how the callers learn that no file is open, and they then skip
			// their action.
			if (m_strFile == null) return false;
			// A new result object is built from the controls each time and handed to ResultSave,
			// keyed by the current step's Guid.
			ClsResult oRes = new ClsResult ();
			oRes.StepGuid = Test.StepCurrent ().StepGuid;
			oRes.PassFail = m_chkPass.Checked;
			oRes.Complete = m_chkComplete.Checked;
			oRes.Comment = m_txtComment.Text;
			Test.ResultSave (oRes);
			return true;
		}

		private void m_btnPrevious_Click (object sender, EventArgs e)
		{
			// Saving comes before the move, since ShowStep then refills the controls from the new
			// step's stored result.
			if (!SaveResult ()) return;
			Test.StepPrevious ();
			ShowStep ();
		}

		private void m_btnNext_Click (object sender, EventArgs e)
		{
			if (!SaveResult ()) return;
			Test.StepNext ();
			ShowStep ();
		}

		private void m_btnExport_Click (object sender, EventArgs e)
		{
			// The current step is stored first so that its result is part of what DoExport writes.
			if (!SaveResult ()) return;
			ClsUser oUsr = new ClsUser ();
			oUsr.Surname = m_txtSurname.Text;
			oUsr.Forename = m_txtForename.Text;
			oUsr.UserId = m_txtUserId.Text;
			// UserAdd runs on every Export click with the text boxes as they are, empty ones
			// included.
			Test.UserAdd (oUsr);
			// Writes to the same path that was opened, not to a new file.
			new ClsExport ().DoExport (m_strFile);
		}
	}
}
