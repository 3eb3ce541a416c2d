/*
 * Exercises the Sherlock import, export and run window against sherlock_export.xml, found beside
 * the test assembly. ClsImport fills the static Test store, and each later import replaces what
 * the store holds. Test.Reset moves the step cursor back before the first step. ClsExport writes
 * the store and its saved results back to a file that a new import reads again. The run window
 * test drives ClsRunForm through OpenFile and its button handlers and reads what is shown from its
 * private labels.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Sherlock;
using Xunit;

/// <summary>
/// Part 1: a test export file imported, its results recorded and exported, and the run window.
/// </summary>
public class SherlockTests
{
    /// <summary>
    /// Tests that change the file work on a copy made by CopyOfSample, so the sample stays
    /// unchanged for the other tests.
    /// </summary>
    private static readonly String Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sherlock_export.xml");
    /// <summary>
    /// The step guid that results are saved under and looked up by.
    /// </summary>
    private static readonly Guid Step1 = new Guid("40000000-0000-0000-0000-000000001001");

    private static String CopyOfSample()
    {
        String path = Path.GetTempFileName();
        File.Copy(Sample, path, true);
        return path;
    }

    /// <summary>
    /// Reads the Text of the form's private control with the given field name.
    /// </summary>
    private static String Shown(Object form, String name)
    {
        return ((Control)TestDatabase.Field(form, name)).Text;
    }

    [Fact]
    public void ImportReadsTestsAndStepsInFileOrder()
    {
        new ClsImport().ImportFile(Sample);
        // The sample holds two tests: test 100 with three steps and test 200 with two. Test and
        // step numbers count from 1 in file order.
        Assert.Equal(2, Test.TestTotalTests());
        Assert.Equal(3, Test.StepTotalSteps("100"));
        Assert.Equal(2, Test.StepTotalSteps("200"));
        Assert.Equal(2, Test.TestTestNumber("200"));
        Assert.Equal(2, Test.StepStepNumber("200", "2002"));
        Assert.Equal("Log out", Test.TestFindById("200").TestName);
        Assert.Equal("1", Test.PlanFindById("10").ProjectId);
        Assert.Equal("Shop", Test.ProjectFindById("1").ProjectName);
        Assert.Equal("Press Back", Test.StepFindById("2002").Instruction);
        Test.Reset();
        // Before the first step, StepPrevious returns a step with an empty guid, not null.
        // StepNext then moves to 1001 and StepPrevious stays on it. Five more StepNext calls from
        // 1001 stop on 2002, the fifth and last step, so the extra call leaves the cursor there.
        Assert.Equal(Guid.Empty, Test.StepPrevious().StepGuid);
        Assert.Equal("1001", Test.StepNext().StepId);
        Assert.Equal("1001", Test.StepPrevious().StepId);
        for (int i = 0; i < 5; i++) Test.StepNext();
        Assert.Equal("2002", Test.StepCurrent().StepId);
    }

    [Fact]
    public void ExportedResultsComeBackAndALaterResultWins()
    {
        String path = CopyOfSample();
        new ClsImport().ImportFile(path);
        // The comment contains '&' and '<', so the export must escape them; the Results part is
        // parsed as XML below to show that it did.
        Test.ResultSave(new ClsResult { StepGuid = Step1, Comment = "works & <fast>", PassFail = true, Complete = true });
        Test.UserAdd(new ClsUser { Surname = "Smith", Forename = "Ann", UserId = "as1" });
        new ClsExport().DoExport(path);
        String text = File.ReadAllText(path);
        Assert.Contains("<Surname>Smith</Surname>", text);
        new System.Xml.XmlDocument().LoadXml(text.Substring(text.IndexOf("<Results>")));

        // Importing the exported file again gives the same three steps, not duplicates, and the
        // saved result with its comment text unescaped.
        new ClsImport().ImportFile(path);
        Assert.Equal(3, Test.StepTotalSteps("100"));
        ClsResult result = Test.ResultFindByStepGuid(Step1);
        Assert.True(result.PassFail && result.Complete);
        Assert.Equal("works & <fast>", result.Comment);

        // Appends a later Result for the same step that carries only a comment. The import takes
        // it over the earlier one, so Comment reads 'later' and PassFail false.
        File.WriteAllText(path, File.ReadAllText(path).Replace("</Results>",
            "<Result>\n<StepGuid>" + Step1 + "</StepGuid>\n<Comment>later</Comment>\n</Result>\n</Results>"));
        new ClsImport().ImportFile(path);
        Assert.Equal("later", Test.ResultFindByStepGuid(Step1).Comment);
        Assert.False(Test.ResultFindByStepGuid(Step1).PassFail);
        File.Delete(path);
    }

    [Fact]
    public void FileWithoutTheXmlStartLineLoadsNothing()
    {
        new ClsImport().ImportFile(Sample);
        String path = Path.GetTempFileName();
        String text = File.ReadAllText(Sample);
        // Drops the first line and imports the rest after a good import. The empty store then
        // shows that the bad file also clears what was loaded before.
        File.WriteAllText(path, text.Substring(text.IndexOf('\n') + 1));
        new ClsImport().ImportFile(path);
        Assert.Equal(0, Test.TestTotalTests());
        Test.Reset();
        Assert.Equal(Guid.Empty, Test.StepNext().StepGuid);
        File.Delete(path);
    }

    [Fact]
    public void UnWrapKeyValTakesTheValueOfATagAndOfAnEmptyTag()
    {
        // Returns the text between the first tag and its closing tag, ignoring leading spaces. An
        // empty pair and a self-closing tag both give '', and a line with no closing tag gives the
        // rest of the line.
        Assert.Equal("Log in", ClsXml.UnWrapKeyVal("         <TestName>Log in</TestName>"));
        Assert.Equal("", ClsXml.UnWrapKeyVal("   <Comment></Comment>"));
        Assert.Equal("", ClsXml.UnWrapKeyVal("   <Comment />"));
        Assert.Equal("Bob", ClsXml.UnWrapKeyVal("<Name>Bob"));
    }

    [Fact]
    public void RunWindowShowsStepsKeepsResultsAndExports()
    {
        String path = CopyOfSample();
        using (ClsRunForm form = new ClsRunForm())
        {
            // Opening the file shows the first step's comment; Next then moves to step 2 of test
            // 1, as the count label shows.
            TestDatabase.Call(form, "OpenFile", path);
            Assert.Equal("Step comment: Use a fresh browser", Shown(form, "m_lblStepComment"));
            TestDatabase.Click(form, "m_btnNext_Click");
            Assert.Equal("Project: Shop", Shown(form, "m_lblProject"));
            Assert.Equal("Plan: Release checks", Shown(form, "m_lblPlan"));
            Assert.Equal("Test: Log in", Shown(form, "m_lblTest"));
            Assert.Equal("Test 1 of 2, step 2 of 3", Shown(form, "m_lblCount"));
            Assert.Equal("Instruction: Enter the user name and password", Shown(form, "m_lblInstruction"));
            Assert.Equal("Expected result: The password is hidden", Shown(form, "m_lblExpected"));
            CheckBox pass = (CheckBox)TestDatabase.Field(form, "m_chkPass");
            TextBox comment = (TextBox)TestDatabase.Field(form, "m_txtComment");
            pass.Checked = true;
            comment.Text = "hidden";
            // Moving on clears the pass box for the new step, and moving back restores the pass
            // mark and comment kept for the earlier step.
            TestDatabase.Click(form, "m_btnNext_Click");
            Assert.False(pass.Checked);
            TestDatabase.Click(form, "m_btnPrevious_Click");
            Assert.True(pass.Checked);
            Assert.Equal("hidden", comment.Text);

            ((TextBox)TestDatabase.Field(form, "m_txtSurname")).Text = "Smith";
            // Two exports with different surnames leave the second surname in the file, and
            // reopening the file brings back the comment saved for step 2.
            TestDatabase.Click(form, "m_btnExport_Click");
            ((TextBox)TestDatabase.Field(form, "m_txtSurname")).Text = "Jones";
            TestDatabase.Click(form, "m_btnExport_Click");
            Assert.Contains("<Surname>Jones</Surname>", File.ReadAllText(path));
            TestDatabase.Call(form, "OpenFile", path);
            TestDatabase.Click(form, "m_btnNext_Click");
            Assert.Equal("hidden", comment.Text);

            // A file that is not an export file empties the count label and leaves the instruction
            // label with only its prefix.
            File.WriteAllText(path, "not an export file\n");
            TestDatabase.Call(form, "OpenFile", path);
            Assert.Equal("", Shown(form, "m_lblCount"));
            Assert.Equal("Instruction: ", Shown(form, "m_lblInstruction"));
        }
        File.Delete(path);
    }
}
