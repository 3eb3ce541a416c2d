/*
 * Dialog that loads one variant into four text boxes through DetailStore and writes them back on
 * Save or OK. The caller sets the variant id (0 for a new one) and the section id before showing
 * it, and reads both ids afterwards. Save and OK both run OnSaveClick; Close, Cancel and Esc run
 * OnCloseClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits one variant of a section. After closing, the section id is 0 when the dialog was closed
/// without saving, and the variant id holds the saved id.
/// </summary>
internal sealed class DetailEditForm : Form
{
    /// <summary>
    /// 0 means a new variant, so the form opens with empty boxes.
    /// </summary>
    private Int32 _variantId;
    private Int32 _sectionId;
    private IContainer components;
    private MenuStrip menuStrip;
    private ToolStripMenuItem fileMenuItem;
    private ToolStripMenuItem saveMenuItem;
    private ToolStripMenuItem closeMenuItem;
    private ToolStripMenuItem helpMenuItem;
    private GroupBox nameGroupBox;
    private TextBox nameTextBox;
    private GroupBox vehicleNoGroupBox;
    private TextBox vehicleNoTextBox;
    private GroupBox hinbanGroupBox;
    private TextBox hinbanTextBox;
    private GroupBox barcodeGroupBox;
    private TextBox barcodeTextBox;
    private Button okButton;
    private Button cancelButton;

    //构造方法
    public DetailEditForm()
    {
        this.InitializeComponent();
    }

    public Int32 GetVariantId()
    {
        return this._variantId;
    }

    public void SetVariantId(Int32 id)
    {
        this._variantId = id;
    }

    public Int32 GetSectionId()
    {
        return this._sectionId;
    }

    public void SetSectionId(Int32 id)
    {
        this._sectionId = id;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // An id with no row leaves the store at its reset values, so every box starts empty.
        DetailStore detail = new DetailStore(this._variantId);
        this.nameTextBox.Text = detail.GetName();
        this.vehicleNoTextBox.Text = detail.GetVehicleNo();
        this.hinbanTextBox.Text = detail.GetHinban();
        this.barcodeTextBox.Text = detail.GetBarcode();
        this.nameTextBox.SelectAll();
        this.nameTextBox.Focus();
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
        // The row is reloaded rather than built fresh, so the stored sort order is kept when Save
        // updates an existing row.
        DetailStore detail = new DetailStore(this._variantId);
        // A new variant takes the section id; an existing one keeps its own section.
        if (detail.GetSectionId() == 0)
        {
            detail.SetSectionId(this._sectionId);
        }
        detail.SetName(this.nameTextBox.Text);
        detail.SetVehicleNo(this.vehicleNoTextBox.Text);
        detail.SetHinban(this.hinbanTextBox.Text);
        detail.SetBarcode(this.barcodeTextBox.Text);
        this._variantId = detail.Save(this._variantId);
        // Close on a dialog shown with ShowDialog leaves DialogResult at Cancel on this path too,
        // so callers can tell a save apart only by the section id.
        this.Close();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        // Section id 0 tells the caller that there is nothing to reload.
        this._sectionId = 0;
        this.Close();
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
        Help.ShowHelp(this, IniFile.ReadString(StringTable.Get(-1169752889), StringTable.Get(-1169753030), String.Empty));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.menuStrip = new MenuStrip();
        this.fileMenuItem = new ToolStripMenuItem();
        this.saveMenuItem = new ToolStripMenuItem();
        this.closeMenuItem = new ToolStripMenuItem();
        this.helpMenuItem = new ToolStripMenuItem();
        this.nameGroupBox = new GroupBox();
        this.nameTextBox = new TextBox();
        this.vehicleNoGroupBox = new GroupBox();
        this.vehicleNoTextBox = new TextBox();
        this.hinbanGroupBox = new GroupBox();
        this.hinbanTextBox = new TextBox();
        this.barcodeGroupBox = new GroupBox();
        this.barcodeTextBox = new TextBox();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.menuStrip.SuspendLayout();
        this.nameGroupBox.SuspendLayout();
        this.vehicleNoGroupBox.SuspendLayout();
        this.hinbanGroupBox.SuspendLayout();
        this.barcodeGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // menuStrip
        // 
        this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenuItem, this.helpMenuItem });
        this.menuStrip.Location = new Point(0, 0);
        this.menuStrip.Name = "menuStrip";
        this.menuStrip.Size = new Size(290, 24);
        this.menuStrip.TabIndex = 0;
        // 
        // fileMenuItem
        // 
        this.fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.saveMenuItem, this.closeMenuItem });
        this.fileMenuItem.Name = "fileMenuItem";
        this.fileMenuItem.Size = new Size(35, 20);
        this.fileMenuItem.Text = "&File";
        // 
        // saveMenuItem
        // 
        this.saveMenuItem.Name = "saveMenuItem";
        this.saveMenuItem.Size = new Size(132, 22);
        this.saveMenuItem.Text = "&Save";
        this.saveMenuItem.Click += new EventHandler(this.OnSaveClick);
        // 
        // closeMenuItem
        // 
        this.closeMenuItem.Name = "closeMenuItem";
        this.closeMenuItem.Size = new Size(132, 22);
        this.closeMenuItem.Text = "&Close";
        this.closeMenuItem.Click += new EventHandler(this.OnCloseClick);
        // 
        // helpMenuItem
        // 
        this.helpMenuItem.Name = "helpMenuItem";
        this.helpMenuItem.Size = new Size(40, 20);
        this.helpMenuItem.Text = "&Help";
        this.helpMenuItem.Click += new EventHandler(this.OnHelpClick);
        // 
        // nameGroupBox
        // 
        this.nameGroupBox.Controls.Add(this.nameTextBox);
        this.nameGroupBox.Location = new Point(10, 27);
        this.nameGroupBox.Name = "nameGroupBox";
        this.nameGroupBox.Size = new Size(268, 41);
        this.nameGroupBox.TabIndex = 1;
        this.nameGroupBox.TabStop = false;
        this.nameGroupBox.Text = "Name";
        // 
        // nameTextBox
        // 
        this.nameTextBox.Location = new Point(6, 16);
        this.nameTextBox.Name = "nameTextBox";
        this.nameTextBox.Size = new Size(256, 20);
        this.nameTextBox.TabIndex = 0;
        // 
        // vehicleNoGroupBox
        // 
        this.vehicleNoGroupBox.Controls.Add(this.vehicleNoTextBox);
        this.vehicleNoGroupBox.Location = new Point(10, 74);
        this.vehicleNoGroupBox.Name = "vehicleNoGroupBox";
        this.vehicleNoGroupBox.Size = new Size(268, 41);
        this.vehicleNoGroupBox.TabIndex = 2;
        this.vehicleNoGroupBox.TabStop = false;
        this.vehicleNoGroupBox.Text = "Vehicle No";
        // 
        // vehicleNoTextBox
        // 
        this.vehicleNoTextBox.Location = new Point(6, 16);
        this.vehicleNoTextBox.Name = "vehicleNoTextBox";
        this.vehicleNoTextBox.Size = new Size(256, 20);
        this.vehicleNoTextBox.TabIndex = 0;
        // 
        // hinbanGroupBox
        // 
        this.hinbanGroupBox.Controls.Add(this.hinbanTextBox);
        this.hinbanGroupBox.Location = new Point(10, 121);
        this.hinbanGroupBox.Name = "hinbanGroupBox";
        this.hinbanGroupBox.Size = new Size(268, 41);
        this.hinbanGroupBox.TabIndex = 3;
        this.hinbanGroupBox.TabStop = false;
        this.hinbanGroupBox.Text = "Part Number";
        // 
        // hinbanTextBox
        // 
        this.hinbanTextBox.Location = new Point(6, 16);
        this.hinbanTextBox.Name = "hinbanTextBox";
        this.hinbanTextBox.Size = new Size(256, 20);
        this.hinbanTextBox.TabIndex = 0;
        // 
        // barcodeGroupBox
        // 
        this.barcodeGroupBox.Controls.Add(this.barcodeTextBox);
        this.barcodeGroupBox.Location = new Point(10, 168);
        this.barcodeGroupBox.Name = "barcodeGroupBox";
        this.barcodeGroupBox.Size = new Size(268, 41);
        this.barcodeGroupBox.TabIndex = 4;
        this.barcodeGroupBox.TabStop = false;
        this.barcodeGroupBox.Text = "Barcode";
        // 
        // barcodeTextBox
        // 
        this.barcodeTextBox.Location = new Point(6, 16);
        this.barcodeTextBox.Name = "barcodeTextBox";
        this.barcodeTextBox.Size = new Size(256, 20);
        this.barcodeTextBox.TabIndex = 0;
        // 
        // okButton
        // 
        this.okButton.Location = new Point(10, 215);
        this.okButton.Name = "okButton";
        this.okButton.Size = new Size(126, 23);
        this.okButton.TabIndex = 5;
        this.okButton.Text = "&OK";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler(this.OnSaveClick);
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(152, 215);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new Size(126, 23);
        this.cancelButton.TabIndex = 6;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new EventHandler(this.OnCloseClick);
        // 
        // DetailEditForm
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(290, 247);
        this.ControlBox = false;
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.barcodeGroupBox);
        this.Controls.Add(this.hinbanGroupBox);
        this.Controls.Add(this.vehicleNoGroupBox);
        this.Controls.Add(this.nameGroupBox);
        this.Controls.Add(this.menuStrip);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MainMenuStrip = this.menuStrip;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DetailEditForm";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Variant";
        this.Load += new EventHandler(this.OnFormLoad);
        this.menuStrip.ResumeLayout(false);
        this.menuStrip.PerformLayout();
        this.nameGroupBox.ResumeLayout(false);
        this.nameGroupBox.PerformLayout();
        this.vehicleNoGroupBox.ResumeLayout(false);
        this.vehicleNoGroupBox.PerformLayout();
        this.hinbanGroupBox.ResumeLayout(false);
        this.hinbanGroupBox.PerformLayout();
        this.barcodeGroupBox.ResumeLayout(false);
        this.barcodeGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
