using System;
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

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
