/*
 * Drives the model dialog (MainForm2) and the card dialog (EntryEditDialog) through their private
 * text boxes and handlers, then checks the stored rows through ProfileRecord and Record. Each test
 * calls TestDatabase.Install first, so it starts from a new database file. SaveModel and SaveCard
 * return ids that later steps reuse; an id of 0 makes the dialog create a row, and any other id
 * makes it edit that row. The last test unhooks MainForm_Load before showing the main window and
 * then calls L_InitInterface itself.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Xunit;

public class ModelTests
{
    /// <summary>
    /// Calls the handlers in the order a user would trigger them: load, fill both boxes, save. It
    /// returns the id the dialog holds afterwards, which is new when 0 is passed and unchanged when
    /// an existing id is passed.
    /// </summary>
    private static Int32 SaveModel(Int32 id, String name)
    {
        MainForm2 dialog = new MainForm2();
        dialog.SetModelId(id);
        TestDatabase.Click(dialog, "OnFormLoad");
        ((TextBox)TestDatabase.Field(dialog, "textBox1")).Text = name;
        ((TextBox)TestDatabase.Field(dialog, "textBox2")).Text = name + " description";
        TestDatabase.Click(dialog, "OnSaveClick");
        return dialog.GetModelId();
    }

    /// <summary>
    /// SetSelectedCode gives the model a new card belongs to; the rest follows the same load, fill
    /// and OK order as SaveModel.
    /// </summary>
    private static Int32 SaveCard(Int32 modelId, Int32 id, String change, String sampling)
    {
        EntryEditDialog dialog = new EntryEditDialog();
        dialog.SetSelectedCode(modelId);
        dialog.SetRecordId(id);
        TestDatabase.Click(dialog, "EntryEditDialog_Load");
        ((TextBox)TestDatabase.Field(dialog, "edChange")).Text = change;
        ((TextBox)TestDatabase.Field(dialog, "edSampling")).Text = sampling;
        TestDatabase.Click(dialog, "OkButton_Click");
        return dialog.GetRecordId();
    }

    [Fact]
    public void ModelDialogCreatesAndEditsAModelAndCancelSavesNothing()
    {
        TestDatabase.Install();
        Int32 id = SaveModel(0, "Sedan");
        // A new model must get a nonzero id, and saving again with that id returns the same id
        // instead of adding a row.
        Assert.NotEqual(0, id);
        Assert.Equal(id, SaveModel(id, "Coupe"));
        ProfileRecord model = new ProfileRecord(id);
        Assert.Equal("Coupe", model.GetName());
        Assert.Equal("Coupe description", model.GetDescription());

        // Closing a new dialog without saving leaves its id at 0, and the table still holds only
        // the one model saved above.
        MainForm2 dialog = new MainForm2();
        dialog.SetModelId(0);
        TestDatabase.Click(dialog, "OnCloseClick");
        Assert.Equal(0, dialog.GetModelId());
        Assert.Equal(1, new ProfileRecord().QueryAll().Tables[0].Rows.Count);
    }

    [Fact]
    public void CardDialogCreatesACardForTheModelAndEditsItsTexts()
    {
        TestDatabase.Install();
        Int32 modelId = SaveModel(0, "Sedan");
        Int32 cardId = SaveCard(modelId, 0, "change", "sampling");
        Assert.NotEqual(0, cardId);
        // Model id 999 is passed while editing, yet the assertions below still find the card's
        // first model, so an edit keeps the stored model id.
        Assert.Equal(cardId, SaveCard(999, cardId, "change 2", "sampling 2"));
        Record card = new Record(cardId);
        Assert.Equal(modelId, card.GetProfileId());
        Assert.Equal("change 2", card.GetChange());
        Assert.Equal("sampling 2", card.GetSampling());

        EntryEditDialog dialog = new EntryEditDialog();
        dialog.SetRecordId(cardId);
        TestDatabase.Click(dialog, "CancelButton_Click");
        // Cancelling clears the record id to 0, even for a card that already exists.
        Assert.Equal(0, dialog.GetRecordId());
    }

    [Fact]
    public void SelectByModelListsOnlyThatModelsCardsAndDeleteRemovesOne()
    {
        TestDatabase.Install();
        Int32 sedan = SaveModel(0, "Sedan");
        Int32 coupe = SaveModel(0, "Coupe");
        Int32 first = SaveCard(sedan, 0, "first", "");
        SaveCard(sedan, 0, "second", "");
        SaveCard(coupe, 0, "other", "");
        // Only the two Sedan cards come back, with the first one saved first. Columns are looked
        // up by their string-table names, and the id column holds an Int64, so the Int32 id is
        // widened before comparing.
        DataTable cards = new Record().SelectByModel(sedan).Tables[0];
        Assert.Equal(2, cards.Rows.Count);
        Assert.Equal("first", cards.Rows[0][StringTable.Get(-1169752302)]);
        Assert.Equal((Int64)first, cards.Rows[0][StringTable.Get(-1169752262)]);

        new Record().Delete(first);
        Assert.Equal(1, new Record().SelectByModel(sedan).Tables[0].Rows.Count);
        // Reading a deleted card gives a profile id of 0 and no error.
        Assert.Equal(0, new Record(first).GetProfileId());
    }

    [Fact]
    public void DeletingAModelDeletesItsCardsOnly()
    {
        TestDatabase.Install();
        Int32 sedan = SaveModel(0, "Sedan");
        Int32 coupe = SaveModel(0, "Coupe");
        SaveCard(sedan, 0, "first", "");
        SaveCard(coupe, 0, "other", "");
        // Deleting a model also deletes its cards, and the other model's card stays.
        new ProfileRecord().Delete(sedan);
        Assert.Equal(0, new ProfileRecord(sedan).GetId());
        Assert.Equal(0, new Record().SelectByModel(sedan).Tables[0].Rows.Count);
        Assert.Equal(1, new Record().SelectByModel(coupe).Tables[0].Rows.Count);
    }
    [Fact]
    public void MainWindowListsModelsAndTheChosenModelsCardsThenStopsAtTheHiddenSectionQuery()
    {
        TestDatabase.Install();
        SaveModel(0, "Sedan");
        Int32 coupe = SaveModel(0, "Coupe");
        Int32 first = SaveCard(coupe, 0, "first", "");
        SaveCard(coupe, 0, "second", "");
        MainForm form = new MainForm();
        // Removes the Load handler so Show runs none of the form's own loading. L_InitInterface,
        // called by reflection, is then expected to fail with a database error wrapped in
        // TargetInvocationException, after it has already filled the model and card lists.
        form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "MainForm_Load");
        form.Show();
        Exception error = Assert.Throws<System.Reflection.TargetInvocationException>(() => TestDatabase.Call(form, "L_InitInterface", coupe));
        Assert.IsAssignableFrom<DbException>(error.InnerException);
        ComboBox models = (ComboBox)TestDatabase.Field(form, "cb_MODEL");
        ComboBox cards = (ComboBox)TestDatabase.Field(form, "cb_CARD");
        Assert.Equal(2, models.Items.Count);
        // The combo items are ListItem objects that hold ids as strings, so the selected model is
        // compared by its id text.
        Assert.Equal(coupe.ToString(), ((ListItem)models.SelectedItem).GetValue());
        Assert.Equal("Coupe", ((ListItem)models.SelectedItem).GetText());
        Assert.Equal(2, cards.Items.Count);
        Assert.Equal(first.ToString(), ((ListItem)cards.Items[0]).GetValue());
        form.Close();
    }
}
