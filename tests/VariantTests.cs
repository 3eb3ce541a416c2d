/*
 * Tests a section's variants through DetailEditForm, DetailStore and the main window's variant
 * grid. SaveVariant fills the dialog's nameTextBox and hinbanTextBox and saves. Names lists a
 * section's rows as pairs of columns 1 and 2, so each assertion shows which rows exist and the
 * second column's values. That value goes 10, 20 in save order within each section, and moving or
 * deleting changes it as the tests check.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

public class VariantTests
{
    /// <summary>
    /// Asserts that saving leaves the section id as it was set. When an existing id is edited, the
    /// stored section is kept, as the 9 passed in the first test shows.
    /// </summary>
    private static Int32 SaveVariant(Int32 sectionId, Int32 id, String name)
    {
        DetailEditForm dialog = new DetailEditForm();
        dialog.SetVariantId(id);
        dialog.SetSectionId(sectionId);
        TestDatabase.Click(dialog, "OnFormLoad");
        ((TextBox)TestDatabase.Field(dialog, "nameTextBox")).Text = name;
        ((TextBox)TestDatabase.Field(dialog, "hinbanTextBox")).Text = name + " part";
        TestDatabase.Click(dialog, "OnSaveClick");
        Assert.Equal(sectionId, dialog.GetSectionId());
        return dialog.GetVariantId();
    }

    private static String Names(Int32 sectionId)
    {
        String names = String.Empty;
        foreach (DataRow row in new DetailStore().SelectBySection(sectionId).Tables[0].Rows)
        {
            // Joins columns 1 and 2 of each row, in the order SelectBySection returns them.
            names += row[1] + "=" + row[2] + ";";
        }
        return names;
    }

    [Fact]
    public void DialogCreatesVariantsLastInTheSectionAndEditsOne()
    {
        TestDatabase.Install();
        Int32 first = SaveVariant(5, 0, "first");
        Int32 second = SaveVariant(5, 0, "second");
        SaveVariant(6, 0, "other section");
        // The section-6 variant does not count toward section 5, so section 5 holds exactly 10 and
        // 20.
        Assert.Equal("first=10;second=20;", Names(5));

        // Editing with section 9 keeps the variant in section 5 with its value 20; only its name
        // and hinban change.
        Assert.Equal(second, SaveVariant(9, second, "renamed"));
        DetailStore variant = new DetailStore(second);
        Assert.Equal(5, variant.GetSectionId());
        Assert.Equal("renamed part", variant.GetHinban());
        Assert.Equal("first=10;renamed=20;", Names(5));
        Assert.NotEqual(0, first);

        DetailEditForm dialog = new DetailEditForm();
        dialog.SetSectionId(5);
        // Closing without saving resets the section id to 0 and stores nothing.
        TestDatabase.Click(dialog, "OnCloseClick");
        Assert.Equal(0, dialog.GetSectionId());
        Assert.Equal("first=10;renamed=20;", Names(5));
    }

    [Fact]
    public void MainWindowMovesTheSecondVariantUpAndDeletesOne()
    {
        TestDatabase.Install();
        Int32 first = SaveVariant(5, 0, "first");
        Int32 second = SaveVariant(5, 0, "second");
        MainForm form = new MainForm();
        // Unhooks MainForm_Load so that showing the form skips its own loading; section 5's
        // variants are then loaded into the grid directly.
        form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "MainForm_Load");
        form.Show();
        TestDatabase.Call(form, "L_LoadVariant", 5);
        DataGridView grid = (DataGridView)TestDatabase.Field(form, "dg_VARIANT");
        grid.ClearSelection();
        grid.Rows[1].Selected = true;
        // Moving the second row up swaps the two values, and the selection follows the moved
        // variant, read by the column named in the string table.
        TestDatabase.Click(form, "btn_UpVariant_Click");
        Assert.Equal("second=10;first=20;", Names(5));
        Assert.Equal(second.ToString(), ControlHelpers.GetSelectedGridRowValue(grid, StringTable.Get(-1169752262)));

        grid.ClearSelection();
        grid.Rows[0].Selected = true;
        TestDatabase.Click(form, "btn_DownVariant_Click");
        Assert.Equal("first=10;second=20;", Names(5));
        form.Close();

        // Deleting one variant leaves the other's value at 20; nothing is renumbered.
        new DetailStore().Delete(first);
        Assert.Equal("second=20;", Names(5));
    }

    [Fact]
    public void DeleteByParentIdRemovesOnlyThatSectionsVariants()
    {
        TestDatabase.Install();
        SaveVariant(5, 0, "first");
        SaveVariant(6, 0, "other");
        // Only section 5 is cleared, and section 6 keeps its variant.
        new DetailStore().DeleteByParentId(5);
        Assert.Equal(String.Empty, Names(5));
        Assert.Equal("other=10;", Names(6));
    }
}
