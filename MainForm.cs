/*
 * Main editing window for a four-level hierarchy: models in one combo box, the cards of the
 * selected model in a second combo box, the sections of the selected card in one grid, and the
 * variants of the selected section in a second grid. Loading cascades downward: L_InitInterface
 * fills models, then L_LoadCard, L_LoadSection and L_LoadVariant each load the next level from
 * whatever ended up selected in the level above. The chosen model and card ids are stored in an
 * INI file, so a later start can restore them. While combos are refilled, m_BoFormLoad tells the
 * selection handlers not to reload again or write to the INI file. The menu, toolbar and group-box
 * buttons each have their own handlers, but the toolbar and button handlers only forward to the
 * menu handlers. After each change, L_FormEnabled recomputes which controls can be used from the
 * current selections.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

internal sealed class MainForm : Form
{
    #region Объявление переменных
    /// <summary>
    /// Container released by Dispose; InitializeComponent never assigns it, so the null check in
    /// Dispose is what keeps disposal from failing.
    /// </summary>
    private IContainer components;
    private ToolStrip ts_Main;
    private ToolStripButton tsbt_Exit;
    private ToolStripSeparator tss_1;
    private ToolStripDropDownButton tsdd_Model;
    private ToolStripMenuItem tsbt_NewModel;
    private ToolStripMenuItem tsbt_EditModel;
    private ToolStripMenuItem tsbt_DeleteModel;
    private ToolStripSeparator tss_2;
    private ToolStripDropDownButton tsdd_Card;
    private ToolStripMenuItem tsbt_NewCard;
    private ToolStripMenuItem tsbt_EditCard;
    private ToolStripMenuItem tsbt_DeleteCard;
    private ToolStripSeparator tss_3;
    private ToolStripDropDownButton tsdd_Section;
    private ToolStripMenuItem tsbt_NewSection;
    private ToolStripMenuItem tsbt_EditSection;
    private ToolStripMenuItem tsbt_DeleteSection;
    private ToolStripSeparator tss_4;
    private ToolStripDropDownButton tsdd_Variant;
    private ToolStripMenuItem tsbt_NewVariant;
    private ToolStripMenuItem tsbt_EditVariant;
    private ToolStripMenuItem tsbt_DeleteVariant;
    private ToolStripSeparator tss_5;
    private ToolStripButton tsbt_Config;
    private ToolStripButton tsbt_Notes;
    private ToolStripSeparator tss_6;
    private ToolStripButton tsbt_Report;
    private ToolStripButton tsbt_Print;
    private ToolStripSeparator tss_7;
    private ToolStripDropDownButton tsdd_Help;
    private ToolStripMenuItem tsbt_About;
    private ToolStripSeparator tss_8;
    private ToolStripMenuItem tsbt_Help;
    private MenuStrip ms_Main;
    private ToolStripMenuItem tsmi_File;
    private ToolStripMenuItem tsmi_Config;
    private ToolStripSeparator tsms_1;
    private ToolStripMenuItem tsmi_Notes;
    private ToolStripSeparator tsms_2;
    private ToolStripMenuItem tsmi_Report;
    private ToolStripMenuItem tsmi_Print;
    private ToolStripMenuItem tsmi_RunTest;
    private ToolStripSeparator tsms_3;
    private ToolStripMenuItem tsmi_Exit;
    private ToolStripMenuItem tsmi_Model;
    private ToolStripMenuItem tsmi_NewModel;
    private ToolStripMenuItem tsmi_EditModel;
    private ToolStripMenuItem tsmi_DeleteModel;
    private ToolStripMenuItem tsmi_Card;
    private ToolStripMenuItem tsmi_NewCard;
    private ToolStripMenuItem tsmi_EditCard;
    private ToolStripMenuItem tsmi_DeleteCard;
    private ToolStripMenuItem tsmi_Section;
    private ToolStripMenuItem tsmi_NewSection;
    private ToolStripMenuItem tsmi_EditSection;
    private ToolStripMenuItem tsmi_DeleteSection;
    private ToolStripSeparator tsms_4;
    private ToolStripMenuItem tsmi_Variant;
    private ToolStripMenuItem tsmi_NewVariant;
    private ToolStripMenuItem tsmi_EditVariant;
    private ToolStripMenuItem tsmi_DeleteVariant;
    private ToolStripMenuItem tsmi_Help;
    private ToolStripMenuItem tsmi_About;
    private ToolStripSeparator tsms_5;
    private ToolStripMenuItem tsmi_HelpContents;
    private GroupBox gb_MODEL;
    private Button btn_NewModel;
    private ComboBox cb_MODEL;
    private Button btn_EditModel;
    private Button btn_DeleteModel;
    private GroupBox gb_CARD;
    private Button btn_DeleteCard;
    private Button btn_EditCard;
    private Button btn_NewCard;
    private ComboBox cb_CARD;
    private GroupBox gb_SECTION;
    private DataGridView dg_SECTION;
    private Button btn_DeleteSection;
    private Button btn_EditSection;
    private Button btn_NewSection;
    private Button btn_DownSection;
    private Button btn_UpSection;
    private GroupBox gb_VARIANT;
    private DataGridView dg_VARIANT;
    private Button btn_DownVariant;
    private Button btn_UpVariant;
    private Button btn_DeleteVariant;
    private Button btn_EditVariant;
    private Button btn_NewVariant;
    private HelpProvider helpProvider1;

    /// <summary>
    /// True only while L_InitInterface refills the combos. The SelectedIndexChanged handlers check
    /// it so they skip their reload and INI write for selections made by code.
    /// </summary>
    bool m_BoFormLoad;
    /// <summary>
    /// Application folder plus a fixed suffix, set in MainForm_Load and used to build the default
    /// database path and the help file path.
    /// </summary>
    string m_SzAppPath;
    /// <summary>
    /// Kept after MainForm_Load runs the license check; its result decides whether the form closes
    /// or goes on to load data.
    /// </summary>
    LicenseChecker m_LicenseChecker;
    string m_SzConnectionString = TestPlan.Properties.Settings.Default.KTPConnectionString;
    #endregion

    public MainForm()
    {
        // Builds and wires the controls only; no data is loaded until the Load event reaches
        // MainForm_Load.
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // Releases the component container only on the managed dispose path, never from a
        // finalizer.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every menu, toolbar and group-box control and wires their events. Layout is
    /// suspended on each container, and the grids are put in BeginInit, for the whole setup, then
    /// resumed in reverse at the end so layout is computed once. The grids are read-only, allow
    /// single full-row selection and hide their headers, so the selected row is the only way to
    /// pick an item.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        this.ts_Main = new ToolStrip();
        this.tsbt_Exit = new ToolStripButton();
        this.tss_1 = new ToolStripSeparator();
        this.tsdd_Model = new ToolStripDropDownButton();
        this.tsbt_NewModel = new ToolStripMenuItem();
        this.tsbt_EditModel = new ToolStripMenuItem();
        this.tsbt_DeleteModel = new ToolStripMenuItem();
        this.tss_2 = new ToolStripSeparator();
        this.tsdd_Card = new ToolStripDropDownButton();
        this.tsbt_NewCard = new ToolStripMenuItem();
        this.tsbt_EditCard = new ToolStripMenuItem();
        this.tsbt_DeleteCard = new ToolStripMenuItem();
        this.tss_3 = new ToolStripSeparator();
        this.tsdd_Section = new ToolStripDropDownButton();
        this.tsbt_NewSection = new ToolStripMenuItem();
        this.tsbt_EditSection = new ToolStripMenuItem();
        this.tsbt_DeleteSection = new ToolStripMenuItem();
        this.tss_4 = new ToolStripSeparator();
        this.tsdd_Variant = new ToolStripDropDownButton();
        this.tsbt_NewVariant = new ToolStripMenuItem();
        this.tsbt_EditVariant = new ToolStripMenuItem();
        this.tsbt_DeleteVariant = new ToolStripMenuItem();
        this.tss_5 = new ToolStripSeparator();
        this.tsbt_Config = new ToolStripButton();
        this.tsbt_Notes = new ToolStripButton();
        this.tss_6 = new ToolStripSeparator();
        this.tsbt_Report = new ToolStripButton();
        this.tsbt_Print = new ToolStripButton();
        this.tss_7 = new ToolStripSeparator();
        this.tsdd_Help = new ToolStripDropDownButton();
        this.tsbt_About = new ToolStripMenuItem();
        this.tss_8 = new ToolStripSeparator();
        this.tsbt_Help = new ToolStripMenuItem();
        this.ms_Main = new MenuStrip();
        this.tsmi_File = new ToolStripMenuItem();
        this.tsmi_Config = new ToolStripMenuItem();
        this.tsms_1 = new ToolStripSeparator();
        this.tsmi_Notes = new ToolStripMenuItem();
        this.tsms_2 = new ToolStripSeparator();
        this.tsmi_Report = new ToolStripMenuItem();
        this.tsmi_Print = new ToolStripMenuItem();
        this.tsmi_RunTest = new ToolStripMenuItem();
        this.tsms_3 = new ToolStripSeparator();
        this.tsmi_Exit = new ToolStripMenuItem();
        this.tsmi_Model = new ToolStripMenuItem();
        this.tsmi_NewModel = new ToolStripMenuItem();
        this.tsmi_EditModel = new ToolStripMenuItem();
        this.tsmi_DeleteModel = new ToolStripMenuItem();
        this.tsmi_Card = new ToolStripMenuItem();
        this.tsmi_NewCard = new ToolStripMenuItem();
        this.tsmi_EditCard = new ToolStripMenuItem();
        this.tsmi_DeleteCard = new ToolStripMenuItem();
        this.tsmi_Section = new ToolStripMenuItem();
        this.tsmi_NewSection = new ToolStripMenuItem();
        this.tsmi_EditSection = new ToolStripMenuItem();
        this.tsmi_DeleteSection = new ToolStripMenuItem();
        this.tsms_4 = new ToolStripSeparator();
        this.tsmi_Variant = new ToolStripMenuItem();
        this.tsmi_NewVariant = new ToolStripMenuItem();
        this.tsmi_EditVariant = new ToolStripMenuItem();
        this.tsmi_DeleteVariant = new ToolStripMenuItem();
        this.tsmi_Help = new ToolStripMenuItem();
        this.tsmi_About = new ToolStripMenuItem();
        this.tsms_5 = new ToolStripSeparator();
        this.tsmi_HelpContents = new ToolStripMenuItem();
        this.gb_MODEL = new GroupBox();
        this.btn_DeleteModel = new Button();
        this.btn_EditModel = new Button();
        this.btn_NewModel = new Button();
        this.cb_MODEL = new ComboBox();
        this.gb_CARD = new GroupBox();
        this.btn_DeleteCard = new Button();
        this.btn_EditCard = new Button();
        this.btn_NewCard = new Button();
        this.cb_CARD = new ComboBox();
        this.gb_SECTION = new GroupBox();
        this.btn_DownSection = new Button();
        this.btn_UpSection = new Button();
        this.btn_DeleteSection = new Button();
        this.btn_EditSection = new Button();
        this.btn_NewSection = new Button();
        this.dg_SECTION = new DataGridView();
        this.gb_VARIANT = new GroupBox();
        this.dg_VARIANT = new DataGridView();
        this.btn_DownVariant = new Button();
        this.btn_UpVariant = new Button();
        this.btn_DeleteVariant = new Button();
        this.btn_EditVariant = new Button();
        this.btn_NewVariant = new Button();
        this.helpProvider1 = new HelpProvider();
        this.ts_Main.SuspendLayout();
        this.ms_Main.SuspendLayout();
        this.gb_MODEL.SuspendLayout();
        this.gb_CARD.SuspendLayout();
        this.gb_SECTION.SuspendLayout();
        ((ISupportInitialize)this.dg_SECTION).BeginInit();
        this.gb_VARIANT.SuspendLayout();
        ((ISupportInitialize)this.dg_VARIANT).BeginInit();
        this.SuspendLayout();
        // 
        // ts_Main
        // 
        this.ts_Main.GripStyle = ToolStripGripStyle.Hidden;
        this.ts_Main.ImageScalingSize = new Size(32, 32);
        this.ts_Main.Items.AddRange(new ToolStripItem[] {
            this.tsbt_Exit,
            this.tss_1,
            this.tsdd_Model,
            this.tss_2,
            this.tsdd_Card,
            this.tss_3,
            this.tsdd_Section,
            this.tss_4,
            this.tsdd_Variant,
            this.tss_5,
            this.tsbt_Config,
            this.tsbt_Notes,
            this.tss_6,
            this.tsbt_Report,
            this.tsbt_Print,
            this.tss_7,
            this.tsdd_Help});
        this.ts_Main.Location = new Point(0, 24);
        this.ts_Main.Name = StringTable.Get(-1169762127);
        this.ts_Main.Size = new Size(742, 39);
        this.ts_Main.TabIndex = 0;
        this.ts_Main.Text = StringTable.Get(-1169762127);
        // 
        // tsbt_Exit
        // 
        this.tsbt_Exit.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsbt_Exit.Image = (Image)resources.GetObject(StringTable.Get(-1169762145));
        this.tsbt_Exit.ImageTransparentColor = Color.Magenta;
        this.tsbt_Exit.Name = StringTable.Get(-1169762168);
        this.tsbt_Exit.Size = new Size(36, 36);
        this.tsbt_Exit.Text = StringTable.Get(-1169762053);
        this.tsbt_Exit.Click += new EventHandler(this.tsbt_Exit_Click);
        // 
        // tss_1
        // 
        this.tss_1.Name = StringTable.Get(-1169753958);
        this.tss_1.Size = new Size(6, 39);
        // 
        // tsdd_Model
        // 
        this.tsdd_Model.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsbt_NewModel,
            this.tsbt_EditModel,
            this.tsbt_DeleteModel});
        this.tsdd_Model.Image = (Image)resources.GetObject(StringTable.Get(-1169762066));
        this.tsdd_Model.ImageTransparentColor = Color.Magenta;
        this.tsdd_Model.Name = StringTable.Get(-1169762093);
        this.tsdd_Model.Size = new Size(86, 36);
        this.tsdd_Model.Text = StringTable.Get(-1169752875);
        // 
        // tsbt_NewModel
        // 
        this.tsbt_NewModel.Image = ImageResources.GetAddImage();
        this.tsbt_NewModel.ImageScaling = ToolStripItemImageScaling.None;
        this.tsbt_NewModel.Name = StringTable.Get(-1169762246);
        this.tsbt_NewModel.Size = new Size(153, 22);
        this.tsbt_NewModel.Text = StringTable.Get(-1169762265);
        this.tsbt_NewModel.ToolTipText = StringTable.Get(-1169762265);
        this.tsbt_NewModel.Click += new EventHandler(this.tsbt_NewModel_Click);
        // 
        // tsbt_EditModel
        // 
        this.tsbt_EditModel.Image = ImageResources.GetEditImage();
        this.tsbt_EditModel.ImageScaling = ToolStripItemImageScaling.None;
        this.tsbt_EditModel.Name = StringTable.Get(-1169762283);
        this.tsbt_EditModel.Size = new Size(153, 22);
        this.tsbt_EditModel.Text = StringTable.Get(-1169762177);
        this.tsbt_EditModel.ToolTipText = StringTable.Get(-1169762177);
        this.tsbt_EditModel.Click += new EventHandler(this.tsbt_EditModel_Click);
        // 
        // tsbt_DeleteModel
        // 
        this.tsbt_DeleteModel.Image = ImageResources.GetDeleteImage();
        this.tsbt_DeleteModel.ImageScaling = ToolStripItemImageScaling.None;
        this.tsbt_DeleteModel.Name = StringTable.Get(-1169762198);
        this.tsbt_DeleteModel.Size = new Size(153, 22);
        this.tsbt_DeleteModel.Text = StringTable.Get(-1169762222);
        this.tsbt_DeleteModel.ToolTipText = StringTable.Get(-1169762222);
        this.tsbt_DeleteModel.Click += new EventHandler(this.tsbt_DeleteModel_Click);
        // 
        // tss_2
        // 
        this.tss_2.Name = StringTable.Get(-1169762369);
        this.tss_2.Size = new Size(6, 39);
        // 
        // tsdd_Card
        // 
        this.tsdd_Card.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsbt_NewCard,
            this.tsbt_EditCard,
            this.tsbt_DeleteCard});
        this.tsdd_Card.Image = (Image)resources.GetObject(StringTable.Get(-1169762395));
        this.tsdd_Card.ImageTransparentColor = Color.Magenta;
        this.tsdd_Card.Name = StringTable.Get(-1169762418);
        this.tsdd_Card.Size = new Size(72, 36);
        this.tsdd_Card.Text = StringTable.Get(-1169756906);
        // 
        // tsbt_NewCard
        // 
        this.tsbt_NewCard.Image = ImageResources.GetAddImage();
        this.tsbt_NewCard.ImageScaling = ToolStripItemImageScaling.None;
        this.tsbt_NewCard.Name = StringTable.Get(-1169762431);
        this.tsbt_NewCard.Size = new Size(139, 22);
        this.tsbt_NewCard.Text = StringTable.Get(-1169762321);
        this.tsbt_NewCard.Click += new EventHandler(this.tsbt_NewCard_Click);
        // 
        // tsbt_EditCard
        // 
        this.tsbt_EditCard.Image = ImageResources.GetEditImage();
        this.tsbt_EditCard.ImageScaling = ToolStripItemImageScaling.None;
        this.tsbt_EditCard.Name = StringTable.Get(-1169762338);
        this.tsbt_EditCard.Size = new Size(139, 22);
        this.tsbt_EditCard.Text = StringTable.Get(-1169762355);
        this.tsbt_EditCard.Click += new EventHandler(this.tsbt_EditCard_Click);
        // 
        // tsbt_DeleteCard
        // 
        this.tsbt_DeleteCard.Image = ImageResources.GetDeleteImage();
        this.tsbt_DeleteCard.ImageScaling = ToolStripItemImageScaling.None;
        this.tsbt_DeleteCard.Name = StringTable.Get(-1169762499);
        this.tsbt_DeleteCard.Size = new Size(139, 22);
        this.tsbt_DeleteCard.Text = StringTable.Get(-1169762522);
        this.tsbt_DeleteCard.Click += new EventHandler(this.tsbt_DeleteCard_Click);
        // 
        // tss_3
        // 
        this.tss_3.Name = StringTable.Get(-1169762540);
        this.tss_3.Size = new Size(6, 39);
        // 
        // tsdd_Section
        // 
        this.tsdd_Section.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsbt_NewSection,
            this.tsbt_EditSection,
            this.tsbt_DeleteSection});
        this.tsdd_Section.Image = (Image)resources.GetObject(StringTable.Get(-1169762438));
        this.tsdd_Section.ImageTransparentColor = Color.Magenta;
        this.tsdd_Section.Name = StringTable.Get(-1169762457);
        this.tsdd_Section.Size = new Size(73, 36);
        this.tsdd_Section.Text = StringTable.Get(-1169756770);
        // 
        // tsbt_NewSection
        // 
        this.tsbt_NewSection.Image = ImageResources.GetAddImage();
        this.tsbt_NewSection.ImageScaling = ToolStripItemImageScaling.None;
        this.tsbt_NewSection.Name = StringTable.Get(-1169762474);
        this.tsbt_NewSection.Size = new Size(138, 22);
        this.tsbt_NewSection.Text = StringTable.Get(-1169762492);
        this.tsbt_NewSection.Click += new EventHandler(this.tsbt_NewSection_Click);
        // 
        // tsbt_EditSection
        // 
        this.tsbt_EditSection.Image = ImageResources.GetEditImage();
        this.tsbt_EditSection.ImageScaling = ToolStripItemImageScaling.None;
        this.tsbt_EditSection.Name = StringTable.Get(-1169762633);
        this.tsbt_EditSection.Size = new Size(138, 22);
        this.tsbt_EditSection.Text = StringTable.Get(-1169762654);
        this.tsbt_EditSection.Click += new EventHandler(this.tsbt_EditSection_Click);
        // 
        // tsbt_DeleteSection
        // 
        this.tsbt_DeleteSection.Image = ImageResources.GetDeleteImage();
        this.tsbt_DeleteSection.ImageScaling = ToolStripItemImageScaling.None;
        this.tsbt_DeleteSection.Name = StringTable.Get(-1169762670);
        this.tsbt_DeleteSection.Size = new Size(138, 22);
        this.tsbt_DeleteSection.Text = StringTable.Get(-1169762561);
        this.tsbt_DeleteSection.Click += new EventHandler(this.tsbt_DeleteSection_Click);
        // 
        // tss_4
        // 
        this.tss_4.Name = StringTable.Get(-1169762579);
        this.tss_4.Size = new Size(6, 39);
        // 
        // tsdd_Variant
        // 
        this.tsdd_Variant.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsbt_NewVariant,
            this.tsbt_EditVariant,
            this.tsbt_DeleteVariant});
        this.tsdd_Variant.Image = (Image)resources.GetObject(StringTable.Get(-1169762605));
        this.tsdd_Variant.ImageTransparentColor = Color.Magenta;
        this.tsdd_Variant.Name = StringTable.Get(-1169762756);
        this.tsdd_Variant.Size = new Size(74, 36);
        this.tsdd_Variant.Text = StringTable.Get(-1169754764);
        // 
        // tsbt_NewVariant
        // 
        this.tsbt_NewVariant.Image = ImageResources.GetAddImage();
        this.tsbt_NewVariant.ImageScaling = ToolStripItemImageScaling.None;
        this.tsbt_NewVariant.Name = StringTable.Get(-1169762769);
        this.tsbt_NewVariant.Size = new Size(140, 22);
        this.tsbt_NewVariant.Text = StringTable.Get(-1169762787);
        this.tsbt_NewVariant.Click += new EventHandler(this.tsbt_NewVariant_Click);
        // 
        // tsbt_EditVariant
        // 
        this.tsbt_EditVariant.Image = ImageResources.GetEditImage();
        this.tsbt_EditVariant.ImageScaling = ToolStripItemImageScaling.None;
        this.tsbt_EditVariant.Name = StringTable.Get(-1169762804);
        this.tsbt_EditVariant.Size = new Size(140, 22);
        this.tsbt_EditVariant.Text = StringTable.Get(-1169762693);
        this.tsbt_EditVariant.Click += new EventHandler(this.tsbt_EditVariant_Click);
        // 
        // tsbt_DeleteVariant
        // 
        this.tsbt_DeleteVariant.Image = ImageResources.GetDeleteImage();
        this.tsbt_DeleteVariant.ImageScaling = ToolStripItemImageScaling.None;
        this.tsbt_DeleteVariant.Name = StringTable.Get(-1169762709);
        this.tsbt_DeleteVariant.Size = new Size(140, 22);
        this.tsbt_DeleteVariant.Text = StringTable.Get(-1169762732);
        this.tsbt_DeleteVariant.Click += new EventHandler(this.tsbt_DeleteVariant_Click);
        // 
        // tss_5
        // 
        this.tss_5.Name = StringTable.Get(-1169762750);
        this.tss_5.Size = new Size(6, 39);
        // 
        // tsbt_Config
        // 
        this.tsbt_Config.Image = (Image)resources.GetObject(StringTable.Get(-1169762904));
        this.tsbt_Config.ImageTransparentColor = Color.Magenta;
        this.tsbt_Config.Name = StringTable.Get(-1169762925);
        this.tsbt_Config.Size = new Size(75, 36);
        this.tsbt_Config.Text = StringTable.Get(-1169759985);
        this.tsbt_Config.Click += new EventHandler(this.tsbt_Config_Click);
        // 
        // tsbt_Notes
        // 
        this.tsbt_Notes.Image = (Image)resources.GetObject(StringTable.Get(-1169762944));
        this.tsbt_Notes.ImageTransparentColor = Color.Magenta;
        this.tsbt_Notes.Name = StringTable.Get(-1169762837);
        this.tsbt_Notes.Size = new Size(75, 36);
        this.tsbt_Notes.Text = StringTable.Get(-1169754958);
        this.tsbt_Notes.Click += new EventHandler(this.tsbt_Notes_Click);
        // 
        // tss_6
        // 
        this.tss_6.Name = StringTable.Get(-1169762856);
        this.tss_6.Size = new Size(6, 39);
        // 
        // tsbt_Report
        // 
        this.tsbt_Report.Image = (Image)resources.GetObject(StringTable.Get(-1169763010));
        this.tsbt_Report.ImageTransparentColor = Color.Magenta;
        this.tsbt_Report.Name = StringTable.Get(-1169763032);
        this.tsbt_Report.Size = new Size(65, 36);
        this.tsbt_Report.Text = StringTable.Get(-1169754331);
        this.tsbt_Report.Click += new EventHandler(this.tsbt_Report_Click);
        // 
        // tsbt_Print
        // 
        this.tsbt_Print.Image = (Image)resources.GetObject(StringTable.Get(-1169763048));
        this.tsbt_Print.ImageTransparentColor = Color.Magenta;
        this.tsbt_Print.Name = StringTable.Get(-1169763069);
        this.tsbt_Print.Size = new Size(76, 36);
        this.tsbt_Print.Text = StringTable.Get(-1169754074);
        this.tsbt_Print.Click += new EventHandler(this.tsbt_Print_Click);
        // 
        // tss_7
        // 
        this.tss_7.Name = StringTable.Get(-1169762960);
        this.tss_7.Size = new Size(6, 39);
        // 
        // tsdd_Help
        // 
        this.tsdd_Help.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.tsdd_Help.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsbt_About,
            this.tss_8,
            this.tsbt_Help});
        this.tsdd_Help.Image = (Image)resources.GetObject(StringTable.Get(-1169762985));
        this.tsdd_Help.ImageTransparentColor = Color.Magenta;
        this.tsdd_Help.Name = StringTable.Get(-1169763008);
        this.tsdd_Help.Size = new Size(45, 36);
        this.tsdd_Help.Text = StringTable.Get(-1169752889);
        // 
        // tsbt_About
        // 
        this.tsbt_About.Name = StringTable.Get(-1169763149);
        this.tsbt_About.Size = new Size(152, 22);
        this.tsbt_About.Text = StringTable.Get(-1169763169);
        this.tsbt_About.Click += new EventHandler(this.tsbt_About_Click);
        // 
        // tss_8
        // 
        this.tss_8.Name = StringTable.Get(-1169763181);
        this.tss_8.Size = new Size(149, 6);
        // 
        // tsbt_Help
        // 
        this.tsbt_Help.Name = StringTable.Get(-1169763079);
        this.tsbt_Help.Size = new Size(152, 22);
        this.tsbt_Help.Text = StringTable.Get(-1169763101);
        this.tsbt_Help.Click += new EventHandler(this.tsbt_Help_Click);
        // 
        // ms_Main
        // 
        this.ms_Main.Items.AddRange(new ToolStripItem[] {
            this.tsmi_File,
            this.tsmi_Model,
            this.tsmi_Card,
            this.tsmi_Section,
            this.tsmi_Help});
        this.ms_Main.Location = new Point(0, 0);
        this.ms_Main.Name = StringTable.Get(-1169763122);
        this.ms_Main.Size = new Size(742, 24);
        this.ms_Main.TabIndex = 1;
        this.ms_Main.Text = StringTable.Get(-1169752665);
        // 
        // tsmi_File
        // 
        this.tsmi_File.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmi_Config,
            this.tsms_1,
            this.tsmi_Notes,
            this.tsms_2,
            this.tsmi_Report,
            this.tsmi_Print,
            this.tsmi_RunTest,
            this.tsms_3,
            this.tsmi_Exit});
        this.tsmi_File.Name = StringTable.Get(-1169763270);
        this.tsmi_File.Size = new Size(35, 20);
        this.tsmi_File.Text = StringTable.Get(-1169752698);
        // 
        // tsmi_Config
        // 
        this.tsmi_Config.Image = (Image)resources.GetObject(StringTable.Get(-1169763298));
        this.tsmi_Config.Name = StringTable.Get(-1169759627);
        this.tsmi_Config.Size = new Size(156, 22);
        this.tsmi_Config.Text = StringTable.Get(-1169763324);
        this.tsmi_Config.Click += new EventHandler(this.tsmi_Config_Click);
        // 
        // tsms_1
        // 
        this.tsms_1.Name = StringTable.Get(-1169763215);
        this.tsms_1.Size = new Size(153, 6);
        // 
        // tsmi_Notes
        // 
        this.tsmi_Notes.Image = (Image)resources.GetObject(StringTable.Get(-1169763244));
        this.tsmi_Notes.Name = StringTable.Get(-1169763399);
        this.tsmi_Notes.Size = new Size(156, 22);
        this.tsmi_Notes.Text = StringTable.Get(-1169763424);
        this.tsmi_Notes.Click += new EventHandler(this.tsmi_Notes_Click);
        // 
        // tsms_2
        // 
        this.tsms_2.Name = StringTable.Get(-1169763446);
        this.tsms_2.Size = new Size(153, 6);
        // 
        // tsmi_Report
        // 
        this.tsmi_Report.Image = ImageResources.GetReportImage();
        this.tsmi_Report.Name = StringTable.Get(-1169763343);
        this.tsmi_Report.Size = new Size(156, 22);
        this.tsmi_Report.Text = StringTable.Get(-1169754331);
        this.tsmi_Report.Click += new EventHandler(this.tsmi_Report_Click);
        // 
        // tsmi_Print
        // 
        this.tsmi_Print.Image = (Image)resources.GetObject(StringTable.Get(-1169763364));
        this.tsmi_Print.Name = StringTable.Get(-1169763390);
        this.tsmi_Print.Size = new Size(156, 22);
        this.tsmi_Print.Text = StringTable.Get(-1169763538);
        this.tsmi_Print.Click += new EventHandler(this.tsmi_Print_Click);
        // 
        // tsmi_RunTest
        // 
        this.tsmi_RunTest.Name = "tsmi_RunTest";
        this.tsmi_RunTest.Size = new Size(156, 22);
        this.tsmi_RunTest.Text = "&Run Test...";
        this.tsmi_RunTest.Click += new EventHandler(this.tsmi_RunTest_Click);
        // 
        // tsms_3
        // 
        this.tsms_3.Name = StringTable.Get(-1169763552);
        this.tsms_3.Size = new Size(153, 6);
        // 
        // tsmi_Exit
        // 
        this.tsmi_Exit.Image = ImageResources.GetExitImage();
        this.tsmi_Exit.Name = StringTable.Get(-1169763577);
        this.tsmi_Exit.Size = new Size(156, 22);
        this.tsmi_Exit.Text = StringTable.Get(-1169763467);
        this.tsmi_Exit.Click += new EventHandler(this.tsmi_Exit_Click);
        // 
        // tsmi_Model
        // 
        this.tsmi_Model.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmi_NewModel,
            this.tsmi_EditModel,
            this.tsmi_DeleteModel});
        this.tsmi_Model.Name = StringTable.Get(-1169763479);
        this.tsmi_Model.Size = new Size(53, 20);
        this.tsmi_Model.Text = StringTable.Get(-1169763512);
        // 
        // tsmi_NewModel
        // 
        this.tsmi_NewModel.Image = ImageResources.GetAddImage();
        this.tsmi_NewModel.Name = StringTable.Get(-1169763653);
        this.tsmi_NewModel.Size = new Size(153, 22);
        this.tsmi_NewModel.Text = StringTable.Get(-1169762265);
        this.tsmi_NewModel.Click += new EventHandler(this.tsmi_NewModel_Click);
        // 
        // tsmi_EditModel
        // 
        this.tsmi_EditModel.Image = ImageResources.GetEditImage();
        this.tsmi_EditModel.Name = StringTable.Get(-1169763673);
        this.tsmi_EditModel.Size = new Size(153, 22);
        this.tsmi_EditModel.Text = StringTable.Get(-1169762177);
        this.tsmi_EditModel.Click += new EventHandler(this.tsmi_EditModel_Click);
        // 
        // tsmi_DeleteModel
        // 
        this.tsmi_DeleteModel.Image = ImageResources.GetDeleteImage();
        this.tsmi_DeleteModel.Name = StringTable.Get(-1169763696);
        this.tsmi_DeleteModel.Size = new Size(153, 22);
        this.tsmi_DeleteModel.Text = StringTable.Get(-1169762222);
        this.tsmi_DeleteModel.Click += new EventHandler(this.tsmi_DeleteModel_Click);
        // 
        // tsmi_Card
        // 
        this.tsmi_Card.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmi_NewCard,
            this.tsmi_EditCard,
            this.tsmi_DeleteCard});
        this.tsmi_Card.Name = StringTable.Get(-1169763589);
        this.tsmi_Card.Size = new Size(39, 20);
        this.tsmi_Card.Text = StringTable.Get(-1169763603);
        // 
        // tsmi_NewCard
        // 
        this.tsmi_NewCard.Image = ImageResources.GetAddImage();
        this.tsmi_NewCard.ImageScaling = ToolStripItemImageScaling.None;
        this.tsmi_NewCard.Name = StringTable.Get(-1169763615);
        this.tsmi_NewCard.Size = new Size(139, 22);
        this.tsmi_NewCard.Text = StringTable.Get(-1169762321);
        this.tsmi_NewCard.Click += new EventHandler(this.tsmi_NewCard_Click);
        // 
        // tsmi_EditCard
        // 
        this.tsmi_EditCard.Image = ImageResources.GetEditImage();
        this.tsmi_EditCard.ImageScaling = ToolStripItemImageScaling.None;
        this.tsmi_EditCard.Name = StringTable.Get(-1169763634);
        this.tsmi_EditCard.Size = new Size(139, 22);
        this.tsmi_EditCard.Text = StringTable.Get(-1169762355);
        this.tsmi_EditCard.Click += new EventHandler(this.tsmi_EditCard_Click);
        // 
        // tsmi_DeleteCard
        // 
        this.tsmi_DeleteCard.Image = ImageResources.GetDeleteImage();
        this.tsmi_DeleteCard.ImageScaling = ToolStripItemImageScaling.None;
        this.tsmi_DeleteCard.Name = StringTable.Get(-1169763780);
        this.tsmi_DeleteCard.Size = new Size(139, 22);
        this.tsmi_DeleteCard.Text = StringTable.Get(-1169762522);
        this.tsmi_DeleteCard.Click += new EventHandler(this.tsmi_DeleteCard_Click);
        // 
        // tsmi_Section
        // 
        this.tsmi_Section.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmi_NewSection,
            this.tsmi_EditSection,
            this.tsmi_DeleteSection,
            this.tsms_4,
            this.tsmi_Variant});
        this.tsmi_Section.Name = StringTable.Get(-1169763800);
        this.tsmi_Section.Size = new Size(40, 20);
        this.tsmi_Section.Text = StringTable.Get(-1169763828);
        // 
        // tsmi_NewSection
        // 
        this.tsmi_NewSection.Image = ImageResources.GetAddImage();
        this.tsmi_NewSection.ImageScaling = ToolStripItemImageScaling.None;
        this.tsmi_NewSection.Name = StringTable.Get(-1169763840);
        this.tsmi_NewSection.Size = new Size(138, 22);
        this.tsmi_NewSection.Text = StringTable.Get(-1169762492);
        this.tsmi_NewSection.Click += new EventHandler(this.tsmi_NewSection_Click);
        // 
        // tsmi_EditSection
        // 
        this.tsmi_EditSection.Image = ImageResources.GetEditImage();
        this.tsmi_EditSection.ImageScaling = ToolStripItemImageScaling.None;
        this.tsmi_EditSection.Name = StringTable.Get(-1169763727);
        this.tsmi_EditSection.Size = new Size(138, 22);
        this.tsmi_EditSection.Text = StringTable.Get(-1169762654);
        this.tsmi_EditSection.Click += new EventHandler(this.tsmi_EditSection_Click);
        // 
        // tsmi_DeleteSection
        // 
        this.tsmi_DeleteSection.Image = ImageResources.GetDeleteImage();
        this.tsmi_DeleteSection.ImageScaling = ToolStripItemImageScaling.None;
        this.tsmi_DeleteSection.Name = StringTable.Get(-1169763745);
        this.tsmi_DeleteSection.Size = new Size(138, 22);
        this.tsmi_DeleteSection.Text = StringTable.Get(-1169762561);
        this.tsmi_DeleteSection.Click += new EventHandler(this.tsmi_DeleteSection_Click);
        // 
        // tsms_4
        // 
        this.tsms_4.Name = StringTable.Get(-1169763765);
        this.tsms_4.Size = new Size(135, 6);
        // 
        // tsmi_Variant
        // 
        this.tsmi_Variant.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmi_NewVariant,
            this.tsmi_EditVariant,
            this.tsmi_DeleteVariant});
        this.tsmi_Variant.Name = StringTable.Get(-1169763919);
        this.tsmi_Variant.Size = new Size(138, 22);
        this.tsmi_Variant.Text = StringTable.Get(-1169763940);
        // 
        // tsmi_NewVariant
        // 
        this.tsmi_NewVariant.Image = ImageResources.GetAddImage();
        this.tsmi_NewVariant.ImageScaling = ToolStripItemImageScaling.None;
        this.tsmi_NewVariant.Name = StringTable.Get(-1169763952);
        this.tsmi_NewVariant.Size = new Size(140, 22);
        this.tsmi_NewVariant.Text = StringTable.Get(-1169762787);
        this.tsmi_NewVariant.Click += new EventHandler(this.tsmi_NewVariant_Click);
        // 
        // tsmi_EditVariant
        // 
        this.tsmi_EditVariant.Image = ImageResources.GetEditImage();
        this.tsmi_EditVariant.ImageScaling = ToolStripItemImageScaling.None;
        this.tsmi_EditVariant.Name = StringTable.Get(-1169763843);
        this.tsmi_EditVariant.Size = new Size(140, 22);
        this.tsmi_EditVariant.Text = StringTable.Get(-1169762693);
        this.tsmi_EditVariant.Click += new EventHandler(this.tsmi_EditVariant_Click);
        // 
        // tsmi_DeleteVariant
        // 
        this.tsmi_DeleteVariant.Image = ImageResources.GetDeleteImage();
        this.tsmi_DeleteVariant.ImageScaling = ToolStripItemImageScaling.None;
        this.tsmi_DeleteVariant.Name = StringTable.Get(-1169763865);
        this.tsmi_DeleteVariant.Size = new Size(140, 22);
        this.tsmi_DeleteVariant.Text = StringTable.Get(-1169762732);
        this.tsmi_DeleteVariant.Click += new EventHandler(this.tsmi_DeleteVariant_Click);
        // 
        // tsmi_Help
        // 
        this.tsmi_Help.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmi_About,
            this.tsms_5,
            this.tsmi_HelpContents});
        this.tsmi_Help.Name = StringTable.Get(-1169752782);
        this.tsmi_Help.Size = new Size(40, 20);
        this.tsmi_Help.Text = StringTable.Get(-1169752796);
        // 
        // tsmi_About
        // 
        this.tsmi_About.Name = StringTable.Get(-1169763889);
        this.tsmi_About.Size = new Size(145, 22);
        this.tsmi_About.Text = StringTable.Get(-1169763169);
        this.tsmi_About.Click += new EventHandler(this.tsmi_About_Click);
        // 
        // tsms_5
        // 
        this.tsms_5.Name = StringTable.Get(-1169764038);
        this.tsms_5.Size = new Size(142, 6);
        // 
        // tsmi_HelpContents
        // 
        this.tsmi_HelpContents.Name = StringTable.Get(-1169764064);
        this.tsmi_HelpContents.Size = new Size(145, 22);
        this.tsmi_HelpContents.Text = StringTable.Get(-1169763101);
        this.tsmi_HelpContents.Click += new EventHandler(this.tsmi_HelpContents_Click);
        // 
        // gb_MODEL
        // 
        this.gb_MODEL.Controls.Add(this.btn_DeleteModel);
        this.gb_MODEL.Controls.Add(this.btn_EditModel);
        this.gb_MODEL.Controls.Add(this.btn_NewModel);
        this.gb_MODEL.Controls.Add(this.cb_MODEL);
        this.gb_MODEL.Location = new Point(13, 74);
        this.gb_MODEL.Name = StringTable.Get(-1169752808);
        this.gb_MODEL.Size = new Size(332, 42);
        this.gb_MODEL.TabIndex = 2;
        this.gb_MODEL.TabStop = false;
        this.gb_MODEL.Text = StringTable.Get(-1169752875);
        // 
        // btn_DeleteModel
        // 
        this.btn_DeleteModel.Image = ImageResources.GetDeleteImage();
        this.btn_DeleteModel.Location = new Point(305, 15);
        this.btn_DeleteModel.Name = StringTable.Get(-1169764083);
        this.btn_DeleteModel.Size = new Size(21, 21);
        this.btn_DeleteModel.TabIndex = 3;
        this.btn_DeleteModel.UseVisualStyleBackColor = true;
        this.btn_DeleteModel.Click += new EventHandler(this.btn_DeleteModel_Click);
        // 
        // btn_EditModel
        // 
        this.btn_EditModel.Image = ImageResources.GetEditImage();
        this.btn_EditModel.Location = new Point(278, 15);
        this.btn_EditModel.Name = StringTable.Get(-1169763980);
        this.btn_EditModel.Size = new Size(21, 21);
        this.btn_EditModel.TabIndex = 2;
        this.btn_EditModel.UseVisualStyleBackColor = true;
        this.btn_EditModel.Click += new EventHandler(this.btn_EditModel_Click);
        // 
        // btn_NewModel
        // 
        this.btn_NewModel.Image = ImageResources.GetAddImage();
        this.btn_NewModel.Location = new Point(251, 16);
        this.btn_NewModel.Name = StringTable.Get(-1169763999);
        this.btn_NewModel.Size = new Size(21, 21);
        this.btn_NewModel.TabIndex = 1;
        this.btn_NewModel.UseVisualStyleBackColor = true;
        this.btn_NewModel.Click += new EventHandler(this.btn_NewModel_Click);
        // 
        // cb_MODEL
        // 
        this.cb_MODEL.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cb_MODEL.FormattingEnabled = true;
        this.cb_MODEL.Location = new Point(6, 16);
        this.cb_MODEL.Name = StringTable.Get(-1169757243);
        this.cb_MODEL.Size = new Size(239, 21);
        this.cb_MODEL.TabIndex = 0;
        this.cb_MODEL.SelectedIndexChanged += new EventHandler(this.cb_MODEL_SelectedIndexChanged);
        // 
        // gb_CARD
        // 
        this.gb_CARD.Controls.Add(this.btn_DeleteCard);
        this.gb_CARD.Controls.Add(this.btn_EditCard);
        this.gb_CARD.Controls.Add(this.btn_NewCard);
        this.gb_CARD.Controls.Add(this.cb_CARD);
        this.gb_CARD.Location = new Point(13, 122);
        this.gb_CARD.Name = StringTable.Get(-1169756668);
        this.gb_CARD.Size = new Size(332, 42);
        this.gb_CARD.TabIndex = 3;
        this.gb_CARD.TabStop = false;
        this.gb_CARD.Text = StringTable.Get(-1169757390);
        // 
        // btn_DeleteCard
        // 
        this.btn_DeleteCard.Image = ImageResources.GetDeleteImage();
        this.btn_DeleteCard.Location = new Point(305, 15);
        this.btn_DeleteCard.Name = StringTable.Get(-1169764019);
        this.btn_DeleteCard.Size = new Size(21, 21);
        this.btn_DeleteCard.TabIndex = 3;
        this.btn_DeleteCard.UseVisualStyleBackColor = true;
        this.btn_DeleteCard.Click += new EventHandler(this.btn_DeleteCard_Click);
        // 
        // btn_EditCard
        // 
        this.btn_EditCard.Image = ImageResources.GetEditImage();
        this.btn_EditCard.Location = new Point(278, 15);
        this.btn_EditCard.Name = StringTable.Get(-1169764167);
        this.btn_EditCard.Size = new Size(21, 21);
        this.btn_EditCard.TabIndex = 2;
        this.btn_EditCard.UseVisualStyleBackColor = true;
        this.btn_EditCard.Click += new EventHandler(this.btn_EditCard_Click);
        // 
        // btn_NewCard
        // 
        this.btn_NewCard.Image = ImageResources.GetAddImage();
        this.btn_NewCard.Location = new Point(251, 16);
        this.btn_NewCard.Name = StringTable.Get(-1169764185);
        this.btn_NewCard.Size = new Size(21, 21);
        this.btn_NewCard.TabIndex = 1;
        this.btn_NewCard.UseVisualStyleBackColor = true;
        this.btn_NewCard.Click += new EventHandler(this.btn_NewCard_Click);
        // 
        // cb_CARD
        // 
        this.cb_CARD.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cb_CARD.FormattingEnabled = true;
        this.cb_CARD.Location = new Point(6, 16);
        this.cb_CARD.Name = StringTable.Get(-1169757406);
        this.cb_CARD.Size = new Size(239, 21);
        this.cb_CARD.TabIndex = 0;
        this.cb_CARD.SelectedIndexChanged += new EventHandler(this.cb_CARD_SelectedIndexChanged);
        // 
        // gb_SECTION
        // 
        this.gb_SECTION.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.gb_SECTION.Controls.Add(this.btn_DownSection);
        this.gb_SECTION.Controls.Add(this.btn_UpSection);
        this.gb_SECTION.Controls.Add(this.btn_DeleteSection);
        this.gb_SECTION.Controls.Add(this.btn_EditSection);
        this.gb_SECTION.Controls.Add(this.btn_NewSection);
        this.gb_SECTION.Controls.Add(this.dg_SECTION);
        this.gb_SECTION.Location = new Point(13, 170);
        this.gb_SECTION.Name = StringTable.Get(-1169764204);
        this.gb_SECTION.Size = new Size(332, 257);
        this.gb_SECTION.TabIndex = 4;
        this.gb_SECTION.TabStop = false;
        this.gb_SECTION.Text = StringTable.Get(-1169756770);
        // 
        // btn_DownSection
        // 
        this.btn_DownSection.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btn_DownSection.Image = ImageResources.GetDownImage();
        this.btn_DownSection.Location = new Point(305, 229);
        this.btn_DownSection.Name = StringTable.Get(-1169764218);
        this.btn_DownSection.Size = new Size(21, 21);
        this.btn_DownSection.TabIndex = 9;
        this.btn_DownSection.UseVisualStyleBackColor = true;
        this.btn_DownSection.Click += new EventHandler(this.btn_DownSection_Click);
        // 
        // btn_UpSection
        // 
        this.btn_UpSection.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btn_UpSection.Image = ImageResources.GetUpImage();
        this.btn_UpSection.Location = new Point(278, 229);
        this.btn_UpSection.Name = StringTable.Get(-1169764110);
        this.btn_UpSection.Size = new Size(21, 21);
        this.btn_UpSection.TabIndex = 8;
        this.btn_UpSection.UseVisualStyleBackColor = true;
        this.btn_UpSection.Click += new EventHandler(this.btn_UpSection_Click);
        // 
        // btn_DeleteSection
        // 
        this.btn_DeleteSection.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btn_DeleteSection.Image = ImageResources.GetDeleteImage();
        this.btn_DeleteSection.Location = new Point(60, 229);
        this.btn_DeleteSection.Name = StringTable.Get(-1169764129);
        this.btn_DeleteSection.Size = new Size(21, 21);
        this.btn_DeleteSection.TabIndex = 7;
        this.btn_DeleteSection.UseVisualStyleBackColor = true;
        this.btn_DeleteSection.Click += new EventHandler(this.btn_DeleteSection_Click);
        // 
        // btn_EditSection
        // 
        this.btn_EditSection.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btn_EditSection.Image = ImageResources.GetEditImage();
        this.btn_EditSection.Location = new Point(33, 229);
        this.btn_EditSection.Name = StringTable.Get(-1169764149);
        this.btn_EditSection.Size = new Size(21, 21);
        this.btn_EditSection.TabIndex = 6;
        this.btn_EditSection.UseVisualStyleBackColor = true;
        this.btn_EditSection.Click += new EventHandler(this.btn_EditSection_Click);
        // 
        // btn_NewSection
        // 
        this.btn_NewSection.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btn_NewSection.Image = ImageResources.GetAddImage();
        this.btn_NewSection.Location = new Point(6, 230);
        this.btn_NewSection.Name = StringTable.Get(-1169764295);
        this.btn_NewSection.Size = new Size(21, 21);
        this.btn_NewSection.TabIndex = 5;
        this.btn_NewSection.UseVisualStyleBackColor = true;
        this.btn_NewSection.Click += new EventHandler(this.btn_NewSection_Click);
        // 
        // dg_SECTION
        // 
        this.dg_SECTION.AllowUserToAddRows = false;
        this.dg_SECTION.AllowUserToDeleteRows = false;
        this.dg_SECTION.AllowUserToResizeColumns = false;
        this.dg_SECTION.AllowUserToResizeRows = false;
        this.dg_SECTION.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.dg_SECTION.BackgroundColor = Color.White;
        this.dg_SECTION.BorderStyle = BorderStyle.Fixed3D;
        this.dg_SECTION.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
        this.dg_SECTION.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dg_SECTION.ColumnHeadersVisible = false;
        this.dg_SECTION.EditMode = DataGridViewEditMode.EditProgrammatically;
        this.dg_SECTION.Location = new Point(6, 19);
        this.dg_SECTION.MultiSelect = false;
        this.dg_SECTION.Name = StringTable.Get(-1169764314);
        this.dg_SECTION.ReadOnly = true;
        this.dg_SECTION.RowHeadersVisible = false;
        this.dg_SECTION.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dg_SECTION.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dg_SECTION.ShowCellToolTips = false;
        this.dg_SECTION.ShowEditingIcon = false;
        this.dg_SECTION.ShowRowErrors = false;
        this.dg_SECTION.Size = new Size(320, 204);
        this.dg_SECTION.StandardTab = true;
        this.dg_SECTION.TabIndex = 4;
        this.dg_SECTION.DoubleClick += new EventHandler(this.dg_SECTION_DoubleClick);
        this.dg_SECTION.SelectionChanged += new EventHandler(this.dg_SECTION_SelectionChanged);
        // 
        // gb_VARIANT
        // 
        this.gb_VARIANT.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.gb_VARIANT.Controls.Add(this.dg_VARIANT);
        this.gb_VARIANT.Controls.Add(this.btn_DownVariant);
        this.gb_VARIANT.Controls.Add(this.btn_UpVariant);
        this.gb_VARIANT.Controls.Add(this.btn_DeleteVariant);
        this.gb_VARIANT.Controls.Add(this.btn_EditVariant);
        this.gb_VARIANT.Controls.Add(this.btn_NewVariant);
        this.gb_VARIANT.Location = new Point(352, 74);
        this.gb_VARIANT.Name = StringTable.Get(-1169764327);
        this.gb_VARIANT.Size = new Size(378, 353);
        this.gb_VARIANT.TabIndex = 5;
        this.gb_VARIANT.TabStop = false;
        this.gb_VARIANT.Text = StringTable.Get(-1169754764);
        // 
        // dg_VARIANT
        // 
        this.dg_VARIANT.AllowUserToAddRows = false;
        this.dg_VARIANT.AllowUserToDeleteRows = false;
        this.dg_VARIANT.AllowUserToResizeColumns = false;
        this.dg_VARIANT.AllowUserToResizeRows = false;
        this.dg_VARIANT.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.dg_VARIANT.BackgroundColor = Color.White;
        this.dg_VARIANT.BorderStyle = BorderStyle.Fixed3D;
        this.dg_VARIANT.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
        this.dg_VARIANT.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dg_VARIANT.ColumnHeadersVisible = false;
        this.dg_VARIANT.EditMode = DataGridViewEditMode.EditProgrammatically;
        this.dg_VARIANT.Location = new Point(6, 16);
        this.dg_VARIANT.MultiSelect = false;
        this.dg_VARIANT.Name = StringTable.Get(-1169764341);
        this.dg_VARIANT.ReadOnly = true;
        this.dg_VARIANT.RowHeadersVisible = false;
        this.dg_VARIANT.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dg_VARIANT.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dg_VARIANT.ShowCellToolTips = false;
        this.dg_VARIANT.ShowEditingIcon = false;
        this.dg_VARIANT.ShowRowErrors = false;
        this.dg_VARIANT.Size = new Size(366, 303);
        this.dg_VARIANT.StandardTab = true;
        this.dg_VARIANT.TabIndex = 10;
        this.dg_VARIANT.DoubleClick += new EventHandler(this.dg_VARIANT_DoubleClick);
        this.dg_VARIANT.SelectionChanged += new EventHandler(this.dg_VARIANT_SelectionChanged);
        // 
        // btn_DownVariant
        // 
        this.btn_DownVariant.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btn_DownVariant.Image = ImageResources.GetDownImage();
        this.btn_DownVariant.Location = new Point(351, 325);
        this.btn_DownVariant.Name = StringTable.Get(-1169764230);
        this.btn_DownVariant.Size = new Size(21, 21);
        this.btn_DownVariant.TabIndex = 9;
        this.btn_DownVariant.UseVisualStyleBackColor = true;
        this.btn_DownVariant.Click += new EventHandler(this.btn_DownVariant_Click);
        // 
        // btn_UpVariant
        // 
        this.btn_UpVariant.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btn_UpVariant.Image = ImageResources.GetUpImage();
        this.btn_UpVariant.Location = new Point(324, 325);
        this.btn_UpVariant.Name = StringTable.Get(-1169764250);
        this.btn_UpVariant.Size = new Size(21, 21);
        this.btn_UpVariant.TabIndex = 8;
        this.btn_UpVariant.UseVisualStyleBackColor = true;
        this.btn_UpVariant.Click += new EventHandler(this.btn_UpVariant_Click);
        // 
        // btn_DeleteVariant
        // 
        this.btn_DeleteVariant.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btn_DeleteVariant.Image = ImageResources.GetDeleteImage();
        this.btn_DeleteVariant.Location = new Point(60, 325);
        this.btn_DeleteVariant.Name = StringTable.Get(-1169764269);
        this.btn_DeleteVariant.Size = new Size(21, 21);
        this.btn_DeleteVariant.TabIndex = 7;
        this.btn_DeleteVariant.UseVisualStyleBackColor = true;
        this.btn_DeleteVariant.Click += new EventHandler(this.btn_DeleteVariant_Click);
        // 
        // btn_EditVariant
        // 
        this.btn_EditVariant.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btn_EditVariant.Image = ImageResources.GetEditImage();
        this.btn_EditVariant.Location = new Point(33, 325);
        this.btn_EditVariant.Name = StringTable.Get(-1169764417);
        this.btn_EditVariant.Size = new Size(21, 21);
        this.btn_EditVariant.TabIndex = 6;
        this.btn_EditVariant.UseVisualStyleBackColor = true;
        this.btn_EditVariant.Click += new EventHandler(this.btn_EditVariant_Click);
        // 
        // btn_NewVariant
        // 
        this.btn_NewVariant.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btn_NewVariant.Image = ImageResources.GetAddImage();
        this.btn_NewVariant.Location = new Point(6, 326);
        this.btn_NewVariant.Name = StringTable.Get(-1169764435);
        this.btn_NewVariant.Size = new Size(21, 21);
        this.btn_NewVariant.TabIndex = 5;
        this.btn_NewVariant.UseVisualStyleBackColor = true;
        this.btn_NewVariant.Click += new EventHandler(this.btn_NewVariant_Click);
        // 
        // helpProvider1
        // 
        this.helpProvider1.HelpNamespace = StringTable.Get(-1169764454);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoScroll = true;
        this.ClientSize = new Size(742, 439);
        this.Controls.Add(this.gb_VARIANT);
        this.Controls.Add(this.gb_SECTION);
        this.Controls.Add(this.gb_CARD);
        this.Controls.Add(this.gb_MODEL);
        this.Controls.Add(this.ts_Main);
        this.Controls.Add(this.ms_Main);
        this.Icon = (Icon)resources.GetObject(StringTable.Get(-1169752841));
        this.MainMenuStrip = this.ms_Main;
        this.MinimumSize = new Size(750, 350);
        this.Name = StringTable.Get(-1169764476);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(-1169764362);
        this.Load += new EventHandler(this.MainForm_Load);
        this.ts_Main.ResumeLayout(false);
        this.ts_Main.PerformLayout();
        this.ms_Main.ResumeLayout(false);
        this.ms_Main.PerformLayout();
        this.gb_MODEL.ResumeLayout(false);
        this.gb_CARD.ResumeLayout(false);
        this.gb_SECTION.ResumeLayout(false);
        ((ISupportInitialize)this.dg_SECTION).EndInit();
        this.gb_VARIANT.ResumeLayout(false);
        ((ISupportInitialize)this.dg_VARIANT).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #region ОПИСАНИЕ ПРОЦЕДУР И ФУНКЦИЙ
    // УСТАНОВКА ДОСТУПА К РАЗЛИЧНЫМ КНОПКАМ И ПУНКТАМ МЕНЮ
    private void L_FormEnabled() {
        // Each level is enabled only when the level above has a selection. The model combo gates
        // the card controls, the card combo gates the section group, a selected section row gates
        // the variant group, and a selected variant row gates variant edit and delete. For
        // example, with SelectedIndex -1 in the model combo, the card group and card menus are
        // disabled. The up and down buttons are not set here; the grids' SelectionChanged handlers
        // set them.
        tsmi_EditModel.Enabled = cb_MODEL.SelectedIndex >= 0;
        tsmi_DeleteModel.Enabled = cb_MODEL.SelectedIndex >= 0;
        btn_EditModel.Enabled = cb_MODEL.SelectedIndex >= 0;
        btn_DeleteModel.Enabled = cb_MODEL.SelectedIndex >= 0;
        tsbt_EditModel.Enabled = cb_MODEL.SelectedIndex >= 0;
        tsbt_DeleteModel.Enabled = cb_MODEL.SelectedIndex >= 0;
        tsmi_Card.Enabled = cb_MODEL.SelectedIndex >= 0;
        gb_CARD.Enabled = cb_MODEL.SelectedIndex >= 0;
        tsdd_Card.Enabled = cb_MODEL.SelectedIndex >= 0;

        tsmi_EditCard.Enabled = cb_CARD.SelectedIndex >= 0;
        tsmi_DeleteCard.Enabled = cb_CARD.SelectedIndex >= 0;
        btn_EditCard.Enabled = cb_CARD.SelectedIndex >= 0;
        btn_DeleteCard.Enabled = cb_CARD.SelectedIndex >= 0;
        tsbt_EditCard.Enabled = cb_CARD.SelectedIndex >= 0;
        tsbt_DeleteCard.Enabled = cb_CARD.SelectedIndex >= 0;
        // This depends only on the card combo. After a model change, L_LoadCard has already
        // refilled that combo, so the card selection here belongs to the current model.
        gb_SECTION.Enabled = cb_CARD.SelectedIndex >= 0;

        // The grid and its New button copy the group's state, which was assigned just above, so
        // this line has to come after that assignment.
        dg_SECTION.Enabled = gb_SECTION.Enabled;
        btn_NewSection.Enabled = gb_SECTION.Enabled;

        // Edit and delete need a selected section row, and the whole variant group depends on that
        // row too, because new variants are attached to it.
        btn_EditSection.Enabled = dg_SECTION.SelectedRows.Count > 0;
        btn_DeleteSection.Enabled = dg_SECTION.SelectedRows.Count > 0;
        gb_VARIANT.Enabled = dg_SECTION.SelectedRows.Count > 0;

        dg_VARIANT.Enabled = gb_VARIANT.Enabled;
        btn_NewVariant.Enabled = dg_SECTION.SelectedRows.Count > 0;

        btn_EditVariant.Enabled = dg_VARIANT.SelectedRows.Count > 0;
        // Copies the edit button's state, so it has to stay after the line that sets
        // btn_EditVariant.
        btn_DeleteVariant.Enabled = btn_EditVariant.Enabled;
    }

    // ИНИЦИАЛИЗАЦИЯ ИНТЕРФЕЙСА
    private void L_InitInterface(int iID_Model) {
        // Raised before the combos are cleared and refilled, so the SelectedIndexChanged events
        // caused by that refill do not start a second reload or overwrite the stored ids; lowered
        // at the end.
        m_BoFormLoad = true;
        ProfileRecord l_ProfileRecord = new ProfileRecord();
        DataSet l_dataSet = l_ProfileRecord.QueryAll();
        // Cleared first so that a repeated call replaces the list instead of appending to it.
        cb_MODEL.Items.Clear();
        // Fills the combo with every model record. The second column key is the same id column key
        // that the grid code uses to read row ids.
        ControlHelpers.FillComboFromDataSet(cb_MODEL, l_dataSet, StringTable.Get(-1169756869), StringTable.Get(-1169752262));
        // Selects the item whose value equals the requested id. Callers pass 0 after a delete and
        // the stored INI value at start, so the selection can stay empty when nothing matches.
        ControlHelpers.SelectComboItemByValue(cb_MODEL, iID_Model.ToString());
        // The cards are loaded for whichever model the combo ended up on, so an id that matches no
        // item still leads to a consistent card and section state. The stored card is selected
        // again when that model holds it.
        L_LoadCard((int)IniFile.ReadLong(StringTable.Get(-1169756906), StringTable.Get(-1169764570), 0L));
        m_BoFormLoad = false;
    }

    // ЗАГРУЗКА КАРТ ТЕКУЩЕЙ МОДЕЛИ + ЗАГРУЗКА ТАБЛИЦЫ СЕКЦИЙ ВЫБРАННОЙ КАРТЫ
    private void L_LoadCard(int iID_Card) {
        // Cards are queried for the model currently selected in the combo, not for a passed id;
        // the parameter only says which card to select afterwards.
        Record l_Record = new Record();
        DataSet l_dataSet = l_Record.SelectByModel(ControlHelpers.GetComboSelectedValue(cb_MODEL));
        cb_CARD.Items.Clear();
        ControlHelpers.FillComboFromDataSet(cb_CARD, l_dataSet, StringTable.Get(-1169752302), StringTable.Get(-1169752262));
        // When iID_Card is not among the model's cards, the combo keeps whatever selection the
        // fill left it with.
        ControlHelpers.SelectComboItemByValue(cb_CARD, iID_Card.ToString());
        // Passes the card that is actually selected, which can differ from iID_Card, so the
        // section grid always matches the combo.
        L_LoadSection(ControlHelpers.GetComboSelectedValue(cb_CARD));
    }

    // ЗАГРУЗКА ТАБЛИЦЫ СЕКЦИЙ ТЕКУЩЕЙ КАРТЫ
    private void L_LoadSection(int iID_Card) {
        Profile l_Profile = new Profile();
        // Rebinding to a fresh DataSet replaces all rows, so any earlier grid selection is lost.
        DataSet l_dataSet = l_Profile.FetchRecordSet(iID_Card);
        dg_SECTION.DataSource = l_dataSet;
        dg_SECTION.DataMember = l_dataSet.Tables[0].TableName;
        // Depends on the column order of the returned table: columns 0 and 2 are hidden, and
        // column 1 is the only visible one and fills the grid width.
        dg_SECTION.Columns[0].Visible = false;
        dg_SECTION.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        dg_SECTION.Columns[2].Visible = false;

        // Loads the variants for whichever section row is selected after the rebind, keeping the
        // variant grid in step with the new section list.
        L_LoadVariant(DataHelper.ParseInt(ControlHelpers.GetSelectedGridRowValue(dg_SECTION, StringTable.Get(-1169752262))));
    }

    // ЗАГРУЗКА ВАРИАНТОВ ТЕКУЩЕЙ СЕКЦИИ
    private void L_LoadVariant(int iID_Section)
    {
        DetailStore l_DetailStore = new DetailStore();
        // Same binding pattern as the section grid: a new DataSet each time, with columns 0 and 2
        // hidden and column 1 shown.
        DataSet l_dataSet = l_DetailStore.SelectBySection(iID_Section);
        dg_VARIANT.DataSource = l_dataSet;
        dg_VARIANT.DataMember = l_dataSet.Tables[0].TableName;
        dg_VARIANT.Columns[0].Visible = false;
        dg_VARIANT.Columns[2].Visible = false;
        dg_VARIANT.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        // Runs after binding because it rewrites the displayed name cells, and a later rebind
        // would restore the full names.
        L_TrimVariantNames();
    }

    // ОБРЕЗКА НАЗВАНИЙ ВАРИАНТОВ ПО МАРКЕРУ
    private void L_TrimVariantNames() {
        // For each row, the name in column 1 is cut just before the first occurrence of the marker
        // string. For example, if the marker starts at index 5, only the first 5 characters
        // remain. Names without the marker are left as they are.
        for (int i = 0; i < dg_VARIANT.Rows.Count; i++)
        {
            // Uses Value.ToString() directly, so the loop relies on each row having a non-null
            // value in column 1.
            String szName = dg_VARIANT.Rows[i].Cells[1].Value.ToString();
            if (szName.IndexOf(StringTable.Get(-1169756835)) >= 0)
            {
                dg_VARIANT.Rows[i].Cells[1].Value = szName.Substring(0, szName.IndexOf(StringTable.Get(-1169756835)));
            }
        }
    }
    #endregion

    // ЗАГРУЗКА ФОРМЫ
    private void MainForm_Load(object sender, EventArgs e) {
        m_LicenseChecker = new LicenseChecker();
        // FAILURE closes the form and skips all data loading. SUCCESS, UPDATE_SUCCESS and any
        // other result go on with the same startup path.
        switch (m_LicenseChecker.Check()) {
            case eReturnValues.FAILURE:
                Close();
                break;
            case eReturnValues.UPDATE_SUCCESS:
            case eReturnValues.SUCCESS:
            default:
                String szSelectedValue = string.Empty;
                m_SzAppPath = Application.StartupPath + StringTable.Get(-1169754986);
                // Reads the stored database location, defaulting to a file under the application
                // folder, then writes it straight back so the INI file always holds the key
                // afterwards.
                szSelectedValue = IniFile.ReadString(StringTable.Get(-1169764388), StringTable.Get(-1169764399), m_SzAppPath + StringTable.Get(-1169764552));
                IniFile.WriteString(StringTable.Get(-1169764388), StringTable.Get(-1169764399), szSelectedValue);
                DatabaseInstaller l_DatabaseInstaller = new DatabaseInstaller();
                // The database is prepared at that location before L_InitInterface runs its first
                // query.
                l_DatabaseInstaller.Install(szSelectedValue);
                // The help file path is written to the INI file because tsmi_HelpContents_Click
                // reads it from there, and it is also given to the help provider for context help.
                IniFile.WriteString(StringTable.Get(-1169752889), StringTable.Get(-1169753030), m_SzAppPath + StringTable.Get(-1169764454));
                helpProvider1.HelpNamespace = m_SzAppPath + StringTable.Get(-1169764454);
                // Restores the last stored model id, 0 when none is stored; L_InitInterface then
                // restores the stored card for that model.
                L_InitInterface((int)IniFile.ReadLong(StringTable.Get(-1169752875), StringTable.Get(-1169764570), 0L));
                // Runs after loading because every enabled state depends on the selections
                // L_InitInterface has just made.
                L_FormEnabled();
                break;
        }
    }

    // ВЫХОД
    private void tsmi_Exit_Click(object sender, EventArgs e)
    {
        Close();
    }

    // ДОБАВЛЕНИЕ НОВОЙ МОДЕЛИ
    private void tsmi_NewModel_Click(object sender, EventArgs e)
    {
        try
        {
            // Чтобы главная форма не была доступна, когда открыта дочерняя форма
            this.Enabled = false;
            MainForm2 l_MainForm2 = new MainForm2();
            // A model id of 0 opens the dialog for a new model.
            l_MainForm2.SetModelId(0);
            l_MainForm2.ShowDialog();
            // The form is rebuilt only when the dialog reports a non-zero id afterwards; otherwise
            // the current selections stay as they are.
            if (l_MainForm2.GetModelId() != 0)
            {
                // Rebuilds all lists with the model from the dialog selected, then stores its id
                // so the next start restores it.
                L_InitInterface(l_MainForm2.GetModelId());
                IniFile.WriteLong(StringTable.Get(-1169752875), StringTable.Get(-1169764570), l_MainForm2.GetModelId());
                L_FormEnabled();
                // Calls the model selection handler directly, with m_BoFormLoad already false, so
                // the selected model's cards are reloaded once more, its id is stored, and the
                // enabled states are recomputed.
                cb_MODEL_SelectedIndexChanged(sender, e);
            }
        }
        catch (Exception ex)
        {
            // The caller receives a new Exception that carries only the original message text; the
            // original exception type is not passed on.
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
        }
    }

    // РЕДАКТИРОВАНИЕ МОДЕЛИ
    private void tsmi_EditModel_Click(object sender, EventArgs e)
    {
        try
        {
            MainForm2 l_MainForm2 = new MainForm2();
            // Passes the currently selected model id, so the dialog edits that model; the reload
            // below follows the same rules as for a new model.
            l_MainForm2.SetModelId(ControlHelpers.GetComboSelectedValue(cb_MODEL));
            l_MainForm2.ShowDialog();
            if (l_MainForm2.GetModelId() != 0)
            {
                L_InitInterface(l_MainForm2.GetModelId());
                IniFile.WriteLong(StringTable.Get(-1169752875), StringTable.Get(-1169764570), l_MainForm2.GetModelId());
                L_FormEnabled();
                cb_MODEL_SelectedIndexChanged(sender, e);
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
        }
    }

    // УДАЛЕНИЕ МОДЕЛИ
    private void tsmi_DeleteModel_Click(object sender, EventArgs e)
    {
        // Чтобы главная форма не была доступна, когда открыта дочерняя форма
        try
        {
            this.Enabled = false;
            // No is the default button (Button2), so pressing Enter on the prompt does not delete.
            // The prompt text includes the selected model's display text.
            switch (MessageBox.Show(string.Format(StringTable.Get(-1169764586), ControlHelpers.GetComboSelectedText(cb_MODEL)), StringTable.Get(-1169764499), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                case DialogResult.Yes:
                    {
                        ProfileRecord l_ProfileRecord = new ProfileRecord();
                        l_ProfileRecord.Delete(ControlHelpers.GetComboSelectedValue(cb_MODEL));
                        // Rebuilds the lists with id 0 requested, so no particular model is
                        // reselected after the delete.
                        L_InitInterface(0);
                        // Stores whatever id the combo reports after the rebuild, so the INI file
                        // no longer points to the deleted model.
                        IniFile.WriteLong(StringTable.Get(-1169752875), StringTable.Get(-1169764570), ControlHelpers.GetComboSelectedValue(cb_MODEL));
                        L_FormEnabled();
                        break;
                    }
                case DialogResult.No:
                    break;
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
        }
    }

    // НОВАЯ КАРТА
    private void tsmi_NewCard_Click(object sender, EventArgs e)
    {
        // Чтобы главная форма не была доступна, когда открыта дочерняя форма
        try
        {
            this.Enabled = false;
            EntryEditDialog CLS_NEW_CARD = new EntryEditDialog();
            // The card dialog receives the owning model id and a record id of 0, which marks a new
            // card.
            CLS_NEW_CARD.SetSelectedCode(ControlHelpers.GetComboSelectedValue(cb_MODEL));
            CLS_NEW_CARD.SetRecordId(0);
            CLS_NEW_CARD.ShowDialog();
            if (CLS_NEW_CARD.GetRecordId() != 0)
            {
                // Reloads using the model the dialog reports. L_InitInterface reselects the card
                // stored in the INI file, which is still the earlier one, so the new card is
                // selected explicitly on the next line.
                L_InitInterface(CLS_NEW_CARD.GetSelectedCode());
                ControlHelpers.SelectComboItemByValue(cb_CARD, CLS_NEW_CARD.GetRecordId().ToString());
                IniFile.WriteLong(StringTable.Get(-1169756906), StringTable.Get(-1169764570), CLS_NEW_CARD.GetRecordId());
                L_FormEnabled();
                // Set after L_FormEnabled, so this value, true whenever the card combo has any
                // items, is the one that stays.
                btn_NewSection.Enabled = cb_CARD.Items.Count > 0;
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
        }
    }

    // РЕДАКТИРОВАНИЕ КАРТЫ
    private void tsmi_EditCard_Click(object sender, EventArgs e)
    {
        // Чтобы главная форма не была доступна, когда открыта дочерняя форма
        try
        {
            this.Enabled = false;
            EntryEditDialog CLS_EDIT_CARD = new EntryEditDialog();
            CLS_EDIT_CARD.SetSelectedCode(ControlHelpers.GetComboSelectedValue(cb_MODEL));
            CLS_EDIT_CARD.SetRecordId(ControlHelpers.GetComboSelectedValue(cb_CARD));
            CLS_EDIT_CARD.ShowDialog();
            // As with a new card, a non-zero record id from the dialog triggers a reload of that
            // model with the card selected.
            if (CLS_EDIT_CARD.GetRecordId() != 0)
            {
                L_InitInterface(CLS_EDIT_CARD.GetSelectedCode());
                ControlHelpers.SelectComboItemByValue(cb_CARD, CLS_EDIT_CARD.GetRecordId().ToString());
                IniFile.WriteLong(StringTable.Get(-1169756906), StringTable.Get(-1169764570), CLS_EDIT_CARD.GetRecordId());
                L_FormEnabled();
                // Running the card handler with m_BoFormLoad false stores the card id and reloads
                // its sections.
                cb_CARD_SelectedIndexChanged(sender, e);
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
        }
    }

    // УДАЛЕНИЕ КАРТЫ
    private void tsmi_DeleteCard_Click(object sender, EventArgs e)
    {
        // Чтобы главная форма не была доступна, когда открыта дочерняя форма
        try
        {
            this.Enabled = false;
            switch (MessageBox.Show(string.Format(StringTable.Get(-1169764522), ControlHelpers.GetComboSelectedText(cb_CARD)), StringTable.Get(-1169764499), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                case DialogResult.Yes:
                    {
                        Record CLS_KTP_CARD = new Record();
                        CLS_KTP_CARD.Delete(ControlHelpers.GetComboSelectedValue(cb_CARD));
                        // Reloads the current model. L_LoadCard tries to reselect the stored card,
                        // which is the deleted one, so the combo ends on whatever selection
                        // remains.
                        L_InitInterface(ControlHelpers.GetComboSelectedValue(cb_MODEL));
                        // Replaces the stored card id with the one now selected, so the next start
                        // does not look for the deleted card.
                        IniFile.WriteLong(StringTable.Get(-1169756906), StringTable.Get(-1169764570), ControlHelpers.GetComboSelectedValue(cb_CARD));
                        L_FormEnabled();
                        break;
                    }
                case DialogResult.No:
                    break;
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
        }
    }

    // ДОБАВЛЕНИЕ СЕКЦИИ
    private void tsmi_NewSection_Click(object sender, EventArgs e)
    {
        try
        {
            // Чтобы главная форма не была доступна, когда открыта дочерняя форма
            this.Enabled = false;
            EditDialog CLS_NEW_SECTION = new EditDialog();
            // Selected id 0 marks a new section. The card id passes in the card the section
            // belongs to.
            CLS_NEW_SECTION.SetSelectedId(0);
            CLS_NEW_SECTION.SetCardId(ControlHelpers.GetComboSelectedValue(cb_CARD));
            CLS_NEW_SECTION.ShowDialog();
            // A non-zero id after the dialog means there is a section to show. The card's sections
            // are reloaded and that section's row is selected.
            if (CLS_NEW_SECTION.GetSelectedId() != 0)
            {
                L_LoadSection(CLS_NEW_SECTION.GetCardId());
                ControlHelpers.SelectGridRowByValue(dg_SECTION, StringTable.Get(-1169752262), CLS_NEW_SECTION.GetSelectedId().ToString());
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
            // Runs in finally, so the enabled states are refreshed even when the dialog was
            // cancelled or an exception was raised.
            L_FormEnabled();
        }
    }

    //РЕДАКТИРОВАНИЕ СЕКЦИИ
    private void tsmi_EditSection_Click(object sender, EventArgs e)
    {
        try
        {
            // Guards against calls with no selected row, such as a double-click on an empty grid
            // or the toolbar item while nothing is selected.
            if (dg_SECTION.SelectedRows.Count > 0)
            {
                // Чтобы главная форма не была доступна, когда открыта дочерняя форма
                this.Enabled = false;
                EditDialog CLS_EDIT_SECTION = new EditDialog();
                // The section id is read from the id column of the selected row and passed to the
                // dialog as the section to edit.
                int iID_SECTION = DataHelper.ParseInt(ControlHelpers.GetSelectedGridRowValue(dg_SECTION, StringTable.Get(-1169752262)));
                CLS_EDIT_SECTION.SetSelectedId(iID_SECTION);
                CLS_EDIT_SECTION.SetCardId(ControlHelpers.GetComboSelectedValue(cb_CARD));
                CLS_EDIT_SECTION.ShowDialog();
                if (CLS_EDIT_SECTION.GetSelectedId() != 0)
                {
                    L_LoadSection(CLS_EDIT_SECTION.GetCardId());
                    ControlHelpers.SelectGridRowByValue(dg_SECTION, StringTable.Get(-1169752262), CLS_EDIT_SECTION.GetSelectedId().ToString());
                }
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
            L_FormEnabled();
        }
    }

    // УДАЛЕНИЕ СЕКЦИИ
    private void tsmi_DeleteSection_Click(object sender, EventArgs e)
    {
        try
        {
            if (dg_SECTION.SelectedRows.Count > 0)
            {
                this.Enabled = false;
                #region Описание переменных
                int iID_SECTION = DataHelper.ParseInt(ControlHelpers.GetSelectedGridRowValue(dg_SECTION, StringTable.Get(-1169752262)));
                // The section is read before it is deleted. Its title feeds the prompt, and its
                // GetCardId value is still available afterwards to choose which section list to
                // reload.
                Profile l_Profile = new Profile(iID_SECTION);
                #endregion
                if (MessageBox.Show(string.Format(StringTable.Get(-1169764690), l_Profile.GetTitle()), StringTable.Get(-1169764499), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    l_Profile.Delete(iID_SECTION);
                    // Reloads the section list of the card the deleted section belonged to, using
                    // the value read before the delete.
                    L_LoadSection(l_Profile.GetCardId());
                }
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
            L_FormEnabled();
        }
    }

    // ДОБАВЛЕНИЕ ВАРИАНТА
    private void tsmi_NewVariant_Click(object sender, EventArgs e)
    {
        // Чтобы главная форма не была доступна, когда открыта дочерняя форма
        try
        {
            this.Enabled = false;
            DetailEditForm CLS_NEW_VARIANT = new DetailEditForm();
            CLS_NEW_VARIANT.SetVariantId(0);
            // The new variant is tied to the section in the selected section row; a variant id of
            // 0 marks it as new.
            CLS_NEW_VARIANT.SetSectionId(DataHelper.ParseInt(ControlHelpers.GetSelectedGridRowValue(dg_SECTION, StringTable.Get(-1169752262))));
            CLS_NEW_VARIANT.ShowDialog();
            // The reload depends on the section id the dialog reports. The variant id it reports
            // is then used to select the matching row.
            if (CLS_NEW_VARIANT.GetSectionId() != 0)
            {
                L_LoadVariant(CLS_NEW_VARIANT.GetSectionId());
                ControlHelpers.SelectGridRowByValue(dg_VARIANT, StringTable.Get(-1169752262), CLS_NEW_VARIANT.GetVariantId().ToString());
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
            L_FormEnabled();
        }
    }

    // РЕДАКТИРОВАНИЕ ВАРИАНТА
    private void tsmi_EditVariant_Click(object sender, EventArgs e)
    {
        try
        {
            if (dg_VARIANT.SelectedRows.Count > 0)
            {
                this.Enabled = false;
                DetailEditForm CLS_EDIT_VARIANT = new DetailEditForm();
                CLS_EDIT_VARIANT.SetVariantId(DataHelper.ParseInt(ControlHelpers.GetSelectedGridRowValue(dg_VARIANT, StringTable.Get(-1169752262))));
                // The section id is taken from the section grid, so the dialog gets both the
                // variant and the section it belongs to.
                CLS_EDIT_VARIANT.SetSectionId(DataHelper.ParseInt(ControlHelpers.GetSelectedGridRowValue(dg_SECTION, StringTable.Get(-1169752262))));
                CLS_EDIT_VARIANT.ShowDialog();
                if (CLS_EDIT_VARIANT.GetSectionId() != 0)
                {
                    L_LoadVariant(CLS_EDIT_VARIANT.GetSectionId());
                    ControlHelpers.SelectGridRowByValue(dg_VARIANT, StringTable.Get(-1169752262), CLS_EDIT_VARIANT.GetVariantId().ToString());
                }
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
            L_FormEnabled();
        }
    }

    // УДАЛЕНИЕ ВАРИАНТА
    private void tsmi_DeleteVariant_Click(object sender, EventArgs e)
    {
        try
        {
            if (dg_VARIANT.SelectedRows.Count > 0)
            {
                this.Enabled = false;
                #region Описание переменных
                int iID_VARIANT = DataHelper.ParseInt(ControlHelpers.GetSelectedGridRowValue(dg_VARIANT, StringTable.Get(-1169752262)));
                // The variant is loaded before deletion so its name can be shown in the prompt and
                // its section id is still available afterwards for the reload.
                DetailStore l_DetailStore = new DetailStore(iID_VARIANT);
                #endregion
                if (MessageBox.Show(string.Format(StringTable.Get(-1169764730), l_DetailStore.GetName()), StringTable.Get(-1169764499), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    l_DetailStore.Delete(iID_VARIANT);
                    // Reloads only the variant grid; the section list and its selection are left
                    // as they are.
                    L_LoadVariant(l_DetailStore.GetSectionId());
                }
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
            L_FormEnabled();
        }
    }

    // НАСТРОЙКА
    private void tsmi_Config_Click(object sender, EventArgs e)
    {
        try
        {
            this.Enabled = false;
            ConfigForm l_ConfigForm = new ConfigForm();
            // The settings dialog works on the selected card, identified by its id from the card
            // combo.
            l_ConfigForm.SetRecordId(ControlHelpers.GetComboSelectedValue(cb_CARD));
            l_ConfigForm.ShowDialog();
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        finally
        {
            this.Enabled = true;
        }
    }

    // ПРИМЕЧАНИЯ
    private void tsmi_Notes_Click(object sender, EventArgs e)
    {
        // The main form is disabled while the modal notes dialog is open and enabled again after
        // it closes.
        this.Enabled = false;
        NoteForm l_NoteForm = new NoteForm();
        l_NoteForm.ShowDialog();
        this.Enabled = true;
    }

    // ОТЧЕТ
    private void tsmi_Report_Click(object sender, EventArgs e)
    {
        this.Enabled = false;
        ReportPrintForm l_ReportPrintForm = new ReportPrintForm();
        // The report dialog receives the selected card id.
        l_ReportPrintForm.SetSelectedId(ControlHelpers.GetComboSelectedValue(cb_CARD));
        l_ReportPrintForm.ShowDialog();
        this.Enabled = true;
    }

    // ПЕЧАТЬ
    private void tsmi_Print_Click(object sender, EventArgs e)
    {
        this.Enabled = false;
        PrintForm l_PrintForm = new PrintForm();
        l_PrintForm.ShowDialog();
        this.Enabled = true;
    }

    // ЗАПУСК ТЕСТА
    private void tsmi_RunTest_Click(object sender, EventArgs e)
    {
        this.Enabled = false;
        // Same disable, show modal, enable pattern, here for the test-run dialog.
        new Sherlock.ClsRunForm().ShowDialog();
        this.Enabled = true;
    }

    private void tsmi_About_Click(object sender, EventArgs e)
    {
        AboutForm CLS_ABOUT = new AboutForm();
        CLS_ABOUT.ShowDialog();
    }

    private void tsmi_HelpContents_Click(object sender, EventArgs e)
    {
        // Opens the help file whose path MainForm_Load stored in the INI file, at a fixed topic
        // id; an empty string is used when the key is missing.
        Help.ShowHelp(this, IniFile.ReadString(StringTable.Get(-1169752889), StringTable.Get(-1169753030), string.Empty), HelpNavigator.TopicId, StringTable.Get(-1169764642));
    }

    /// <summary>
    /// From here on, the toolbar handlers only forward to the matching menu handlers, so any change
    /// in behaviour belongs in the tsmi_ methods.
    /// </summary>
    private void tsbt_Exit_Click(object sender, EventArgs e)
    {
        tsmi_Exit_Click(sender, e);
    }

    private void tsbt_NewModel_Click(object sender, EventArgs e)
    {
        tsmi_NewModel_Click(sender, e);
    }

    private void tsbt_EditModel_Click(object sender, EventArgs e)
    {
        tsmi_EditModel_Click(sender, e);
    }

    private void tsbt_DeleteModel_Click(object sender, EventArgs e)
    {
        tsmi_DeleteModel_Click(sender, e);
    }

    private void tsbt_NewCard_Click(object sender, EventArgs e)
    {
        tsmi_NewCard_Click(sender, e);
    }

    private void tsbt_EditCard_Click(object sender, EventArgs e)
    {
        tsmi_EditCard_Click(sender, e);
    }

    private void tsbt_DeleteCard_Click(object sender, EventArgs e)
    {
        tsmi_DeleteCard_Click(sender, e);
    }

    private void tsbt_NewSection_Click(object sender, EventArgs e)
    {
        tsmi_NewSection_Click(sender, e);
    }

    private void tsbt_EditSection_Click(object sender, EventArgs e)
    {
        tsmi_EditSection_Click(sender, e);
    }

    private void tsbt_DeleteSection_Click(object sender, EventArgs e)
    {
        tsmi_DeleteSection_Click(sender, e);
    }

    private void tsbt_NewVariant_Click(object sender, EventArgs e)
    {
        tsmi_NewVariant_Click(sender, e);
    }

    private void tsbt_EditVariant_Click(object sender, EventArgs e)
    {
        tsmi_EditVariant_Click(sender, e);
    }

    private void tsbt_DeleteVariant_Click(object sender, EventArgs e)
    {
        tsmi_DeleteVariant_Click(sender, e);
    }

    private void tsbt_About_Click(object sender, EventArgs e)
    {
        tsmi_About_Click(sender, e);
    }

    private void tsbt_Help_Click(object sender, EventArgs e)
    {
        tsmi_HelpContents_Click(sender, e);
    }

    private void tsbt_Config_Click(object sender, EventArgs e)
    {
        tsmi_Config_Click(sender, e);
    }

    private void tsbt_Notes_Click(object sender, EventArgs e)
    {
        tsmi_Notes_Click(sender, e);
    }

    private void tsbt_Report_Click(object sender, EventArgs e)
    {
        tsmi_Report_Click(sender, e);
    }

    private void tsbt_Print_Click(object sender, EventArgs e)
    {
        tsmi_Print_Click(sender, e);
    }

    /// <summary>
    /// The group-box button handlers also forward to the menu handlers, apart from the up and down
    /// handlers, which carry their own logic.
    /// </summary>
    private void btn_NewModel_Click(object sender, EventArgs e)
    {
        tsmi_NewModel_Click(sender, e);
    }

    private void btn_EditModel_Click(object sender, EventArgs e)
    {
        tsmi_EditModel_Click(sender, e);
    }

    private void btn_DeleteModel_Click(object sender, EventArgs e)
    {
        tsmi_DeleteModel_Click(sender, e);
    }

    private void btn_NewCard_Click(object sender, EventArgs e)
    {
        tsmi_NewCard_Click(sender, e);
    }

    private void btn_EditCard_Click(object sender, EventArgs e)
    {
        tsmi_EditCard_Click(sender, e);
    }

    private void btn_DeleteCard_Click(object sender, EventArgs e)
    {
        tsmi_DeleteCard_Click(sender, e);
    }

    private void btn_NewSection_Click(object sender, EventArgs e)
    {
        tsmi_NewSection_Click(sender, e);
    }

    private void btn_EditSection_Click(object sender, EventArgs e)
    {
        tsmi_EditSection_Click(sender, e);
    }

    private void btn_DeleteSection_Click(object sender, EventArgs e)
    {
        tsmi_DeleteSection_Click(sender, e);
    }

    // ПЕРЕМЕЩЕНИЕ СЕКЦИИ ВВЕРХ
    private void btn_UpSection_Click(object sender, EventArgs e)
    {
        // An index above 0 means the row is not already first, so it can move up.
        int iSelectedIndex = ControlHelpers.GetSelectedGridRowIndex(dg_SECTION);
        if (iSelectedIndex > 0)
        {
            DataGridViewRow l_Row = dg_SECTION.Rows[iSelectedIndex];
            int iID_SECTION = DataHelper.ParseInt(l_Row.Cells[StringTable.Get(-1169752262)].Value.ToString());
            Profile l_Profile = new Profile(iID_SECTION);
            // Lowers the stored sort value by 11 and saves it; for example, 50 becomes 39.
            l_Profile.SetSortOrder(l_Profile.GetSortOrder() - 11);
            l_Profile.Save(iID_SECTION);
            // Reloads the card's sections and then selects the row by id, because after the reload
            // the moved section can sit at a different index.
            L_LoadSection(l_Profile.GetCardId());
            ControlHelpers.SelectGridRowByValue(dg_SECTION, StringTable.Get(-1169752262), iID_SECTION.ToString());
        }
    }

    // ПЕРЕМЕЩЕНИЕ СЕКЦИИ ВНИЗ
    private void btn_DownSection_Click(object sender, EventArgs e)
    {
        int iSelectedIndex = ControlHelpers.GetSelectedGridRowIndex(dg_SECTION);
        // Moves only when the selected row is not the last; with 5 rows (indexes 0 to 4), index 4
        // is excluded.
        if (iSelectedIndex < dg_SECTION.Rows.Count - 1)
        {
            DataGridViewRow l_Row = dg_SECTION.Rows[iSelectedIndex];
            int iID_SECTION = DataHelper.ParseInt(l_Row.Cells[StringTable.Get(-1169752262)].Value.ToString());
            Profile l_Profile = new Profile(iID_SECTION);
            // Raises the stored sort value by 11 (for example, 50 becomes 61), saves it, then
            // reloads and reselects by id as in the up case.
            l_Profile.SetSortOrder(l_Profile.GetSortOrder() + 11);
            l_Profile.Save(iID_SECTION);
            L_LoadSection(l_Profile.GetCardId());
            ControlHelpers.SelectGridRowByValue(dg_SECTION, StringTable.Get(-1169752262), iID_SECTION.ToString());
        }
    }

    private void btn_NewVariant_Click(object sender, EventArgs e)
    {
        tsmi_NewVariant_Click(sender, e);
    }

    private void btn_EditVariant_Click(object sender, EventArgs e)
    {
        tsmi_EditVariant_Click(sender, e);
    }

    private void btn_DeleteVariant_Click(object sender, EventArgs e)
    {
        tsmi_DeleteVariant_Click(sender, e);
    }

    // ПЕРЕМЕЩЕНИЕ ВАРИАНТА ВВЕРХ
    private void btn_UpVariant_Click(object sender, EventArgs e)
    {
        // Same logic as moving a section up, but applied to the variant grid and the variant's
        // section.
        int iSelectedIndex = ControlHelpers.GetSelectedGridRowIndex(dg_VARIANT);
        if (iSelectedIndex > 0)
        {
            DataGridViewRow l_Row = dg_VARIANT.Rows[iSelectedIndex];
            int iID_VARIANT = DataHelper.ParseInt(l_Row.Cells[StringTable.Get(-1169752262)].Value.ToString());
            DetailStore l_DetailStore = new DetailStore(iID_VARIANT);
            l_DetailStore.SetSortOrder(l_DetailStore.GetSortOrder() - 11);
            l_DetailStore.Save(iID_VARIANT);
            L_LoadVariant(l_DetailStore.GetSectionId());
            ControlHelpers.SelectGridRowByValue(dg_VARIANT, StringTable.Get(-1169752262), iID_VARIANT.ToString());
        }
    }

    // ПЕРЕМЕЩЕНИЕ ВАРИАНТА ВНИЗ
    private void btn_DownVariant_Click(object sender, EventArgs e)
    {
        int iSelectedIndex = ControlHelpers.GetSelectedGridRowIndex(dg_VARIANT);
        if (iSelectedIndex < dg_VARIANT.Rows.Count - 1)
        {
            DataGridViewRow l_Row = dg_VARIANT.Rows[iSelectedIndex];
            int iID_VARIANT = DataHelper.ParseInt(l_Row.Cells[StringTable.Get(-1169752262)].Value.ToString());
            DetailStore l_DetailStore = new DetailStore(iID_VARIANT);
            // Raises the variant's sort value by 11 and saves it. The variants of its section are
            // reloaded, and the same variant id is selected again.
            l_DetailStore.SetSortOrder(l_DetailStore.GetSortOrder() + 11);
            l_DetailStore.Save(iID_VARIANT);
            L_LoadVariant(l_DetailStore.GetSectionId());
            ControlHelpers.SelectGridRowByValue(dg_VARIANT, StringTable.Get(-1169752262), iID_VARIANT.ToString());
        }
    }

    // ВЫБОР МОДЕЛИ В ВЫПАДАЮЩЕМ СПИСКЕ
    private void cb_MODEL_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Skipped while L_InitInterface is filling the combo. A choice made by the user reloads
        // everything below the model and stores the new model id.
        if (!m_BoFormLoad)
        {
            L_InitInterface(ControlHelpers.GetComboSelectedValue(cb_MODEL));
            IniFile.WriteLong(StringTable.Get(-1169752875), StringTable.Get(-1169764570), ControlHelpers.GetComboSelectedValue(cb_MODEL));
        }
        // Runs in both cases, so the enabled states also follow selections made by code.
        L_FormEnabled();
    }

    // ВЫБОР КАРТЫ В ВЫПАДАЮЩЕМ СПИСКЕ
    private void cb_CARD_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!m_BoFormLoad)
        {
            // The card id is stored before the sections are loaded, so a later L_InitInterface
            // reselects this card.
            IniFile.WriteLong(StringTable.Get(-1169756906), StringTable.Get(-1169764570), ControlHelpers.GetComboSelectedValue(cb_CARD));
            L_LoadSection(ControlHelpers.GetComboSelectedValue(cb_CARD));
        }
        L_FormEnabled();
    }

    private void dg_SECTION_DoubleClick(object sender, EventArgs e)
    {
        // A double-click edits the selected section through the same path as the menu item,
        // including its check for a selected row.
        tsmi_EditSection_Click(sender, e);
    }

    private void dg_SECTION_SelectionChanged(object sender, EventArgs e)
    {
        // The variant grid follows every change in the section selection.
        L_LoadVariant(DataHelper.ParseInt(ControlHelpers.GetSelectedGridRowValue(dg_SECTION, StringTable.Get(-1169752262))));
        int iSelectedIndex = ControlHelpers.GetSelectedGridRowIndex(dg_SECTION);
        // With 3 rows, selecting row 0 enables only Down, row 2 enables only Up, and row 1 enables
        // both.
        btn_UpSection.Enabled = iSelectedIndex > 0;
        btn_DownSection.Enabled = iSelectedIndex < dg_SECTION.Rows.Count - 1;
    }

    private void dg_VARIANT_DoubleClick(object sender, EventArgs e)
    {
        tsmi_EditVariant_Click(sender, e);
    }

    private void dg_VARIANT_SelectionChanged(object sender, EventArgs e)
    {
        // Only the up and down buttons are set here; variant edit and delete are left to
        // L_FormEnabled.
        int iSelectedIndex = ControlHelpers.GetSelectedGridRowIndex(dg_VARIANT);
        btn_UpVariant.Enabled = iSelectedIndex > 0;
        btn_DownVariant.Enabled = iSelectedIndex < dg_VARIANT.Rows.Count - 1;
    }
}
