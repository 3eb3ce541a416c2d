/*
 * Shows an about box whose texts all come from the executing assembly. The constructor builds the
 * controls first and then fills each label through one getter per attribute. Each getter asks
 * GetAssemblyAttribute for the first attribute of its type. When there is none, it falls back to
 * the assembly's simple name for the title or to an empty string for the rest. The controls sit in
 * a two-column table, with the logo spanning all six rows on the left.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

internal sealed partial class AboutForm : Form
{
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tableLayoutPanel;
    private PictureBox logoPictureBox;
    private Label labelProductName;
    private Label labelVersion;
    private Label labelCopyright;
    private Label labelCompanyName;
    private TextBox textBoxDescription;
    private Button okButton;

    //构造方法
    public AboutForm()
    {
        // Must run first: the labels assigned below are created here, so setting them earlier
        // would hit null fields.
        this.InitializeComponent();
        // Title and version text come from string-table format strings with the assembly value as
        // the only argument. The other labels take the assembly attributes unchanged.
        this.Text = String.Format(StringTable.Get(-1169753053), this.GetAssemblyTitle());
        this.labelProductName.Text = this.GetAssemblyProduct();
        this.labelVersion.Text = String.Format(StringTable.Get(-1169753063), this.GetAssemblyVersion());
        this.labelCopyright.Text = this.GetAssemblyCopyright();
        this.labelCompanyName.Text = this.GetAssemblyCompany();
        this.textBoxDescription.Text = this.GetAssemblyDescription();
    }

    //程序集特性
    private T GetAssemblyAttribute<T>() where T : Attribute
    {
        Object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(T), false);
        // Takes the first match when several exist and returns null when the assembly has none,
        // which each getter turns into its fallback.
        return attributes.Length == 0 ? null : (T)attributes[0];
    }

    private String GetAssemblyTitle()
    {
        AssemblyTitleAttribute attribute = this.GetAssemblyAttribute<AssemblyTitleAttribute>();
        return attribute == null ? Assembly.GetExecutingAssembly().GetName().Name : attribute.Title;
    }

    private String GetAssemblyVersion()
    {
        // Comes from the assembly name rather than from an attribute, so no fallback is needed;
        // the text has four parts, such as 1.0.0.0.
        return Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }

    private String GetAssemblyDescription()
    {
        AssemblyDescriptionAttribute attribute = this.GetAssemblyAttribute<AssemblyDescriptionAttribute>();
        return attribute == null ? String.Empty : attribute.Description;
    }

    private String GetAssemblyProduct()
    {
        AssemblyProductAttribute attribute = this.GetAssemblyAttribute<AssemblyProductAttribute>();
        return attribute == null ? String.Empty : attribute.Product;
    }

    private String GetAssemblyCopyright()
    {
        AssemblyCopyrightAttribute attribute = this.GetAssemblyAttribute<AssemblyCopyrightAttribute>();
        return attribute == null ? String.Empty : attribute.Copyright;
    }

    private String GetAssemblyCompany()
    {
        AssemblyCompanyAttribute attribute = this.GetAssemblyAttribute<AssemblyCompanyAttribute>();
        return attribute == null ? String.Empty : attribute.Company;
    }

    private void InitializeComponent()
    {
        this.tableLayoutPanel = new TableLayoutPanel();
        this.logoPictureBox = new PictureBox();
        this.labelProductName = new Label();
        this.labelVersion = new Label();
        this.labelCopyright = new Label();
        this.labelCompanyName = new Label();
        this.textBoxDescription = new TextBox();
        this.okButton = new Button();
        this.tableLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.logoPictureBox).BeginInit();
        this.SuspendLayout();
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.ColumnCount = 2;
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67F));
        this.tableLayoutPanel.Controls.Add(this.logoPictureBox, 0, 0);
        this.tableLayoutPanel.Controls.Add(this.labelProductName, 1, 0);
        this.tableLayoutPanel.Controls.Add(this.labelVersion, 1, 1);
        this.tableLayoutPanel.Controls.Add(this.labelCopyright, 1, 2);
        this.tableLayoutPanel.Controls.Add(this.labelCompanyName, 1, 3);
        this.tableLayoutPanel.Controls.Add(this.textBoxDescription, 1, 4);
        this.tableLayoutPanel.Controls.Add(this.okButton, 1, 5);
        this.tableLayoutPanel.Dock = DockStyle.Fill;
        this.tableLayoutPanel.Location = new Point(9, 9);
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        this.tableLayoutPanel.RowCount = 6;
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        this.tableLayoutPanel.Size = new Size(417, 265);
        this.tableLayoutPanel.TabIndex = 0;
        // 
        // logoPictureBox
        // 
        this.logoPictureBox.Dock = DockStyle.Fill;
        this.logoPictureBox.Location = new Point(3, 3);
        this.logoPictureBox.Name = "logoPictureBox";
        this.tableLayoutPanel.SetRowSpan(this.logoPictureBox, 6);
        this.logoPictureBox.Size = new Size(131, 259);
        this.logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        this.logoPictureBox.TabIndex = 12;
        this.logoPictureBox.TabStop = false;
        // 
        // labelProductName
        // 
        this.labelProductName.Dock = DockStyle.Fill;
        this.labelProductName.Location = new Point(143, 0);
        this.labelProductName.Margin = new Padding(6, 0, 3, 0);
        this.labelProductName.MaximumSize = new Size(0, 17);
        this.labelProductName.Name = "labelProductName";
        this.labelProductName.Size = new Size(271, 17);
        this.labelProductName.TabIndex = 19;
        this.labelProductName.Text = "Product Name";
        this.labelProductName.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // labelVersion
        // 
        this.labelVersion.Dock = DockStyle.Fill;
        this.labelVersion.Location = new Point(143, 26);
        this.labelVersion.Margin = new Padding(6, 0, 3, 0);
        this.labelVersion.MaximumSize = new Size(0, 17);
        this.labelVersion.Name = "labelVersion";
        this.labelVersion.Size = new Size(271, 17);
        this.labelVersion.TabIndex = 0;
        this.labelVersion.Text = "Version";
        this.labelVersion.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // labelCopyright
        // 
        this.labelCopyright.Dock = DockStyle.Fill;
        this.labelCopyright.Location = new Point(143, 52);
        this.labelCopyright.Margin = new Padding(6, 0, 3, 0);
        this.labelCopyright.MaximumSize = new Size(0, 17);
        this.labelCopyright.Name = "labelCopyright";
        this.labelCopyright.Size = new Size(271, 17);
        this.labelCopyright.TabIndex = 21;
        this.labelCopyright.Text = "Copyright";
        this.labelCopyright.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // labelCompanyName
        // 
        this.labelCompanyName.Dock = DockStyle.Fill;
        this.labelCompanyName.Location = new Point(143, 78);
        this.labelCompanyName.Margin = new Padding(6, 0, 3, 0);
        this.labelCompanyName.MaximumSize = new Size(0, 17);
        this.labelCompanyName.Name = "labelCompanyName";
        this.labelCompanyName.Size = new Size(271, 17);
        this.labelCompanyName.TabIndex = 22;
        this.labelCompanyName.Text = "Company Name";
        this.labelCompanyName.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // textBoxDescription
        // 
        this.textBoxDescription.Dock = DockStyle.Fill;
        this.textBoxDescription.Location = new Point(143, 107);
        this.textBoxDescription.Margin = new Padding(6, 3, 3, 3);
        this.textBoxDescription.Multiline = true;
        this.textBoxDescription.Name = "textBoxDescription";
        this.textBoxDescription.ReadOnly = true;
        this.textBoxDescription.ScrollBars = ScrollBars.Both;
        this.textBoxDescription.Size = new Size(271, 126);
        this.textBoxDescription.TabIndex = 23;
        this.textBoxDescription.TabStop = false;
        this.textBoxDescription.Text = "Description";
        // 
        // okButton
        // 
        this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.okButton.DialogResult = DialogResult.Cancel;
        this.okButton.Location = new Point(339, 239);
        this.okButton.Name = "okButton";
        this.okButton.Size = new Size(75, 23);
        this.okButton.TabIndex = 24;
        this.okButton.Text = "&OK";
        // 
        // AboutForm
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(435, 283);
        this.Controls.Add(this.tableLayoutPanel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutForm";
        this.Padding = new Padding(9);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.logoPictureBox).EndInit();
        this.ResumeLayout(false);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
