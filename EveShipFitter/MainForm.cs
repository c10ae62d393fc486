/*
 * Runs the main window of a ship fitting tool. The user filters and picks a ship, browses modules
 * through up to four cascading market-group combos or a text search, and drags modules onto 24
 * slot labels. A ShipFitting object in sf holds the actual fitting, and the form mirrors it. The
 * form replaces sf when a fitting is loaded, a ship is assigned or a blank fitting starts, and
 * copies over the character and the restraint option where the code does so. Fitted modules are
 * also sorted into five lists that feed the capacitor, shield and armour detail tabs, which
 * recompute cap use and resistances from the active modules the user selects. Slot labels are
 * found by name through mySlots, which MainForm_Load fills before any slot is enabled, disabled or
 * drawn.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using ShipFitterModels;

namespace EveShipFitter
{
	/// <summary>
	/// Main window of the ship fitting tool.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form, IShipFitterFrontEnd
	{
		private System.Windows.Forms.Splitter splitStatus;
		/// <summary>
		/// These are read once, when the class is first used, and each is null if its AppSettings
		/// key is absent. btnLoadChar_Click joins charDir to file names by plain string
		/// concatenation, so the configured value needs a trailing path separator.
		/// </summary>
		protected static string dataDir = System.Configuration.ConfigurationSettings.AppSettings["DataDir"];
		protected static string saveDir = System.Configuration.ConfigurationSettings.AppSettings["SaveDir"];
		protected static string exportDir = System.Configuration.ConfigurationSettings.AppSettings["ExportDir"];
		protected static string charDir = System.Configuration.ConfigurationSettings.AppSettings["CharDir"];
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Splitter splitLeft;
		private System.Windows.Forms.Splitter splitModules;
		private System.Windows.Forms.Panel panelShip;
		private System.Windows.Forms.Button btnLoadChar;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The current fitting back end. LoadFitting, DoAssignShip and menuItemBlankFitting_Click
		/// replace it with a new instance rather than changing it, so no reference to it should be
		/// kept across those calls.
		/// </summary>
		ShipFitting sf;
		private System.Windows.Forms.Label lblCharLabel;
		private System.Windows.Forms.Label lblCharName;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.ListBox listShips;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblShipLabel;
		private System.Windows.Forms.Label lblShipName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboShipRace;
		private System.Windows.Forms.ComboBox comboShipClass;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Label lblModuleGroup;
		private System.Windows.Forms.ListBox listModules;
		private System.Windows.Forms.GroupBox gbLow;
		private System.Windows.Forms.Label lblLow6;
		private System.Windows.Forms.Label lblLow5;
		private System.Windows.Forms.Panel panelModule;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lblLow1;
		private System.Windows.Forms.Label lblLow2;
		private System.Windows.Forms.Label lblLow3;
		private System.Windows.Forms.Label lblLow4;
		private System.Windows.Forms.Label lblLow7;
		private System.Windows.Forms.Label lblLow8;

		private System.Windows.Forms.Label lblMed8;
		private System.Windows.Forms.Label lblMed7;
		private System.Windows.Forms.Label lblMed4;
		private System.Windows.Forms.Label lblMed3;
		private System.Windows.Forms.Label lblMed2;
		private System.Windows.Forms.Label lblMed5;
		private System.Windows.Forms.Label lblMed6;
		private System.Windows.Forms.Label lblMed1;
		private System.Windows.Forms.Label lblHigh7;
		private System.Windows.Forms.Label lblHigh4;
		private System.Windows.Forms.Label lblHigh3;
		private System.Windows.Forms.Label lblHigh2;
		private System.Windows.Forms.Label lblHigh5;
		private System.Windows.Forms.Label lblHigh6;
		private System.Windows.Forms.Label lblHigh1;
		private System.Windows.Forms.Label lblHigh8;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblPowVal;
		private System.Windows.Forms.Label lblPow;
		/// <summary>
		/// Maps each slot label's Name (lblHigh1..8, lblMed1..8, lblLow1..8) to the label, sized
		/// for those 24 entries. EnableSlots and DrawSlotsAfterLoad build the keys from a row
		/// prefix plus a 1-based index.
		/// </summary>
		Hashtable mySlots = new Hashtable(24);
		private System.Windows.Forms.Label lblCpuVal;
		private System.Windows.Forms.Button btnLoadSf;
		private System.Windows.Forms.Button btnSaveSf;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblShieldVal;
		private System.Windows.Forms.Label lblArmourVal;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboGroup1;
		private System.Windows.Forms.ComboBox comboGroup2;
		private System.Windows.Forms.ComboBox comboGroup3;
		private System.Windows.Forms.ComboBox comboGroup4;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RichTextBox rtbModDesc;
		private System.Windows.Forms.Label lblModCpuVal;
		private System.Windows.Forms.Label lblModPowVal;
		private System.Windows.Forms.Label lblModCPU;
		private System.Windows.Forms.Label lblModPow;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RichTextBox rtbShipDesc;
		private System.Windows.Forms.Label lblModName;
		private System.Windows.Forms.Label lblModSlotSize;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblActCost;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblDuration;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblCapVal;
		private System.Windows.Forms.Label label10;

		/// <summary>
		/// Modules behind the detail tabs. Each active list is paired with the list box of the same
		/// kind, which holds only module names, and the calculations map names back to modules. The
		/// passive lists have no list box and always count toward resistances. ClearDetailTabs
		/// replaces all five with new instances.
		/// </summary>
		ArrayList capActiveModules = new ArrayList();
		ArrayList shieldActiveModules = new ArrayList();
		ArrayList shieldPassiveModules = new ArrayList();
		ArrayList armourActiveModules = new ArrayList();
		ArrayList armourPassiveModules = new ArrayList();

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItemFile;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.MenuItem menuItemQuickHelp;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.MenuItem menuItemBlankFitting;
		private System.Windows.Forms.MenuItem menuItemLoadFitting;
		private System.Windows.Forms.MenuItem menuItemSaveFitting;
		private System.Windows.Forms.MenuItem menuItemLoadCharacter;
		private System.Windows.Forms.MenuItem menuItemExport;
		private System.Windows.Forms.TextBox txtModSearch;
		private System.Windows.Forms.Button btnModSearch;
		private System.Windows.Forms.MenuItem menuItemOptions;
		private System.Windows.Forms.MenuItem menuEnforceFittingRestraints;
		private System.Windows.Forms.TabControl tabControlFittingDetails;
		private System.Windows.Forms.TabPage tabPageOverview;
		private System.Windows.Forms.TabPage tabPageCapacitor;

		private System.Windows.Forms.TabPage tabPageShield;
		private System.Windows.Forms.ListBox listCapActiveModules;
		private System.Windows.Forms.Label lblCapActiveMods;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label lblCap;
		private System.Windows.Forms.Label lblCapDetailCapVal;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label lblCapDetailRechargeVal;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblCapDetailSustainable;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lblCapDetailUsed;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label lblCapDetailCapOut;

		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListBox listShieldActiveModules;
		private System.Windows.Forms.Label lblShieldDetailRecharge;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label lblShieldDetailShield;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label lblShieldDetailShieldPerSecond;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label lblShieldDetailTherm;
		private System.Windows.Forms.Label lblShieldDetailKin;
		private System.Windows.Forms.Label lblShieldDetailExp;
		private System.Windows.Forms.Label lblShieldDetailEM;



		private System.Windows.Forms.TabPage tabPageArmour;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.ListBox listArmourActiveModules;
		private System.Windows.Forms.Label lblArmourDetailKin;
		private System.Windows.Forms.Label lblArmourDetailExp;
		private System.Windows.Forms.Label lblArmourDetailEM;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label lblArmourDetailTherm;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label lblArmourDetailArmour;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// back end initialization
			//
			sf = new ShipFitting(this);
			// These tooltip delays are in milliseconds. The code treats GetShip() returning null
			// as "no ship chosen yet", and that is the state the first fitting starts in.
			toolTip.AutoPopDelay = 3000;
			toolTip.InitialDelay = 1000;
			toolTip.ReshowDelay = 500;
			toolTip.ShowAlways = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not when called from the
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.splitStatus = new System.Windows.Forms.Splitter();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.rtbShipDesc = new System.Windows.Forms.RichTextBox();
			this.btnSaveSf = new System.Windows.Forms.Button();
			this.btnLoadSf = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.comboShipClass = new System.Windows.Forms.ComboBox();
			this.comboShipRace = new System.Windows.Forms.ComboBox();
			this.listShips = new System.Windows.Forms.ListBox();
			this.btnLoadChar = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblShipLabel = new System.Windows.Forms.Label();
			this.lblShipName = new System.Windows.Forms.Label();
			this.lblCharLabel = new System.Windows.Forms.Label();
			this.lblCharName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.splitLeft = new System.Windows.Forms.Splitter();
			this.splitModules = new System.Windows.Forms.Splitter();
			this.panelShip = new System.Windows.Forms.Panel();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.lblDuration = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblActCost = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblModSlotSize = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblModName = new System.Windows.Forms.Label();
			this.rtbModDesc = new System.Windows.Forms.RichTextBox();
			this.lblModCpuVal = new System.Windows.Forms.Label();
			this.lblModPowVal = new System.Windows.Forms.Label();
			this.lblModCPU = new System.Windows.Forms.Label();
			this.lblModPow = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabControlFittingDetails = new System.Windows.Forms.TabControl();
			this.tabPageOverview = new System.Windows.Forms.TabPage();
			this.lblCapVal = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblPow = new System.Windows.Forms.Label();
			this.lblCpuVal = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblPowVal = new System.Windows.Forms.Label();
			this.lblArmourVal = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblShieldVal = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tabPageShield = new System.Windows.Forms.TabPage();
			this.lblShieldDetailTherm = new System.Windows.Forms.Label();
			this.lblShieldDetailKin = new System.Windows.Forms.Label();
			this.lblShieldDetailExp = new System.Windows.Forms.Label();
			this.lblShieldDetailEM = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.lblShieldDetailShieldPerSecond = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.lblShieldDetailRecharge = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.lblShieldDetailShield = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.listShieldActiveModules = new System.Windows.Forms.ListBox();
			this.tabPageCapacitor = new System.Windows.Forms.TabPage();
			this.lblCapDetailCapOut = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lblCapDetailUsed = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.lblCapDetailSustainable = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lblCapDetailRechargeVal = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lblCapDetailCapVal = new System.Windows.Forms.Label();
			this.lblCap = new System.Windows.Forms.Label();
			this.lblCapActiveMods = new System.Windows.Forms.Label();
			this.listCapActiveModules = new System.Windows.Forms.ListBox();
			this.tabPageArmour = new System.Windows.Forms.TabPage();
			this.lblArmourDetailArmour = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.lblArmourDetailTherm = new System.Windows.Forms.Label();
			this.lblArmourDetailKin = new System.Windows.Forms.Label();
			this.lblArmourDetailExp = new System.Windows.Forms.Label();
			this.lblArmourDetailEM = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.listArmourActiveModules = new System.Windows.Forms.ListBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblHigh8 = new System.Windows.Forms.Label();
			this.lblHigh7 = new System.Windows.Forms.Label();
			this.lblHigh4 = new System.Windows.Forms.Label();
			this.lblHigh3 = new System.Windows.Forms.Label();
			this.lblHigh2 = new System.Windows.Forms.Label();
			this.lblHigh5 = new System.Windows.Forms.Label();
			this.lblHigh6 = new System.Windows.Forms.Label();
			this.lblHigh1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblMed8 = new System.Windows.Forms.Label();
			this.lblMed7 = new System.Windows.Forms.Label();
			this.lblMed4 = new System.Windows.Forms.Label();
			this.lblMed3 = new System.Windows.Forms.Label();
			this.lblMed2 = new System.Windows.Forms.Label();
			this.lblMed5 = new System.Windows.Forms.Label();
			this.lblMed6 = new System.Windows.Forms.Label();
			this.lblMed1 = new System.Windows.Forms.Label();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panelModule = new System.Windows.Forms.Panel();
			this.btnModSearch = new System.Windows.Forms.Button();
			this.txtModSearch = new System.Windows.Forms.TextBox();
			this.comboGroup4 = new System.Windows.Forms.ComboBox();
			this.comboGroup3 = new System.Windows.Forms.ComboBox();
			this.comboGroup2 = new System.Windows.Forms.ComboBox();
			this.lblModuleGroup = new System.Windows.Forms.Label();
			this.listModules = new System.Windows.Forms.ListBox();
			this.comboGroup1 = new System.Windows.Forms.ComboBox();
			this.gbLow = new System.Windows.Forms.GroupBox();
			this.lblLow8 = new System.Windows.Forms.Label();
			this.lblLow7 = new System.Windows.Forms.Label();
			this.lblLow4 = new System.Windows.Forms.Label();
			this.lblLow3 = new System.Windows.Forms.Label();
			this.lblLow2 = new System.Windows.Forms.Label();
			this.lblLow5 = new System.Windows.Forms.Label();
			this.lblLow6 = new System.Windows.Forms.Label();
			this.lblLow1 = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemFile = new System.Windows.Forms.MenuItem();
			this.menuItemBlankFitting = new System.Windows.Forms.MenuItem();
			this.menuItemLoadFitting = new System.Windows.Forms.MenuItem();
			this.menuItemLoadCharacter = new System.Windows.Forms.MenuItem();
			this.menuItemSaveFitting = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItemExport = new System.Windows.Forms.MenuItem();
			this.menuItemOptions = new System.Windows.Forms.MenuItem();
			this.menuEnforceFittingRestraints = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.menuItemQuickHelp = new System.Windows.Forms.MenuItem();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelLeft.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panelShip.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabControlFittingDetails.SuspendLayout();
			this.tabPageOverview.SuspendLayout();
			this.tabPageShield.SuspendLayout();
			this.tabPageCapacitor.SuspendLayout();
			this.tabPageArmour.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panelModule.SuspendLayout();
			this.gbLow.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 688);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(1032, 22);
			this.statusBar.TabIndex = 0;
			// 
			// splitStatus
			// 
			this.splitStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitStatus.Location = new System.Drawing.Point(0, 685);
			this.splitStatus.Name = "splitStatus";
			this.splitStatus.Size = new System.Drawing.Size(1032, 3);
			this.splitStatus.TabIndex = 1;
			this.splitStatus.TabStop = false;
			// 
			// panelLeft
			// 
			this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelLeft.Controls.Add(this.groupBox6);
			this.panelLeft.Controls.Add(this.btnSaveSf);
			this.panelLeft.Controls.Add(this.btnLoadSf);
			this.panelLeft.Controls.Add(this.label2);
			this.panelLeft.Controls.Add(this.comboShipClass);
			this.panelLeft.Controls.Add(this.comboShipRace);
			this.panelLeft.Controls.Add(this.listShips);
			this.panelLeft.Controls.Add(this.btnLoadChar);
			this.panelLeft.Controls.Add(this.groupBox1);
			this.panelLeft.Controls.Add(this.label1);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(208, 685);
			this.panelLeft.TabIndex = 2;
			// 
			// groupBox6
			// 
			this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox6.Controls.Add(this.rtbShipDesc);
			this.groupBox6.Location = new System.Drawing.Point(8, 544);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(184, 136);
			this.groupBox6.TabIndex = 12;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Ship Description";
			// 
			// rtbShipDesc
			// 
			this.rtbShipDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbShipDesc.Location = new System.Drawing.Point(3, 16);
			this.rtbShipDesc.Name = "rtbShipDesc";
			this.rtbShipDesc.Size = new System.Drawing.Size(178, 117);
			this.rtbShipDesc.TabIndex = 0;
			this.rtbShipDesc.Text = "";
			// 
			// btnSaveSf
			// 
			this.btnSaveSf.Location = new System.Drawing.Point(120, 104);
			this.btnSaveSf.Name = "btnSaveSf";
			this.btnSaveSf.TabIndex = 11;
			this.btnSaveSf.Text = "Save Fitting";
			this.btnSaveSf.Click += new System.EventHandler(this.btnSaveSf_Click);
			// 
			// btnLoadSf
			// 
			this.btnLoadSf.Location = new System.Drawing.Point(8, 104);
			this.btnLoadSf.Name = "btnLoadSf";
			this.btnLoadSf.TabIndex = 10;
			this.btnLoadSf.Text = "Load Fitting";
			this.btnLoadSf.Click += new System.EventHandler(this.btnLoadSf_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 208);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 23);
			this.label2.TabIndex = 9;
			this.label2.Text = "Ship Class:";
			// 
			// comboShipClass
			// 
			this.comboShipClass.Items.AddRange(new object[] {
																"Assault Ship",
																"Battlecruiser",
																"Battleship",
																"Covert Op",
																"Cruiser",
																"Destroyer",
																"Frigate",
																"Heavy Assault Ship",
																"Industrial Ship",
																"Interceptor",
																"Logistics",
																"Mining Barge",
																"Shuttle",
																"All"});
			this.comboShipClass.Location = new System.Drawing.Point(72, 208);
			this.comboShipClass.Name = "comboShipClass";
			this.comboShipClass.Size = new System.Drawing.Size(120, 21);
			this.comboShipClass.TabIndex = 7;
			this.comboShipClass.Text = "All";
			this.comboShipClass.SelectedIndexChanged += new System.EventHandler(this.comboShipClass_SelectedIndexChanged);
			// 
			// comboShipRace
			// 
			this.comboShipRace.Items.AddRange(new object[] {
															   "Amarr",
															   "Caldari",
															   "Gallente",
															   "Minmatar",
															   "ORE",
															   "Faction",
															   "All"});
			this.comboShipRace.Location = new System.Drawing.Point(72, 176);
			this.comboShipRace.Name = "comboShipRace";
			this.comboShipRace.Size = new System.Drawing.Size(120, 21);
			this.comboShipRace.TabIndex = 6;
			this.comboShipRace.Text = "All";
			this.comboShipRace.SelectedIndexChanged += new System.EventHandler(this.comboShipRace_SelectedIndexChanged);
			// 
			// listShips
			// 
			this.listShips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listShips.Location = new System.Drawing.Point(8, 240);
			this.listShips.Name = "listShips";
			this.listShips.Size = new System.Drawing.Size(184, 303);
			this.listShips.Sorted = true;
			this.listShips.TabIndex = 3;
			this.listShips.DoubleClick += new System.EventHandler(this.listShips_DoubleClick);
			this.listShips.SelectedIndexChanged += new System.EventHandler(this.listShips_SelectedIndexChanged);
			// 
			// btnLoadChar
			// 
			this.btnLoadChar.Location = new System.Drawing.Point(8, 136);
			this.btnLoadChar.Name = "btnLoadChar";
			this.btnLoadChar.Size = new System.Drawing.Size(112, 23);
			this.btnLoadChar.TabIndex = 0;
			this.btnLoadChar.Text = "Load Character File";
			this.btnLoadChar.Click += new System.EventHandler(this.btnLoadChar_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.lblShipLabel);
			this.groupBox1.Controls.Add(this.lblShipName);
			this.groupBox1.Controls.Add(this.lblCharLabel);
			this.groupBox1.Controls.Add(this.lblCharName);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(192, 88);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Fitting Details";
			// 
			// lblShipLabel
			// 
			this.lblShipLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblShipLabel.Location = new System.Drawing.Point(8, 52);
			this.lblShipLabel.Name = "lblShipLabel";
			this.lblShipLabel.Size = new System.Drawing.Size(64, 16);
			this.lblShipLabel.TabIndex = 3;
			this.lblShipLabel.Text = "Ship:";
			// 
			// lblShipName
			// 
			this.lblShipName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblShipName.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblShipName.Location = new System.Drawing.Point(80, 52);
			this.lblShipName.Name = "lblShipName";
			this.lblShipName.Size = new System.Drawing.Size(104, 16);
			this.lblShipName.TabIndex = 4;
			// 
			// lblCharLabel
			// 
			this.lblCharLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCharLabel.Location = new System.Drawing.Point(8, 24);
			this.lblCharLabel.Name = "lblCharLabel";
			this.lblCharLabel.Size = new System.Drawing.Size(64, 16);
			this.lblCharLabel.TabIndex = 1;
			this.lblCharLabel.Text = "Character:";
			// 
			// lblCharName
			// 
			this.lblCharName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblCharName.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblCharName.Location = new System.Drawing.Point(80, 24);
			this.lblCharName.Name = "lblCharName";
			this.lblCharName.Size = new System.Drawing.Size(104, 16);
			this.lblCharName.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 176);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 23);
			this.label1.TabIndex = 8;
			this.label1.Text = "Ship Race:";
			// 
			// splitLeft
			// 
			this.splitLeft.Location = new System.Drawing.Point(208, 0);
			this.splitLeft.Name = "splitLeft";
			this.splitLeft.Size = new System.Drawing.Size(3, 685);
			this.splitLeft.TabIndex = 3;
			this.splitLeft.TabStop = false;
			// 
			// splitModules
			// 
			this.splitModules.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitModules.Location = new System.Drawing.Point(211, 682);
			this.splitModules.Name = "splitModules";
			this.splitModules.Size = new System.Drawing.Size(821, 3);
			this.splitModules.TabIndex = 5;
			this.splitModules.TabStop = false;
			// 
			// panelShip
			// 
			this.panelShip.AllowDrop = true;
			this.panelShip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelShip.Controls.Add(this.splitter3);
			this.panelShip.Controls.Add(this.panel2);
			this.panelShip.Controls.Add(this.splitter1);
			this.panelShip.Controls.Add(this.panel1);
			this.panelShip.Controls.Add(this.groupBox3);
			this.panelShip.Controls.Add(this.groupBox2);
			this.panelShip.Controls.Add(this.splitter2);
			this.panelShip.Controls.Add(this.panelModule);
			this.panelShip.Controls.Add(this.gbLow);
			this.panelShip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelShip.Location = new System.Drawing.Point(211, 0);
			this.panelShip.Name = "panelShip";
			this.panelShip.Size = new System.Drawing.Size(821, 682);
			this.panelShip.TabIndex = 6;
			// 
			// splitter3
			// 
			this.splitter3.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter3.Location = new System.Drawing.Point(638, 103);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(3, 404);
			this.splitter3.TabIndex = 58;
			this.splitter3.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.groupBox5);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(641, 103);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(176, 404);
			this.panel2.TabIndex = 57;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.lblDuration);
			this.groupBox5.Controls.Add(this.label9);
			this.groupBox5.Controls.Add(this.lblActCost);
			this.groupBox5.Controls.Add(this.label8);
			this.groupBox5.Controls.Add(this.lblModSlotSize);
			this.groupBox5.Controls.Add(this.label7);
			this.groupBox5.Controls.Add(this.lblModName);
			this.groupBox5.Controls.Add(this.rtbModDesc);
			this.groupBox5.Controls.Add(this.lblModCpuVal);
			this.groupBox5.Controls.Add(this.lblModPowVal);
			this.groupBox5.Controls.Add(this.lblModCPU);
			this.groupBox5.Controls.Add(this.lblModPow);
			this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox5.Location = new System.Drawing.Point(0, 0);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(172, 400);
			this.groupBox5.TabIndex = 7;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Module Info";
			// 
			// lblDuration
			// 
			this.lblDuration.Location = new System.Drawing.Point(64, 112);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Size = new System.Drawing.Size(96, 24);
			this.lblDuration.TabIndex = 11;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 112);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(58, 24);
			this.label9.TabIndex = 10;
			this.label9.Text = "Duration:";
			// 
			// lblActCost
			// 
			this.lblActCost.Location = new System.Drawing.Point(64, 96);
			this.lblActCost.Name = "lblActCost";
			this.lblActCost.Size = new System.Drawing.Size(96, 24);
			this.lblActCost.TabIndex = 9;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 96);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 24);
			this.label8.TabIndex = 8;
			this.label8.Text = "Act. Cost:";
			// 
			// lblModSlotSize
			// 
			this.lblModSlotSize.Location = new System.Drawing.Point(64, 80);
			this.lblModSlotSize.Name = "lblModSlotSize";
			this.lblModSlotSize.Size = new System.Drawing.Size(96, 24);
			this.lblModSlotSize.TabIndex = 7;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 80);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 24);
			this.label7.TabIndex = 6;
			this.label7.Text = "Slot:";
			// 
			// lblModName
			// 
			this.lblModName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblModName.Location = new System.Drawing.Point(8, 16);
			this.lblModName.Name = "lblModName";
			this.lblModName.Size = new System.Drawing.Size(160, 32);
			this.lblModName.TabIndex = 5;
			// 
			// rtbModDesc
			// 
			this.rtbModDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.rtbModDesc.Location = new System.Drawing.Point(3, 176);
			this.rtbModDesc.Name = "rtbModDesc";
			this.rtbModDesc.Size = new System.Drawing.Size(166, 216);
			this.rtbModDesc.TabIndex = 4;
			this.rtbModDesc.Text = "";
			// 
			// lblModCpuVal
			// 
			this.lblModCpuVal.Location = new System.Drawing.Point(64, 64);
			this.lblModCpuVal.Name = "lblModCpuVal";
			this.lblModCpuVal.Size = new System.Drawing.Size(96, 24);
			this.lblModCpuVal.TabIndex = 3;
			// 
			// lblModPowVal
			// 
			this.lblModPowVal.Location = new System.Drawing.Point(64, 48);
			this.lblModPowVal.Name = "lblModPowVal";
			this.lblModPowVal.Size = new System.Drawing.Size(96, 24);
			this.lblModPowVal.TabIndex = 2;
			// 
			// lblModCPU
			// 
			this.lblModCPU.Location = new System.Drawing.Point(8, 64);
			this.lblModCPU.Name = "lblModCPU";
			this.lblModCPU.Size = new System.Drawing.Size(32, 24);
			this.lblModCPU.TabIndex = 1;
			this.lblModCPU.Text = "CPU:";
			// 
			// lblModPow
			// 
			this.lblModPow.Location = new System.Drawing.Point(8, 48);
			this.lblModPow.Name = "lblModPow";
			this.lblModPow.Size = new System.Drawing.Size(32, 24);
			this.lblModPow.TabIndex = 0;
			this.lblModPow.Text = "PG:";
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 100);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(817, 3);
			this.splitter1.TabIndex = 56;
			this.splitter1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.tabControlFittingDetails);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(817, 100);
			this.panel1.TabIndex = 55;
			// 
			// tabControlFittingDetails
			// 
			this.tabControlFittingDetails.Controls.Add(this.tabPageOverview);
			this.tabControlFittingDetails.Controls.Add(this.tabPageCapacitor);
			this.tabControlFittingDetails.Controls.Add(this.tabPageShield);
			this.tabControlFittingDetails.Controls.Add(this.tabPageArmour);
			this.tabControlFittingDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlFittingDetails.Enabled = false;
			this.tabControlFittingDetails.Location = new System.Drawing.Point(0, 0);
			this.tabControlFittingDetails.Name = "tabControlFittingDetails";
			this.tabControlFittingDetails.SelectedIndex = 0;
			this.tabControlFittingDetails.Size = new System.Drawing.Size(813, 96);
			this.tabControlFittingDetails.TabIndex = 1;
			this.tabControlFittingDetails.SelectedIndexChanged += new System.EventHandler(this.tabControlFittingDetails_SelectedIndexChanged);
			// 
			// tabPageOverview
			// 
			this.tabPageOverview.Controls.Add(this.lblCapVal);
			this.tabPageOverview.Controls.Add(this.label10);
			this.tabPageOverview.Controls.Add(this.lblPow);
			this.tabPageOverview.Controls.Add(this.lblCpuVal);
			this.tabPageOverview.Controls.Add(this.label6);
			this.tabPageOverview.Controls.Add(this.lblPowVal);
			this.tabPageOverview.Controls.Add(this.lblArmourVal);
			this.tabPageOverview.Controls.Add(this.label5);
			this.tabPageOverview.Controls.Add(this.lblShieldVal);
			this.tabPageOverview.Controls.Add(this.label3);
			this.tabPageOverview.Location = new System.Drawing.Point(4, 22);
			this.tabPageOverview.Name = "tabPageOverview";
			this.tabPageOverview.Size = new System.Drawing.Size(805, 70);
			this.tabPageOverview.TabIndex = 0;
			this.tabPageOverview.Text = "Overview";
			// 
			// lblCapVal
			// 
			this.lblCapVal.Location = new System.Drawing.Point(544, 8);
			this.lblCapVal.Name = "lblCapVal";
			this.lblCapVal.Size = new System.Drawing.Size(184, 23);
			this.lblCapVal.TabIndex = 20;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(480, 8);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(56, 23);
			this.label10.TabIndex = 19;
			this.label10.Text = "Capacitor:";
			// 
			// lblPow
			// 
			this.lblPow.Location = new System.Drawing.Point(16, 8);
			this.lblPow.Name = "lblPow";
			this.lblPow.Size = new System.Drawing.Size(40, 23);
			this.lblPow.TabIndex = 5;
			this.lblPow.Text = "Power:";
			// 
			// lblCpuVal
			// 
			this.lblCpuVal.Location = new System.Drawing.Point(56, 40);
			this.lblCpuVal.Name = "lblCpuVal";
			this.lblCpuVal.Size = new System.Drawing.Size(232, 23);
			this.lblCpuVal.TabIndex = 14;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 23);
			this.label6.TabIndex = 13;
			this.label6.Text = "CPU:";
			// 
			// lblPowVal
			// 
			this.lblPowVal.Location = new System.Drawing.Point(56, 8);
			this.lblPowVal.Name = "lblPowVal";
			this.lblPowVal.Size = new System.Drawing.Size(232, 23);
			this.lblPowVal.TabIndex = 6;
			// 
			// lblArmourVal
			// 
			this.lblArmourVal.Location = new System.Drawing.Point(344, 40);
			this.lblArmourVal.Name = "lblArmourVal";
			this.lblArmourVal.Size = new System.Drawing.Size(128, 23);
			this.lblArmourVal.TabIndex = 18;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(296, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 23);
			this.label5.TabIndex = 17;
			this.label5.Text = "Armour:";
			// 
			// lblShieldVal
			// 
			this.lblShieldVal.Location = new System.Drawing.Point(344, 8);
			this.lblShieldVal.Name = "lblShieldVal";
			this.lblShieldVal.Size = new System.Drawing.Size(128, 23);
			this.lblShieldVal.TabIndex = 16;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(296, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 23);
			this.label3.TabIndex = 15;
			this.label3.Text = "Shield:";
			// 
			// tabPageShield
			// 
			this.tabPageShield.Controls.Add(this.lblShieldDetailTherm);
			this.tabPageShield.Controls.Add(this.lblShieldDetailKin);
			this.tabPageShield.Controls.Add(this.lblShieldDetailExp);
			this.tabPageShield.Controls.Add(this.lblShieldDetailEM);
			this.tabPageShield.Controls.Add(this.label21);
			this.tabPageShield.Controls.Add(this.label19);
			this.tabPageShield.Controls.Add(this.label17);
			this.tabPageShield.Controls.Add(this.label15);
			this.tabPageShield.Controls.Add(this.lblShieldDetailShieldPerSecond);
			this.tabPageShield.Controls.Add(this.label20);
			this.tabPageShield.Controls.Add(this.lblShieldDetailRecharge);
			this.tabPageShield.Controls.Add(this.label16);
			this.tabPageShield.Controls.Add(this.lblShieldDetailShield);
			this.tabPageShield.Controls.Add(this.label18);
			this.tabPageShield.Controls.Add(this.label4);
			this.tabPageShield.Controls.Add(this.listShieldActiveModules);
			this.tabPageShield.Location = new System.Drawing.Point(4, 22);
			this.tabPageShield.Name = "tabPageShield";
			this.tabPageShield.Size = new System.Drawing.Size(805, 70);
			this.tabPageShield.TabIndex = 2;
			this.tabPageShield.Text = "Shield Details";
			// 
			// lblShieldDetailTherm
			// 
			this.lblShieldDetailTherm.Location = new System.Drawing.Point(728, 56);
			this.lblShieldDetailTherm.Name = "lblShieldDetailTherm";
			this.lblShieldDetailTherm.Size = new System.Drawing.Size(56, 23);
			this.lblShieldDetailTherm.TabIndex = 19;
			// 
			// lblShieldDetailKin
			// 
			this.lblShieldDetailKin.Location = new System.Drawing.Point(728, 40);
			this.lblShieldDetailKin.Name = "lblShieldDetailKin";
			this.lblShieldDetailKin.Size = new System.Drawing.Size(56, 23);
			this.lblShieldDetailKin.TabIndex = 18;
			// 
			// lblShieldDetailExp
			// 
			this.lblShieldDetailExp.Location = new System.Drawing.Point(728, 24);
			this.lblShieldDetailExp.Name = "lblShieldDetailExp";
			this.lblShieldDetailExp.Size = new System.Drawing.Size(56, 23);
			this.lblShieldDetailExp.TabIndex = 17;
			// 
			// lblShieldDetailEM
			// 
			this.lblShieldDetailEM.Location = new System.Drawing.Point(728, 8);
			this.lblShieldDetailEM.Name = "lblShieldDetailEM";
			this.lblShieldDetailEM.Size = new System.Drawing.Size(56, 23);
			this.lblShieldDetailEM.TabIndex = 16;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(680, 56);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(40, 23);
			this.label21.TabIndex = 15;
			this.label21.Text = "Therm:";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(680, 40);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(24, 23);
			this.label19.TabIndex = 14;
			this.label19.Text = "Kin:";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(680, 24);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(32, 23);
			this.label17.TabIndex = 13;
			this.label17.Text = "Exp:";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(680, 8);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(24, 23);
			this.label15.TabIndex = 12;
			this.label15.Text = "EM:";
			// 
			// lblShieldDetailShieldPerSecond
			// 
			this.lblShieldDetailShieldPerSecond.Location = new System.Drawing.Point(584, 8);
			this.lblShieldDetailShieldPerSecond.Name = "lblShieldDetailShieldPerSecond";
			this.lblShieldDetailShieldPerSecond.Size = new System.Drawing.Size(88, 23);
			this.lblShieldDetailShieldPerSecond.TabIndex = 11;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(504, 8);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(72, 23);
			this.label20.TabIndex = 10;
			this.label20.Text = "Shield/Sec:";
			// 
			// lblShieldDetailRecharge
			// 
			this.lblShieldDetailRecharge.Location = new System.Drawing.Point(400, 40);
			this.lblShieldDetailRecharge.Name = "lblShieldDetailRecharge";
			this.lblShieldDetailRecharge.Size = new System.Drawing.Size(88, 23);
			this.lblShieldDetailRecharge.TabIndex = 9;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(336, 40);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(56, 23);
			this.label16.TabIndex = 8;
			this.label16.Text = "Recharge:";
			// 
			// lblShieldDetailShield
			// 
			this.lblShieldDetailShield.Location = new System.Drawing.Point(400, 8);
			this.lblShieldDetailShield.Name = "lblShieldDetailShield";
			this.lblShieldDetailShield.Size = new System.Drawing.Size(88, 23);
			this.lblShieldDetailShield.TabIndex = 7;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(336, 8);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(56, 23);
			this.label18.TabIndex = 6;
			this.label18.Text = "Shield:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 23);
			this.label4.TabIndex = 3;
			this.label4.Text = "Active Modules:";
			// 
			// listShieldActiveModules
			// 
			this.listShieldActiveModules.AllowDrop = true;
			this.listShieldActiveModules.Location = new System.Drawing.Point(96, 8);
			this.listShieldActiveModules.Name = "listShieldActiveModules";
			this.listShieldActiveModules.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listShieldActiveModules.Size = new System.Drawing.Size(232, 56);
			this.listShieldActiveModules.TabIndex = 2;
			this.listShieldActiveModules.SelectedIndexChanged += new System.EventHandler(this.listShieldActiveModules_SelectedIndexChanged);
			// 
			// tabPageCapacitor
			// 
			this.tabPageCapacitor.Controls.Add(this.lblCapDetailCapOut);
			this.tabPageCapacitor.Controls.Add(this.label14);
			this.tabPageCapacitor.Controls.Add(this.lblCapDetailUsed);
			this.tabPageCapacitor.Controls.Add(this.label13);
			this.tabPageCapacitor.Controls.Add(this.lblCapDetailSustainable);
			this.tabPageCapacitor.Controls.Add(this.label12);
			this.tabPageCapacitor.Controls.Add(this.lblCapDetailRechargeVal);
			this.tabPageCapacitor.Controls.Add(this.label11);
			this.tabPageCapacitor.Controls.Add(this.lblCapDetailCapVal);
			this.tabPageCapacitor.Controls.Add(this.lblCap);
			this.tabPageCapacitor.Controls.Add(this.lblCapActiveMods);
			this.tabPageCapacitor.Controls.Add(this.listCapActiveModules);
			this.tabPageCapacitor.Location = new System.Drawing.Point(4, 22);
			this.tabPageCapacitor.Name = "tabPageCapacitor";
			this.tabPageCapacitor.Size = new System.Drawing.Size(805, 70);
			this.tabPageCapacitor.TabIndex = 1;
			this.tabPageCapacitor.Text = "Capacitor Details";
			// 
			// lblCapDetailCapOut
			// 
			this.lblCapDetailCapOut.Location = new System.Drawing.Point(624, 40);
			this.lblCapDetailCapOut.Name = "lblCapDetailCapOut";
			this.lblCapDetailCapOut.Size = new System.Drawing.Size(112, 23);
			this.lblCapDetailCapOut.TabIndex = 11;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(496, 40);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(120, 23);
			this.label14.TabIndex = 10;
			this.label14.Text = "Cap out in:";
			// 
			// lblCapDetailUsed
			// 
			this.lblCapDetailUsed.Location = new System.Drawing.Point(624, 24);
			this.lblCapDetailUsed.Name = "lblCapDetailUsed";
			this.lblCapDetailUsed.Size = new System.Drawing.Size(112, 23);
			this.lblCapDetailUsed.TabIndex = 9;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(496, 24);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(120, 23);
			this.label13.TabIndex = 8;
			this.label13.Text = "Used Cap/Sec:";
			// 
			// lblCapDetailSustainable
			// 
			this.lblCapDetailSustainable.Location = new System.Drawing.Point(624, 8);
			this.lblCapDetailSustainable.Name = "lblCapDetailSustainable";
			this.lblCapDetailSustainable.Size = new System.Drawing.Size(112, 23);
			this.lblCapDetailSustainable.TabIndex = 7;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(496, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(120, 23);
			this.label12.TabIndex = 6;
			this.label12.Text = "Sustainable Cap/Sec:";
			// 
			// lblCapDetailRechargeVal
			// 
			this.lblCapDetailRechargeVal.Location = new System.Drawing.Point(400, 40);
			this.lblCapDetailRechargeVal.Name = "lblCapDetailRechargeVal";
			this.lblCapDetailRechargeVal.Size = new System.Drawing.Size(88, 23);
			this.lblCapDetailRechargeVal.TabIndex = 5;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(336, 40);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(56, 23);
			this.label11.TabIndex = 4;
			this.label11.Text = "Recharge:";
			// 
			// lblCapDetailCapVal
			// 
			this.lblCapDetailCapVal.Location = new System.Drawing.Point(400, 8);
			this.lblCapDetailCapVal.Name = "lblCapDetailCapVal";
			this.lblCapDetailCapVal.Size = new System.Drawing.Size(88, 23);
			this.lblCapDetailCapVal.TabIndex = 3;
			// 
			// lblCap
			// 
			this.lblCap.Location = new System.Drawing.Point(336, 8);
			this.lblCap.Name = "lblCap";
			this.lblCap.Size = new System.Drawing.Size(56, 23);
			this.lblCap.TabIndex = 2;
			this.lblCap.Text = "Capacitor:";
			// 
			// lblCapActiveMods
			// 
			this.lblCapActiveMods.Location = new System.Drawing.Point(8, 8);
			this.lblCapActiveMods.Name = "lblCapActiveMods";
			this.lblCapActiveMods.Size = new System.Drawing.Size(88, 23);
			this.lblCapActiveMods.TabIndex = 1;
			this.lblCapActiveMods.Text = "Active Modules:";
			// 
			// listCapActiveModules
			// 
			this.listCapActiveModules.AllowDrop = true;
			this.listCapActiveModules.Location = new System.Drawing.Point(96, 8);
			this.listCapActiveModules.Name = "listCapActiveModules";
			this.listCapActiveModules.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listCapActiveModules.Size = new System.Drawing.Size(232, 56);
			this.listCapActiveModules.TabIndex = 0;
			this.listCapActiveModules.SelectedIndexChanged += new System.EventHandler(this.listCapActiveModules_SelectedIndexChanged);
			// 
			// tabPageArmour
			// 
			this.tabPageArmour.Controls.Add(this.lblArmourDetailArmour);
			this.tabPageArmour.Controls.Add(this.label24);
			this.tabPageArmour.Controls.Add(this.lblArmourDetailTherm);
			this.tabPageArmour.Controls.Add(this.lblArmourDetailKin);
			this.tabPageArmour.Controls.Add(this.lblArmourDetailExp);
			this.tabPageArmour.Controls.Add(this.lblArmourDetailEM);
			this.tabPageArmour.Controls.Add(this.label26);
			this.tabPageArmour.Controls.Add(this.label27);
			this.tabPageArmour.Controls.Add(this.label28);
			this.tabPageArmour.Controls.Add(this.label29);
			this.tabPageArmour.Controls.Add(this.label22);
			this.tabPageArmour.Controls.Add(this.listArmourActiveModules);
			this.tabPageArmour.Location = new System.Drawing.Point(4, 22);
			this.tabPageArmour.Name = "tabPageArmour";
			this.tabPageArmour.Size = new System.Drawing.Size(805, 70);
			this.tabPageArmour.TabIndex = 3;
			this.tabPageArmour.Text = "Armour Details";
			// 
			// lblArmourDetailArmour
			// 
			this.lblArmourDetailArmour.Location = new System.Drawing.Point(400, 8);
			this.lblArmourDetailArmour.Name = "lblArmourDetailArmour";
			this.lblArmourDetailArmour.Size = new System.Drawing.Size(88, 23);
			this.lblArmourDetailArmour.TabIndex = 29;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(336, 8);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(56, 23);
			this.label24.TabIndex = 28;
			this.label24.Text = "Armour:";
			// 
			// lblArmourDetailTherm
			// 
			this.lblArmourDetailTherm.Location = new System.Drawing.Point(728, 56);
			this.lblArmourDetailTherm.Name = "lblArmourDetailTherm";
			this.lblArmourDetailTherm.Size = new System.Drawing.Size(56, 23);
			this.lblArmourDetailTherm.TabIndex = 27;
			// 
			// lblArmourDetailKin
			// 
			this.lblArmourDetailKin.Location = new System.Drawing.Point(728, 40);
			this.lblArmourDetailKin.Name = "lblArmourDetailKin";
			this.lblArmourDetailKin.Size = new System.Drawing.Size(56, 23);
			this.lblArmourDetailKin.TabIndex = 26;
			// 
			// lblArmourDetailExp
			// 
			this.lblArmourDetailExp.Location = new System.Drawing.Point(728, 24);
			this.lblArmourDetailExp.Name = "lblArmourDetailExp";
			this.lblArmourDetailExp.Size = new System.Drawing.Size(56, 23);
			this.lblArmourDetailExp.TabIndex = 25;
			// 
			// lblArmourDetailEM
			// 
			this.lblArmourDetailEM.Location = new System.Drawing.Point(728, 8);
			this.lblArmourDetailEM.Name = "lblArmourDetailEM";
			this.lblArmourDetailEM.Size = new System.Drawing.Size(56, 23);
			this.lblArmourDetailEM.TabIndex = 24;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(680, 56);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(40, 23);
			this.label26.TabIndex = 23;
			this.label26.Text = "Therm:";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(680, 40);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(24, 23);
			this.label27.TabIndex = 22;
			this.label27.Text = "Kin:";
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(680, 24);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(32, 23);
			this.label28.TabIndex = 21;
			this.label28.Text = "Exp:";
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(680, 8);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(24, 23);
			this.label29.TabIndex = 20;
			this.label29.Text = "EM:";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(8, 8);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(88, 23);
			this.label22.TabIndex = 5;
			this.label22.Text = "Active Modules:";
			// 
			// listArmourActiveModules
			// 
			this.listArmourActiveModules.AllowDrop = true;
			this.listArmourActiveModules.Location = new System.Drawing.Point(96, 8);
			this.listArmourActiveModules.Name = "listArmourActiveModules";
			this.listArmourActiveModules.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listArmourActiveModules.Size = new System.Drawing.Size(232, 56);
			this.listArmourActiveModules.TabIndex = 4;
			this.listArmourActiveModules.SelectedIndexChanged += new System.EventHandler(this.listArmourActiveModules_SelectedIndexChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.groupBox3.Controls.Add(this.lblHigh8);
			this.groupBox3.Controls.Add(this.lblHigh7);
			this.groupBox3.Controls.Add(this.lblHigh4);
			this.groupBox3.Controls.Add(this.lblHigh3);
			this.groupBox3.Controls.Add(this.lblHigh2);
			this.groupBox3.Controls.Add(this.lblHigh5);
			this.groupBox3.Controls.Add(this.lblHigh6);
			this.groupBox3.Controls.Add(this.lblHigh1);
			this.groupBox3.Location = new System.Drawing.Point(8, 120);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(624, 120);
			this.groupBox3.TabIndex = 54;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "High Slots";
			// 
			// lblHigh8
			// 
			this.lblHigh8.AllowDrop = true;
			this.lblHigh8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHigh8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHigh8.Enabled = false;
			this.lblHigh8.Location = new System.Drawing.Point(464, 72);
			this.lblHigh8.Name = "lblHigh8";
			this.lblHigh8.Size = new System.Drawing.Size(144, 40);
			this.lblHigh8.TabIndex = 58;
			this.lblHigh8.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblHigh8.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblHigh8.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblHigh8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblHigh7
			// 
			this.lblHigh7.AllowDrop = true;
			this.lblHigh7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHigh7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHigh7.Enabled = false;
			this.lblHigh7.Location = new System.Drawing.Point(312, 72);
			this.lblHigh7.Name = "lblHigh7";
			this.lblHigh7.Size = new System.Drawing.Size(144, 40);
			this.lblHigh7.TabIndex = 57;
			this.lblHigh7.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblHigh7.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblHigh7.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblHigh7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblHigh4
			// 
			this.lblHigh4.AllowDrop = true;
			this.lblHigh4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHigh4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHigh4.Enabled = false;
			this.lblHigh4.Location = new System.Drawing.Point(464, 24);
			this.lblHigh4.Name = "lblHigh4";
			this.lblHigh4.Size = new System.Drawing.Size(144, 40);
			this.lblHigh4.TabIndex = 56;
			this.lblHigh4.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblHigh4.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblHigh4.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblHigh4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblHigh3
			// 
			this.lblHigh3.AllowDrop = true;
			this.lblHigh3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHigh3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHigh3.Enabled = false;
			this.lblHigh3.Location = new System.Drawing.Point(312, 24);
			this.lblHigh3.Name = "lblHigh3";
			this.lblHigh3.Size = new System.Drawing.Size(144, 40);
			this.lblHigh3.TabIndex = 55;
			this.lblHigh3.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblHigh3.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblHigh3.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblHigh3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblHigh2
			// 
			this.lblHigh2.AllowDrop = true;
			this.lblHigh2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHigh2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHigh2.Enabled = false;
			this.lblHigh2.Location = new System.Drawing.Point(160, 24);
			this.lblHigh2.Name = "lblHigh2";
			this.lblHigh2.Size = new System.Drawing.Size(144, 40);
			this.lblHigh2.TabIndex = 54;
			this.lblHigh2.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblHigh2.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblHigh2.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblHigh2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblHigh5
			// 
			this.lblHigh5.AllowDrop = true;
			this.lblHigh5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHigh5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHigh5.Enabled = false;
			this.lblHigh5.Location = new System.Drawing.Point(8, 72);
			this.lblHigh5.Name = "lblHigh5";
			this.lblHigh5.Size = new System.Drawing.Size(144, 40);
			this.lblHigh5.TabIndex = 8;
			this.lblHigh5.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblHigh5.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblHigh5.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblHigh5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblHigh6
			// 
			this.lblHigh6.AllowDrop = true;
			this.lblHigh6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHigh6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHigh6.Enabled = false;
			this.lblHigh6.Location = new System.Drawing.Point(160, 72);
			this.lblHigh6.Name = "lblHigh6";
			this.lblHigh6.Size = new System.Drawing.Size(144, 40);
			this.lblHigh6.TabIndex = 11;
			this.lblHigh6.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblHigh6.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblHigh6.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblHigh6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblHigh1
			// 
			this.lblHigh1.AllowDrop = true;
			this.lblHigh1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHigh1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHigh1.Enabled = false;
			this.lblHigh1.Location = new System.Drawing.Point(8, 24);
			this.lblHigh1.Name = "lblHigh1";
			this.lblHigh1.Size = new System.Drawing.Size(144, 40);
			this.lblHigh1.TabIndex = 53;
			this.lblHigh1.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblHigh1.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblHigh1.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblHigh1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.groupBox2.Controls.Add(this.lblMed8);
			this.groupBox2.Controls.Add(this.lblMed7);
			this.groupBox2.Controls.Add(this.lblMed4);
			this.groupBox2.Controls.Add(this.lblMed3);
			this.groupBox2.Controls.Add(this.lblMed2);
			this.groupBox2.Controls.Add(this.lblMed5);
			this.groupBox2.Controls.Add(this.lblMed6);
			this.groupBox2.Controls.Add(this.lblMed1);
			this.groupBox2.Location = new System.Drawing.Point(8, 248);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(624, 120);
			this.groupBox2.TabIndex = 53;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Med Slots";
			// 
			// lblMed8
			// 
			this.lblMed8.AllowDrop = true;
			this.lblMed8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMed8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMed8.Enabled = false;
			this.lblMed8.Location = new System.Drawing.Point(464, 72);
			this.lblMed8.Name = "lblMed8";
			this.lblMed8.Size = new System.Drawing.Size(144, 40);
			this.lblMed8.TabIndex = 58;
			this.lblMed8.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblMed8.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblMed8.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblMed8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblMed7
			// 
			this.lblMed7.AllowDrop = true;
			this.lblMed7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMed7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMed7.Enabled = false;
			this.lblMed7.Location = new System.Drawing.Point(312, 72);
			this.lblMed7.Name = "lblMed7";
			this.lblMed7.Size = new System.Drawing.Size(144, 40);
			this.lblMed7.TabIndex = 57;
			this.lblMed7.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblMed7.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblMed7.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblMed7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblMed4
			// 
			this.lblMed4.AllowDrop = true;
			this.lblMed4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMed4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMed4.Enabled = false;
			this.lblMed4.Location = new System.Drawing.Point(464, 24);
			this.lblMed4.Name = "lblMed4";
			this.lblMed4.Size = new System.Drawing.Size(144, 40);
			this.lblMed4.TabIndex = 56;
			this.lblMed4.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblMed4.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblMed4.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblMed4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblMed3
			// 
			this.lblMed3.AllowDrop = true;
			this.lblMed3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMed3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMed3.Enabled = false;
			this.lblMed3.Location = new System.Drawing.Point(312, 24);
			this.lblMed3.Name = "lblMed3";
			this.lblMed3.Size = new System.Drawing.Size(144, 40);
			this.lblMed3.TabIndex = 55;
			this.lblMed3.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblMed3.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblMed3.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblMed3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblMed2
			// 
			this.lblMed2.AllowDrop = true;
			this.lblMed2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMed2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMed2.Enabled = false;
			this.lblMed2.Location = new System.Drawing.Point(160, 24);
			this.lblMed2.Name = "lblMed2";
			this.lblMed2.Size = new System.Drawing.Size(144, 40);
			this.lblMed2.TabIndex = 54;
			this.lblMed2.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblMed2.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblMed2.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblMed2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblMed5
			// 
			this.lblMed5.AllowDrop = true;
			this.lblMed5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMed5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMed5.Enabled = false;
			this.lblMed5.Location = new System.Drawing.Point(8, 72);
			this.lblMed5.Name = "lblMed5";
			this.lblMed5.Size = new System.Drawing.Size(144, 40);
			this.lblMed5.TabIndex = 8;
			this.lblMed5.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblMed5.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblMed5.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblMed5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblMed6
			// 
			this.lblMed6.AllowDrop = true;
			this.lblMed6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMed6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMed6.Enabled = false;
			this.lblMed6.Location = new System.Drawing.Point(160, 72);
			this.lblMed6.Name = "lblMed6";
			this.lblMed6.Size = new System.Drawing.Size(144, 40);
			this.lblMed6.TabIndex = 11;
			this.lblMed6.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblMed6.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblMed6.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblMed6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblMed1
			// 
			this.lblMed1.AllowDrop = true;
			this.lblMed1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMed1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMed1.Enabled = false;
			this.lblMed1.Location = new System.Drawing.Point(8, 24);
			this.lblMed1.Name = "lblMed1";
			this.lblMed1.Size = new System.Drawing.Size(144, 40);
			this.lblMed1.TabIndex = 53;
			this.lblMed1.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblMed1.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblMed1.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblMed1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(0, 507);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(817, 3);
			this.splitter2.TabIndex = 51;
			this.splitter2.TabStop = false;
			// 
			// panelModule
			// 
			this.panelModule.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelModule.Controls.Add(this.btnModSearch);
			this.panelModule.Controls.Add(this.txtModSearch);
			this.panelModule.Controls.Add(this.comboGroup4);
			this.panelModule.Controls.Add(this.comboGroup3);
			this.panelModule.Controls.Add(this.comboGroup2);
			this.panelModule.Controls.Add(this.lblModuleGroup);
			this.panelModule.Controls.Add(this.listModules);
			this.panelModule.Controls.Add(this.comboGroup1);
			this.panelModule.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelModule.Location = new System.Drawing.Point(0, 510);
			this.panelModule.Name = "panelModule";
			this.panelModule.Size = new System.Drawing.Size(817, 168);
			this.panelModule.TabIndex = 50;
			// 
			// btnModSearch
			// 
			this.btnModSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.btnModSearch.Location = new System.Drawing.Point(720, 8);
			this.btnModSearch.Name = "btnModSearch";
			this.btnModSearch.TabIndex = 19;
			this.btnModSearch.Text = "Search";
			this.btnModSearch.Click += new System.EventHandler(this.btnModSearch_Click);
			// 
			// txtModSearch
			// 
			this.txtModSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtModSearch.Location = new System.Drawing.Point(248, 8);
			this.txtModSearch.Name = "txtModSearch";
			this.txtModSearch.Size = new System.Drawing.Size(448, 20);
			this.txtModSearch.TabIndex = 18;
			this.txtModSearch.Text = "";
			// 
			// comboGroup4
			// 
			this.comboGroup4.Location = new System.Drawing.Point(8, 128);
			this.comboGroup4.Name = "comboGroup4";
			this.comboGroup4.Size = new System.Drawing.Size(232, 21);
			this.comboGroup4.TabIndex = 17;
			this.comboGroup4.SelectedIndexChanged += new System.EventHandler(this.comboGroup4_SelectedIndexChanged);
			// 
			// comboGroup3
			// 
			this.comboGroup3.Location = new System.Drawing.Point(8, 96);
			this.comboGroup3.Name = "comboGroup3";
			this.comboGroup3.Size = new System.Drawing.Size(232, 21);
			this.comboGroup3.TabIndex = 16;
			this.comboGroup3.SelectedIndexChanged += new System.EventHandler(this.comboGroup3_SelectedIndexChanged);
			// 
			// comboGroup2
			// 
			this.comboGroup2.Location = new System.Drawing.Point(8, 64);
			this.comboGroup2.Name = "comboGroup2";
			this.comboGroup2.Size = new System.Drawing.Size(232, 21);
			this.comboGroup2.TabIndex = 15;
			this.comboGroup2.SelectedIndexChanged += new System.EventHandler(this.comboGroup2_SelectedIndexChanged);
			// 
			// lblModuleGroup
			// 
			this.lblModuleGroup.Location = new System.Drawing.Point(8, 8);
			this.lblModuleGroup.Name = "lblModuleGroup";
			this.lblModuleGroup.Size = new System.Drawing.Size(136, 23);
			this.lblModuleGroup.TabIndex = 14;
			this.lblModuleGroup.Text = "Select Module:";
			this.lblModuleGroup.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// listModules
			// 
			this.listModules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listModules.Location = new System.Drawing.Point(248, 32);
			this.listModules.Name = "listModules";
			this.listModules.Size = new System.Drawing.Size(551, 121);
			this.listModules.Sorted = true;
			this.listModules.TabIndex = 11;
			this.listModules.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listModules_MouseDown);
			this.listModules.DragEnter += new System.Windows.Forms.DragEventHandler(this.listModules_DragEnter);
			this.listModules.SelectedIndexChanged += new System.EventHandler(this.listModules_SelectedIndexChanged);
			// 
			// comboGroup1
			// 
			this.comboGroup1.Location = new System.Drawing.Point(8, 32);
			this.comboGroup1.Name = "comboGroup1";
			this.comboGroup1.Size = new System.Drawing.Size(232, 21);
			this.comboGroup1.TabIndex = 10;
			this.comboGroup1.SelectedIndexChanged += new System.EventHandler(this.comboGroup1_SelectedIndexChanged);
			// 
			// gbLow
			// 
			this.gbLow.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.gbLow.Controls.Add(this.lblLow8);
			this.gbLow.Controls.Add(this.lblLow7);
			this.gbLow.Controls.Add(this.lblLow4);
			this.gbLow.Controls.Add(this.lblLow3);
			this.gbLow.Controls.Add(this.lblLow2);
			this.gbLow.Controls.Add(this.lblLow5);
			this.gbLow.Controls.Add(this.lblLow6);
			this.gbLow.Controls.Add(this.lblLow1);
			this.gbLow.Location = new System.Drawing.Point(8, 376);
			this.gbLow.Name = "gbLow";
			this.gbLow.Size = new System.Drawing.Size(624, 120);
			this.gbLow.TabIndex = 52;
			this.gbLow.TabStop = false;
			this.gbLow.Text = "Low Slots";
			// 
			// lblLow8
			// 
			this.lblLow8.AllowDrop = true;
			this.lblLow8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblLow8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLow8.Enabled = false;
			this.lblLow8.Location = new System.Drawing.Point(464, 72);
			this.lblLow8.Name = "lblLow8";
			this.lblLow8.Size = new System.Drawing.Size(144, 40);
			this.lblLow8.TabIndex = 58;
			this.lblLow8.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblLow8.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblLow8.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblLow8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblLow7
			// 
			this.lblLow7.AllowDrop = true;
			this.lblLow7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblLow7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLow7.Enabled = false;
			this.lblLow7.Location = new System.Drawing.Point(312, 72);
			this.lblLow7.Name = "lblLow7";
			this.lblLow7.Size = new System.Drawing.Size(144, 40);
			this.lblLow7.TabIndex = 57;
			this.lblLow7.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblLow7.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblLow7.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblLow7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblLow4
			// 
			this.lblLow4.AllowDrop = true;
			this.lblLow4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblLow4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLow4.Enabled = false;
			this.lblLow4.Location = new System.Drawing.Point(464, 24);
			this.lblLow4.Name = "lblLow4";
			this.lblLow4.Size = new System.Drawing.Size(144, 40);
			this.lblLow4.TabIndex = 56;
			this.lblLow4.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblLow4.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblLow4.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblLow4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblLow3
			// 
			this.lblLow3.AllowDrop = true;
			this.lblLow3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblLow3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLow3.Enabled = false;
			this.lblLow3.Location = new System.Drawing.Point(312, 24);
			this.lblLow3.Name = "lblLow3";
			this.lblLow3.Size = new System.Drawing.Size(144, 40);
			this.lblLow3.TabIndex = 55;
			this.lblLow3.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblLow3.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblLow3.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblLow3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblLow2
			// 
			this.lblLow2.AllowDrop = true;
			this.lblLow2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblLow2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLow2.Enabled = false;
			this.lblLow2.Location = new System.Drawing.Point(160, 24);
			this.lblLow2.Name = "lblLow2";
			this.lblLow2.Size = new System.Drawing.Size(144, 40);
			this.lblLow2.TabIndex = 54;
			this.lblLow2.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblLow2.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblLow2.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblLow2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblLow5
			// 
			this.lblLow5.AllowDrop = true;
			this.lblLow5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblLow5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLow5.Enabled = false;
			this.lblLow5.Location = new System.Drawing.Point(8, 72);
			this.lblLow5.Name = "lblLow5";
			this.lblLow5.Size = new System.Drawing.Size(144, 40);
			this.lblLow5.TabIndex = 8;
			this.lblLow5.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblLow5.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblLow5.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblLow5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblLow6
			// 
			this.lblLow6.AllowDrop = true;
			this.lblLow6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblLow6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLow6.Enabled = false;
			this.lblLow6.Location = new System.Drawing.Point(160, 72);
			this.lblLow6.Name = "lblLow6";
			this.lblLow6.Size = new System.Drawing.Size(144, 40);
			this.lblLow6.TabIndex = 11;
			this.lblLow6.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblLow6.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblLow6.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblLow6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// lblLow1
			// 
			this.lblLow1.AllowDrop = true;
			this.lblLow1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblLow1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblLow1.Enabled = false;
			this.lblLow1.Location = new System.Drawing.Point(8, 24);
			this.lblLow1.Name = "lblLow1";
			this.lblLow1.Size = new System.Drawing.Size(144, 40);
			this.lblLow1.TabIndex = 53;
			this.lblLow1.DragEnter += new System.Windows.Forms.DragEventHandler(this.slot_DragEnter);
			this.lblLow1.DragDrop += new System.Windows.Forms.DragEventHandler(this.slot_DragDrop);
			this.lblLow1.DoubleClick += new System.EventHandler(this.slot_DoubleClick);
			this.lblLow1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slots_MouseDown);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemFile,
																					  this.menuItemExport,
																					  this.menuItemOptions,
																					  this.menuItemHelp});
			// 
			// menuItemFile
			// 
			this.menuItemFile.Index = 0;
			this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemBlankFitting,
																					  this.menuItemLoadFitting,
																					  this.menuItemLoadCharacter,
																					  this.menuItemSaveFitting,
																					  this.menuItemExit});
			this.menuItemFile.Text = "&File";
			// 
			// menuItemBlankFitting
			// 
			this.menuItemBlankFitting.Index = 0;
			this.menuItemBlankFitting.Text = "&Blank Fitting";
			this.menuItemBlankFitting.Click += new System.EventHandler(this.menuItemBlankFitting_Click);
			// 
			// menuItemLoadFitting
			// 
			this.menuItemLoadFitting.Index = 1;
			this.menuItemLoadFitting.Text = "&Load Fitting";
			this.menuItemLoadFitting.Click += new System.EventHandler(this.btnLoadSf_Click);
			// 
			// menuItemLoadCharacter
			// 
			this.menuItemLoadCharacter.Index = 2;
			this.menuItemLoadCharacter.Text = "Load &Character";
			this.menuItemLoadCharacter.Click += new System.EventHandler(this.btnLoadChar_Click);
			// 
			// menuItemSaveFitting
			// 
			this.menuItemSaveFitting.Index = 3;
			this.menuItemSaveFitting.Text = "&Save Fitting";
			this.menuItemSaveFitting.Click += new System.EventHandler(this.btnSaveSf_Click);
			// 
			// menuItemExit
			// 
			this.menuItemExit.Index = 4;
			this.menuItemExit.Text = "E&xit";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuItemExport
			// 
			this.menuItemExport.Index = 1;
			this.menuItemExport.Text = "&Export";
			this.menuItemExport.Click += new System.EventHandler(this.menuItemExport_Click);
			// 
			// menuItemOptions
			// 
			this.menuItemOptions.Index = 2;
			this.menuItemOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuEnforceFittingRestraints});
			this.menuItemOptions.Text = "&Options";
			// 
			// menuEnforceFittingRestraints
			// 
			this.menuEnforceFittingRestraints.Checked = true;
			this.menuEnforceFittingRestraints.Index = 0;
			this.menuEnforceFittingRestraints.Text = "Enforce Fitting Restraints";
			this.menuEnforceFittingRestraints.Click += new System.EventHandler(this.menuEnforceFittingConstraints_Click);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 3;
			this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemAbout,
																					  this.menuItemQuickHelp});
			this.menuItemHelp.Text = "&Help";
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Index = 0;
			this.menuItemAbout.Text = "&About";
			// 
			// menuItemQuickHelp
			// 
			this.menuItemQuickHelp.Index = 1;
			this.menuItemQuickHelp.Text = "&Quick Help";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1032, 710);
			this.Controls.Add(this.panelShip);
			this.Controls.Add(this.splitModules);
			this.Controls.Add(this.splitLeft);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.splitStatus);
			this.Controls.Add(this.statusBar);
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.Text = "EVE Ship Fitting Tool Beta 4";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.panelLeft.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panelShip.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabControlFittingDetails.ResumeLayout(false);
			this.tabPageOverview.ResumeLayout(false);
			this.tabPageShield.ResumeLayout(false);
			this.tabPageCapacitor.ResumeLayout(false);
			this.tabPageArmour.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panelModule.ResumeLayout(false);
			this.gbLow.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// The [STAThread] attribute above puts the UI thread in a single-threaded apartment,
			// which OLE drag and drop and the common file dialogs need.
			Application.Run(new MainForm());
		}

		#region Initialization Form Methods
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// The order matters: ManageSlots must fill mySlots before DisableSlots walks it.
			// ManageSlots uses Hashtable.Add, which throws on a duplicate key, so it can run only
			// once.
			LoadDataSources();
			ManageSlots();
			DisableSlots();
		}

		private void ManageSlots()
		{
			mySlots.Add(lblLow1.Name, lblLow1);
			mySlots.Add(lblLow2.Name, lblLow2);
			mySlots.Add(lblLow3.Name, lblLow3);
			mySlots.Add(lblLow4.Name, lblLow4);
			mySlots.Add(lblLow5.Name, lblLow5);
			mySlots.Add(lblLow6.Name, lblLow6);
			mySlots.Add(lblLow7.Name, lblLow7);
			mySlots.Add(lblLow8.Name, lblLow8);

			mySlots.Add(lblMed1.Name, lblMed1);
			mySlots.Add(lblMed2.Name, lblMed2);
			mySlots.Add(lblMed3.Name, lblMed3);
			mySlots.Add(lblMed4.Name, lblMed4);
			mySlots.Add(lblMed5.Name, lblMed5);
			mySlots.Add(lblMed6.Name, lblMed6);
			mySlots.Add(lblMed7.Name, lblMed7);
			mySlots.Add(lblMed8.Name, lblMed8);

			mySlots.Add(lblHigh1.Name, lblHigh1);
			mySlots.Add(lblHigh2.Name, lblHigh2);
			mySlots.Add(lblHigh3.Name, lblHigh3);
			mySlots.Add(lblHigh4.Name, lblHigh4);
			mySlots.Add(lblHigh5.Name, lblHigh5);
			mySlots.Add(lblHigh6.Name, lblHigh6);
			mySlots.Add(lblHigh7.Name, lblHigh7);
			mySlots.Add(lblHigh8.Name, lblHigh8);
		}

		private void LoadDataSources()
		{
			// comboGroup1 is seeded with the groups under the top-level equipment group. Its
			// selection handler then fills the deeper combos or the module list.
			comboGroup1.DataSource = ModuleManager.GetMarketGroups("Ship Equipment");
			UpdateShipsList();
		}
		#endregion

		#region Display Management
		private void ClearDisplay()
		{
			// Empties the slot labels and the overview figures, but leaves the detail tabs, the
			// ship list and the ship description alone. menuItemBlankFitting_Click pairs it with
			// ClearDetailTabs.
			DisableSlots();
			lblCpuVal.Text = "";
			lblPowVal.Text = "";
			lblShieldVal.Text = "";
			lblArmourVal.Text = "";
			lblCapVal.Text = "";
			lblCharName.Text = "";
			lblShipName.Text = "";
		}

		private void DisableSlots()
		{
			// Resets all 24 labels to disabled, black and empty. An empty Text is what the drop,
			// mouse-down and double-click handlers read as an empty slot.
			foreach(Label slot in mySlots.Values)
			{
				slot.Enabled = false;
				slot.BackColor = Color.Black;
				slot.Text = "";
			}
		}

		private void EnableSlots()
		{
			Label slot;
			// Enables only the first hphigh, hpmed and hplow labels of each row and leaves the
			// others untouched, so callers run DisableSlots first. A count above 8 has no label in
			// mySlots to find. Example: hphigh 5 enables lblHigh1 to lblHigh5 and leaves lblHigh6
			// to lblHigh8 black.
			for(int i = 1; i <= sf.GetShip().hphigh; i++)
			{
				slot = (Label) mySlots["lblHigh" + i.ToString()];
				slot.Enabled = true;
				slot.BackColor = Color.White;
			}
			for(int i = 1; i <= sf.GetShip().hpmed; i++)
			{
				slot = (Label) mySlots["lblMed" + i.ToString()];
				slot.Enabled = true;
				slot.BackColor = Color.White;
			}
			for(int i = 1; i <= sf.GetShip().hplow; i++)
			{
				slot = (Label) mySlots["lblLow" + i.ToString()];
				slot.Enabled = true;
				slot.BackColor = Color.White;
			}
		}

		private void DrawSlotsAfterLoad()
		{
			Label slot;
			ArrayList modules;

			// Each list from GetSlotFittings is indexed by slot, so it must hold at least as many
			// entries as the ship has slots of that size. Entry i-1 fills label i. An entry whose
			// text is empty leaves the label reading as an empty slot.
			modules = sf.GetSlotFittings("high");
			for(int i = 1; i <= sf.GetShip().hphigh; i++)
			{
				slot = (Label) mySlots["lblHigh" + i.ToString()];
				slot.Enabled = true;
				slot.BackColor = Color.White;
				slot.Text = modules[(i-1)].ToString();
			}
			modules = sf.GetSlotFittings("med");
			for(int i = 1; i <= sf.GetShip().hpmed; i++)
			{
				slot = (Label) mySlots["lblMed" + i.ToString()];
				slot.Enabled = true;
				slot.BackColor = Color.White;
				slot.Text = modules[(i-1)].ToString();
			}
			modules = sf.GetSlotFittings("low");
			for(int i = 1; i <= sf.GetShip().hplow; i++)
			{
				slot = (Label) mySlots["lblLow" + i.ToString()];
				slot.Enabled = true;
				slot.BackColor = Color.White;
				slot.Text = modules[(i-1)].ToString();
			}
		}
		#endregion

		#region Load Fitting Details
		private void UpdateShipsList()
		{
			// The combo text is passed as it is, including the "All" entry that both combos start
			// with.
			listShips.DataSource = ShipManager.GetShipNames(
				comboShipRace.Text, comboShipClass.Text);			
		}

		private void UpdateModulesList(ArrayList dataSource)
		{
			// btnModSearch_Click sets the same DataSource directly, so the list shows whichever of
			// the two ran last.
			listModules.DataSource = dataSource;
		}
		#endregion

		#region File Operations
		private void ExportToFile(string filename)
		{
			// The using block closes the file even if a write throws. Unlike the on-screen labels,
			// these numbers are written with the current culture's decimal separator, because no
			// comma-to-dot swap is done here.
			using(StreamWriter f = new StreamWriter(filename))
			{
				f.WriteLine("EVE Ship Fitter Beta 4");
				f.WriteLine();
				f.Write("Ship Name: ");
				f.WriteLine(sf.GetShip().name);
				f.WriteLine();

				f.WriteLine("[Statistics]");
				f.Write("Power: ");
				f.Write(sf.UsedPower);
				f.Write(" / ");
				f.WriteLine(sf.ModifiedPower);
				f.Write("CPU: ");
				f.Write(sf.UsedCPU);
				f.Write(" / ");
				f.WriteLine(sf.ModifiedCPU);
				f.Write("Shield: ");
				f.WriteLine(sf.ModifiedShield);
				f.Write("Armor: ");
				f.WriteLine(sf.ModifiedArmour);
				f.Write("Capacitor: ");
				f.WriteLine(sf.ModifiedCapacitor);
				f.WriteLine();

				f.WriteLine("[High Power Slots]");
				// foreach casts each entry to string, so the slot lists must hold strings. A null
				// entry is written as an empty line.
				foreach(string s in sf.GetSlotFittings("high"))
				{
					f.WriteLine(s);
				}
				f.WriteLine();

				f.WriteLine("[Medium Power Slots]");
				foreach(string s in sf.GetSlotFittings("med"))
				{
					f.WriteLine(s);
				}
				f.WriteLine();

				f.WriteLine("[Low Power Slots]");
				foreach(string s in sf.GetSlotFittings("low"))
				{
					f.WriteLine(s);
				}
				f.WriteLine();
			}
		}
		#endregion

		#region Event Handlers

		#region Helper Functions
		/// <summary>
		/// Strips the "lbl" prefix and the trailing digit from a slot label name. Example:
		/// "lblHigh3" has length 8, so Substring(3, 4) gives "High", and "lblMed2" gives "Med". The
		/// capital first letter is kept.
		/// </summary>
		private string GetSize(string name) 
		{
			return name.Substring(3, name.Length - 4);
		}

		private int GetPosition(string name) 
		{
			// Reads only the last character, so it handles single-digit positions 1 to 8. Example:
			// "lblLow7" gives 7.
			return int.Parse(name.Substring(name.Length - 1, 1));
		}
		#endregion

		/// <summary>
		/// This is the public IShipFitterFrontEnd member, and the form passes itself to each
		/// ShipFitting it constructs. It refreshes the overview labels and then the selected detail
		/// tab. In this file only LoadFitting calls it directly.
		/// </summary>
		public void UpdateFrontEnd()
		{
			UpdatePowerDisplay();
			UpdateCpuDisplay();
			UpdateMiscDisplay();
			UpdateDetailsTabs();
		}

		private void UpdatePowerDisplay()
		{
			// Free power is rounded to 4 places so that a subtraction does not show a long binary
			// tail. The comma-to-dot swap makes decimal-comma cultures show dots. Example: 120.5
			// used of 150 shows "120.5 / 150  ( 29.5 )".
			double freePower = System.Math.Round((sf.ModifiedPower - sf.UsedPower), 4);
			lblPowVal.Text = (sf.UsedPower + " / " + sf.ModifiedPower + "  ( " + freePower + " )").Replace(',', '.');
		}

		private void UpdateCpuDisplay()
		{
			// Uses the same format as UpdatePowerDisplay, with the CPU figures.
			double freeCpu = System.Math.Round((sf.ModifiedCPU - sf.UsedCPU), 4);
			lblCpuVal.Text = (sf.UsedCPU + " / " + sf.ModifiedCPU + "  ( " + freeCpu + " )").Replace(',', '.');
		}

		private void UpdateMiscDisplay()
		{
			lblShieldVal.Text = System.Math.Round(
				sf.ModifiedShield, 4).ToString().Replace(',', '.');
			lblArmourVal.Text = System.Math.Round(
				sf.ModifiedArmour, 4).ToString().Replace(',', '.');
			// The capacitor value is rounded to 4 places. The recharge time, in seconds, is
			// appended unrounded and without the separator swap.
			lblCapVal.Text = System.Math.Round(
				sf.ModifiedCapacitor, 4).ToString().Replace(',', '.') + 
				" ( " + sf.ModifiedCapacitorRecharge + "s )";
		}

		private void UpdateModuleInfo(Module module)
		{
			// Fills the Module Info box. CapPerActivation is the only number here shown without
			// the comma-to-dot swap.
			lblModName.Text = module.Name;
			lblModPowVal.Text = module.PowerUsage.ToString().Replace(',', '.');
			lblModCpuVal.Text = module.CpuUsage.ToString().Replace(',', '.');
			lblModSlotSize.Text = module.SlotSize;
			lblActCost.Text = module.CapPerActivation.ToString();
			lblDuration.Text = module.Duration.ToString().Replace(',', '.') + "s";
			rtbModDesc.Text = module.Description;
		}

		private double UsedCapPerSecond()
		{
			// Sums CapPerSecond over the names selected in the capacitor list only, so unselected
			// active modules cost nothing here. Each selected name is matched to the first module
			// of that name in capActiveModules. With nothing selected it returns 0.
			double ans = 0.0;
			foreach(string name in listCapActiveModules.SelectedItems)
			{
				foreach(Module module in capActiveModules)
				{
					if(module.Name == name)
					{
						ans += module.CapPerSecond;
						break;
					}
				}
			}
			return ans;
		}

		private double SustainableCapUsage()
		{
			// Divides the capacitor by its recharge time and scales by 2.4. Example: a capacitor
			// of 1000 with a 400 s recharge gives 1000 / 400 * 2.4 = 6. A zero recharge time gives
			// an infinite or NaN double rather than an exception.
			return (sf.ModifiedCapacitor / sf.ModifiedCapacitorRecharge) * 2.4;
		}

		private double CapOut()
		{
			double result = 0.0;
			// Returns 0 when usage does not exceed the sustainable rate, and the capacitor tab
			// shows that as "Never". Otherwise it divides a quarter of the capacitor by the
			// deficit. Example: capacitor 1000, sustainable 6 and used 8 give 250 / 2 = 125
			// seconds.
			if(SustainableCapUsage() < UsedCapPerSecond())
			{
				result = (sf.ModifiedCapacitor / 4.0) / (UsedCapPerSecond() - SustainableCapUsage());
			}
			return result;
		}

		private double ShieldEmResistance()
		{
			// The ship's base value is treated as a percentage from 0 to 100. Each module closes
			// part of the remaining gap to 100 by (1 - multiplier), so stacked modules give
			// diminishing returns. Example: base 0 with two modules at 0.7 works as follows. The
			// gap of 100 adds 30, giving 30. The gap of 70 then adds 21, giving 51.
			double restVal = sf.GetShip().shieldem;
			// algorithm: 
			// foreach passive module
			// find remaining % to 100%
			// apply resistanceModifier%
			// add it to current resistance

			foreach(Module module in shieldPassiveModules)
			{
				double remainToOneHundred = 100.0 - restVal;
				// find the resistance module attribute
				// it should be in format
				// [Gyroscopic Stabilizer] effect "automaticLocationSlot" = 9
				// <attribute name="emDamageResonanceMultiplier"      value='0.7' />;

				double myResValue = module.GetAttributeValue("emDamageResonanceMultiplier");
				// A multiplier of 1 adds nothing, and a multiplier above 1 lowers the value.
				double myRes = remainToOneHundred - remainToOneHundred*myResValue;
				restVal += myRes;
			}


			// selected active modules
			foreach(string name in listShieldActiveModules.SelectedItems)
			{
				// Active modules count only while their name is selected in the shield tab list,
				// matched to the first module of that name. The order of modules does not change
				// the result, because the remaining gap ends as (100 - base) times the product of
				// all the multipliers applied.
				foreach(Module module in shieldActiveModules)
				{
					if(module.Name == name)
					{
						double remainToOneHundred = 100.0 - restVal;
						double myResValue = module.GetAttributeValue("emDamageResonanceMultiplier");
						double myRes = remainToOneHundred - remainToOneHundred*myResValue;
						restVal += myRes;
						break;
					}
				}
			}

			return restVal;
		}
		
		private double ShieldKineticResistance()
		{
			// Uses the same stacking as ShieldEmResistance, reading
			// kineticDamageResonanceMultiplier and starting from the ship's shieldki value.
			double restVal = sf.GetShip().shieldki;
			// algorithm: 
			// foreach passive module
			// find remaining % to 100%
			// apply resistanceModifier%
			// add it to current resistance

			foreach(Module module in shieldPassiveModules)
			{
				double remainToOneHundred = 100.0 - restVal;
				double myResValue = module.GetAttributeValue("kineticDamageResonanceMultiplier");
				double myRes = remainToOneHundred - remainToOneHundred*myResValue;
				restVal += myRes;
			}


			// selected active modules
			foreach(string name in listShieldActiveModules.SelectedItems)
			{
				foreach(Module module in shieldActiveModules)
				{
					if(module.Name == name)
					{
						double remainToOneHundred = 100.0 - restVal;
						double myResValue = module.GetAttributeValue("kineticDamageResonanceMultiplier");
						double myRes = remainToOneHundred - remainToOneHundred*myResValue;
						restVal += myRes;
						break;
					}
				}
			}

			return restVal;
		}
		
		private double ShieldExplosiveResistance()
		{
			// Uses the same stacking as ShieldEmResistance, reading
			// explosiveDamageResonanceMultiplier and starting from the ship's shieldex value.
			double restVal = sf.GetShip().shieldex;
			// algorithm: 
			// foreach passive module
			// find remaining % to 100%
			// apply resistanceModifier%
			// add it to current resistance

			foreach(Module module in shieldPassiveModules)
			{
				double remainToOneHundred = 100.0 - restVal;
				double myResValue = module.GetAttributeValue("explosiveDamageResonanceMultiplier");
				double myRes = remainToOneHundred - remainToOneHundred*myResValue;
				restVal += myRes;
			}


			// selected active modules
			foreach(string name in listShieldActiveModules.SelectedItems)
			{
				foreach(Module module in shieldActiveModules)
				{
					if(module.Name == name)
					{
						double remainToOneHundred = 100.0 - restVal;
						double myResValue = module.GetAttributeValue("explosiveDamageResonanceMultiplier");
						double myRes = remainToOneHundred - remainToOneHundred*myResValue;
						restVal += myRes;
						break;
					}
				}
			}

			return restVal;
		}
		
		private double ShieldThermalResistance()
		{
			// Uses the same stacking as ShieldEmResistance, reading
			// thermalDamageResonanceMultiplier and starting from the ship's shieldth value.
			double restVal = sf.GetShip().shieldth;
			// algorithm: 
			// foreach passive module
			// find remaining % to 100%
			// apply resistanceModifier%
			// add it to current resistance

			foreach(Module module in shieldPassiveModules)
			{
				double remainToOneHundred = 100.0 - restVal;
				double myResValue = module.GetAttributeValue("thermalDamageResonanceMultiplier");
				double myRes = remainToOneHundred - remainToOneHundred*myResValue;
				restVal += myRes;
			}


			// selected active modules
			foreach(string name in listShieldActiveModules.SelectedItems)
			{
				foreach(Module module in shieldActiveModules)
				{
					if(module.Name == name)
					{
						double remainToOneHundred = 100.0 - restVal;
						double myResValue = module.GetAttributeValue("thermalDamageResonanceMultiplier");
						double myRes = remainToOneHundred - remainToOneHundred*myResValue;
						restVal += myRes;
						break;
					}
				}
			}

			return restVal;
		}
		
		

		// armour resistances
		private double ArmourEmResistance()
		{
			// Uses the same stacking as the shield versions, but over armourPassiveModules and the
			// names selected in the armour tab list, starting from the ship's armorem value.
			double restVal = sf.GetShip().armorem;
			// algorithm: 
			// foreach passive module
			// find remaining % to 100%
			// apply resistanceModifier%
			// add it to current resistance

			foreach(Module module in armourPassiveModules)
			{
				double remainToOneHundred = 100.0 - restVal;
				double myResValue = module.GetAttributeValue("emDamageResonanceMultiplier");
				double myRes = remainToOneHundred - remainToOneHundred*myResValue;
				restVal += myRes;
			}


			// selected active modules
			foreach(string name in listArmourActiveModules.SelectedItems)
			{
				foreach(Module module in armourActiveModules)
				{
					if(module.Name == name)
					{
						double remainToOneHundred = 100.0 - restVal;
						double myResValue = module.GetAttributeValue("emDamageResonanceMultiplier");
						double myRes = remainToOneHundred - remainToOneHundred*myResValue;
						restVal += myRes;
						break;
					}
				}
			}

			return restVal;
		}
		
		private double ArmourKineticResistance()
		{
			// Uses the same armour stacking with the kinetic multiplier and the ship's armorki
			// base.
			double restVal = sf.GetShip().armorki;
			// algorithm: 
			// foreach passive module
			// find remaining % to 100%
			// apply resistanceModifier%
			// add it to current resistance

			foreach(Module module in armourPassiveModules)
			{
				double remainToOneHundred = 100.0 - restVal;
				double myResValue = module.GetAttributeValue("kineticDamageResonanceMultiplier");
				double myRes = remainToOneHundred - remainToOneHundred*myResValue;
				restVal += myRes;
			}


			// selected active modules
			foreach(string name in listArmourActiveModules.SelectedItems)
			{
				foreach(Module module in armourActiveModules)
				{
					if(module.Name == name)
					{
						double remainToOneHundred = 100.0 - restVal;
						double myResValue = module.GetAttributeValue("kineticDamageResonanceMultiplier");
						double myRes = remainToOneHundred - remainToOneHundred*myResValue;
						restVal += myRes;
						break;
					}
				}
			}

			return restVal;
		}
		
		private double ArmourExplosiveResistance()
		{
			// Uses the same armour stacking with the explosive multiplier and the ship's armorex
			// base.
			double restVal = sf.GetShip().armorex;
			// algorithm: 
			// foreach passive module
			// find remaining % to 100%
			// apply resistanceModifier%
			// add it to current resistance

			foreach(Module module in armourPassiveModules)
			{
				double remainToOneHundred = 100.0 - restVal;
				double myResValue = module.GetAttributeValue("explosiveDamageResonanceMultiplier");
				double myRes = remainToOneHundred - remainToOneHundred*myResValue;
				restVal += myRes;
			}


			// selected active modules
			foreach(string name in listArmourActiveModules.SelectedItems)
			{
				foreach(Module module in armourActiveModules)
				{
					if(module.Name == name)
					{
						double remainToOneHundred = 100.0 - restVal;
						double myResValue = module.GetAttributeValue("explosiveDamageResonanceMultiplier");
						double myRes = remainToOneHundred - remainToOneHundred*myResValue;
						restVal += myRes;
						break;
					}
				}
			}

			return restVal;
		}
		
		private double ArmourThermalResistance()
		{
			// Uses the same armour stacking with the thermal multiplier and the ship's armorth
			// base.
			double restVal = sf.GetShip().armorth;
			// algorithm: 
			// foreach passive module
			// find remaining % to 100%
			// apply resistanceModifier%
			// add it to current resistance

			foreach(Module module in armourPassiveModules)
			{
				double remainToOneHundred = 100.0 - restVal;
				double myResValue = module.GetAttributeValue("thermalDamageResonanceMultiplier");
				double myRes = remainToOneHundred - remainToOneHundred*myResValue;
				restVal += myRes;
			}


			// selected active modules
			foreach(string name in listArmourActiveModules.SelectedItems)
			{
				foreach(Module module in armourActiveModules)
				{
					if(module.Name == name)
					{
						double remainToOneHundred = 100.0 - restVal;
						double myResValue = module.GetAttributeValue("thermalDamageResonanceMultiplier");
						double myRes = remainToOneHundred - remainToOneHundred*myResValue;
						restVal += myRes;
						break;
					}
				}
			}

			return restVal;
		}

		private void UpdateDetailsTabs()
		{
			// All three methods are called, but each returns at once unless its tab is the
			// selected one, so only the visible tab is recomputed. Switching tabs runs this again
			// through tabControlFittingDetails_SelectedIndexChanged.
			UpdateCapacitorDetailsTab();
			UpdateShieldDetailsTab();
			UpdateArmourDetailsTab();
			
		}

		private void UpdateCapacitorDetailsTab()
		{
			// Labels on a hidden tab keep their last values until that tab is shown again.
			if(tabControlFittingDetails.SelectedTab != tabPageCapacitor)
				return;
			// display stats about capacitor and active modules on the
			// tab page

			lblCapDetailCapVal.Text = System.Math.Round(sf.ModifiedCapacitor, 4).ToString().Replace(',', '.');
			// The recharge time and the sustainable rate use 5 places. UsedCapPerSecond is shown
			// unrounded.
			lblCapDetailRechargeVal.Text = System.Math.Round(sf.ModifiedCapacitorRecharge, 5).ToString().Replace(',', '.') + "s";
			lblCapDetailSustainable.Text = System.Math.Round(SustainableCapUsage(),5).ToString().Replace(',', '.');
			lblCapDetailUsed.Text = UsedCapPerSecond().ToString().Replace(',', '.');
			if(CapOut() == 0)
				lblCapDetailCapOut.Text = "Never";
			else
				lblCapDetailCapOut.Text = CapOut().ToString().Replace(',', '.') + "s";
		}

		private void UpdateShieldDetailsTab()
		{
			if(tabControlFittingDetails.SelectedTab != tabPageShield)
				return;
			lblShieldDetailShield.Text = sf.ModifiedShield.ToString().Replace(',', '.');
			lblShieldDetailRecharge.Text = sf.ModifiedShieldRecharge.ToString().Replace(',', '.');
			// Divides the shield by its recharge time and multiplies by 2.5. Example: 2000 shield
			// with a 500 s recharge gives 2000 / 500 * 2.5 = 10.
			double sec = System.Math.Round(sf.ModifiedShield / sf.ModifiedShieldRecharge * (5.0/2.0), 5);
			lblShieldDetailShieldPerSecond.Text = sec.ToString().Replace(',', '.');
			
			// Each resistance is rounded to 2 places and given a percent sign.
			lblShieldDetailEM.Text = System.Math.Round(ShieldEmResistance(),2).ToString().Replace(',', '.') + "%";
			lblShieldDetailExp.Text = System.Math.Round(ShieldExplosiveResistance(),2).ToString().Replace(',', '.') + "%";
			lblShieldDetailKin.Text = System.Math.Round(ShieldKineticResistance(),2).ToString().Replace(',', '.') + "%";
			lblShieldDetailTherm.Text = System.Math.Round(ShieldThermalResistance(),2).ToString().Replace(',', '.') + "%";
		}

		private void UpdateArmourDetailsTab()
		{
			if(tabControlFittingDetails.SelectedTab != tabPageArmour)
				return;
			lblArmourDetailArmour.Text = sf.ModifiedArmour.ToString().Replace(',', '.');
			lblArmourDetailEM.Text = System.Math.Round(ArmourEmResistance(),2).ToString().Replace(',', '.') + "%";
			lblArmourDetailExp.Text = System.Math.Round(ArmourExplosiveResistance(),2).ToString().Replace(',', '.') + "%";
			lblArmourDetailKin.Text = System.Math.Round(ArmourKineticResistance(),2).ToString().Replace(',', '.') + "%";
			lblArmourDetailTherm.Text = System.Math.Round(ArmourThermalResistance(),2).ToString().Replace(',', '.') + "%";
		}
		#endregion

		#region Detail Lists
		private void ClearDetailTabs()
		{
			// New lists replace the old ones rather than clearing them. The list boxes are emptied
			// at the same time, so names and modules start paired again.
			capActiveModules = new ArrayList();
			listCapActiveModules.Items.Clear();
			shieldActiveModules = new ArrayList();
			shieldPassiveModules = new ArrayList();
			listShieldActiveModules.Items.Clear();
			armourActiveModules = new ArrayList();
			armourPassiveModules = new ArrayList();
			listArmourActiveModules.Items.Clear();
		}

		private void AddModuleToDetailLists(Module module)
		{
			// The split rests on CapPerSecond alone. A module with zero or negative cap use goes
			// only into the passive lists, and only when its group matches. A passive module in
			// neither group is tracked nowhere.
			if(module.CapPerSecond > 0.0) // means module isn't passive
			{
				// if module uses cap -> it goes to active modules list
				capActiveModules.Add(module);
				// The list box holds just the name. UsedCapPerSecond and the resistance methods
				// map it back to a module by name.
				listCapActiveModules.Items.Add(module.Name);
				// if it also contains resistance fields, add that module to
				// shield and armour resistance list
				if(IsShieldResistanceModule(module))
				{
					shieldActiveModules.Add(module);
					listShieldActiveModules.Items.Add(module.Name);
				}
				if(IsArmourResistanceModule(module))
				{
					armourActiveModules.Add(module);
					listArmourActiveModules.Items.Add(module.Name);
				}
			}
			else // if not, it's a passive module. add to shield and armour
				// passive modules
			{
				if(IsShieldResistanceModule(module))
				{
					shieldPassiveModules.Add(module);
				}
				if(IsArmourResistanceModule(module))
				{
					armourPassiveModules.Add(module);
				}
			}

		}

		private bool IsShieldResistanceModule(Module module)
		{
			// Membership is decided by the GroupID string alone. The same test sorts both active
			// and passive modules.
			if(module.GroupID == "295" || module.GroupID == "77")
				return true;
			return false;
		}

		private bool IsArmourResistanceModule(Module module)
		{
			// Armour membership is likewise decided only by these GroupID strings.
			if(module.GroupID == "328" || module.GroupID == "326" || module.GroupID == "98")
				return true;
			return false;
		}

		private void RemoveModuleFromDetailLists(Module module)
		{
			// ArrayList.Remove and ListBox.Items.Remove drop only the first match and do nothing
			// when the item is absent. That lets the module be removed from every list without
			// knowing which lists it joined. Names are removed by value, so with two fitted
			// modules of the same name, one name entry goes and the other stays.
			capActiveModules.Remove(module);
			listCapActiveModules.Items.Remove(module.Name);
			shieldActiveModules.Remove(module);
			shieldPassiveModules.Remove(module);
			listShieldActiveModules.Items.Remove(module.Name);
			armourActiveModules.Remove(module);
			armourPassiveModules.Remove(module);
			listArmourActiveModules.Items.Remove(module.Name);
		}
		#endregion		
	
		#region Event Handlers
		private void listModules_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// With nothing selected there is nothing to drag.
			if(listModules.SelectedIndex < 0)
				return;
			// A fresh Module is built from the list text and given the character's effects, so
			// both the info box and the dropped module carry them. With no character, the base
			// values are used.
			Module test = new Module(listModules.Items[listModules.SelectedIndex].ToString());
			if(sf.GetCharacter() != null)
				test.ConferEffects(sf.GetCharacter().GetAllEffects());
			UpdateModuleInfo(test);
			// DoDragDrop runs until the drop ends. The payload is the Module object itself, which
			// slot_DragEnter checks by type.
			DoDragDrop(test, DragDropEffects.Copy);
		}

		private void listModules_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(Module)))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		private void slot_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Any drag that does not carry a Module shows the no-drop cursor, which is why
			// slot_DragDrop can cast the data to Module.
			if (e.Data.GetDataPresent(typeof(Module)))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		private void slot_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The sender is one of the 24 slot labels, so size and position come from its Name.
			// Example: a drop on lblMed4 gives "Med" and 4.
			Label slot = (Label) sender;
			string size = GetSize(slot.Name);
			int position = GetPosition(slot.Name);
			Module module = (Module) e.Data.GetData(typeof(Module));
			Module oldModule = null;

			

			// A non-empty label Text marks the slot as occupied.
			if(slot.Text.Length > 0)
			{
				// the fitting replaces the module already in the slot, or keeps it if the new one is refused
				oldModule = sf.GetModuleInSlot(size, position);
			}

			try
			{
				// If AddModule throws, the catch shows its message and nothing below it runs. The
				// old module leaves the detail lists only after AddModule succeeds, so a refused
				// drop leaves the label and the lists as they were.
				sf.AddModule(module, size, position);
				if(oldModule != null)
				{
					RemoveModuleFromDetailLists(oldModule);
				}
				slot.Text = module.Name;
				AddModuleToDetailLists(module);
				// Refreshes the selected detail tab so its cap use and resistances include the new
				// module.
				UpdateDetailsTabs();
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, ex.Message,
					"Error");
			}
		}

		private void slots_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			Label slot = (Label) sender;
			// An empty slot shows nothing. A fitted slot shows the module as stored in the
			// fitting, not rebuilt from the module list.
			if(slot.Text.Length > 0)
			{
				Module module = sf.GetModuleInSlot(GetSize(slot.Name), GetPosition(slot.Name));
				UpdateModuleInfo(module);
			}
		}

		private void slot_DoubleClick(object sender, EventArgs e)
		{
			Label slot = (Label) sender;
			string size = GetSize(slot.Name);
			int position = GetPosition(slot.Name);

			// The module is fetched and taken out of the detail lists before sf.RemoveModule,
			// while GetModuleInSlot can still return it. Clearing the Text then marks the slot
			// empty for the other handlers.
			if(slot.Text.Length > 0)
			{
				Module module = sf.GetModuleInSlot(size, position);
				RemoveModuleFromDetailLists(module);

				sf.RemoveModule(size, position);
				slot.Text = "";
			}
		}
		#endregion

		#region Loading/Saving Fittings
		private void LoadFitting()
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();

			// The dialog starts in saveDir, the same folder SaveFitting uses.
			openFileDialog1.InitialDirectory = saveDir;
			openFileDialog1.Filter = "xml files (*.xml)|*.xml";
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.RestoreDirectory = true;

			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				statusBar.Text = "Loading fitting...";
				// A whole new ShipFitting is built from the file. The restraint option is copied
				// from the menu check, which is the setting kept across fittings.
				sf = new ShipFitting(openFileDialog1.FileName, this);
				sf.EnforceFittingRestraints = menuEnforceFittingRestraints.Checked;
				if(sf.GetShip() != null)
				{
					lblShipName.Text = sf.GetShip().name;
				}
				if(sf.GetCharacter() != null)
				{
					lblCharName.Text = sf.GetCharacter().Name;
				}
				// The order is: clear the old tab lists and the slots, register the loaded
				// modules, enable and refresh the tabs, then redraw the ship's slots from the
				// fitting, which re-enables them after DisableSlots.
				ClearDetailTabs();
				DisableSlots();
				AddModulesToDetailLists(sf.GetAllModules());
				EnableDetailTabs();
				UpdateFrontEnd();
				DrawSlotsAfterLoad();
				statusBar.Text = "Fitting loaded.";
			}
		}

		private void AddModulesToDetailLists(ArrayList allModules)
		{
			foreach(Module module in allModules)
			{
				// Null entries are skipped, so only real modules reach the detail lists.
				if(module != null)
				{
					AddModuleToDetailLists(module);
				}
			}
		}

		private void btnLoadSf_Click(object sender, System.EventArgs e)
		{
			LoadFitting();
		}

		private void SaveFitting()
		{
			Stream myStream;
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();

			saveFileDialog1.InitialDirectory = saveDir;
			saveFileDialog1.Filter = "xml files (*.xml)|*.xml";
			saveFileDialog1.FilterIndex = 1;
			saveFileDialog1.RestoreDirectory = true;
			// The suggested name is "character - ship", or whichever of the two exists, or empty.
			// DefaultExt adds .xml when the user gives no extension.
			string fileName = "";
			bool flag = false;
			if(sf.GetCharacter() != null)
			{
				fileName += sf.GetCharacter().Name;
				flag = true;
			}
			if(sf.GetShip() != null)
			{
				if(flag)
					fileName += " - ";
				fileName += sf.GetShip().name;
			}
			saveFileDialog1.FileName = fileName;
			saveFileDialog1.DefaultExt = ".xml";

			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// OpenFile creates or truncates the chosen file. Close flushes the XML from
				// GetAsXml and closes the stream.
				if((myStream = saveFileDialog1.OpenFile()) != null)
				{
					StreamWriter myWriter = new StreamWriter(myStream);
					myWriter.Write(sf.GetAsXml());
					myWriter.Close();
				}
			}
		}

		private void btnSaveSf_Click(object sender, System.EventArgs e)
		{
			SaveFitting();
		}

		private void btnLoadChar_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();

			openFileDialog1.InitialDirectory = charDir;
			openFileDialog1.Filter = "xml files (*.xml)|*.xml";
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.RestoreDirectory = true;

			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				statusBar.Text = "Loading character...";
				string fileName = Path.GetFileName(openFileDialog1.FileName);
				// The chosen file is copied into charDir unless a file of that name is already
				// there, in which case the existing copy is kept. The Character is then built from
				// the bare file name, not from the chosen path.
				if(!File.Exists(charDir + fileName))
				{
					File.Copy(openFileDialog1.FileName, charDir + fileName, true);
				}
				// The character is assigned to the current fitting, so the ship and the fitted
				// modules stay.
				sf.AssignCharacter(new Character(fileName));
				lblCharName.Text = sf.GetCharacter().Name;
				statusBar.Text = "Character loaded.";
			}
		}
		#endregion

		#region Selecting Ship
		private void comboShipRace_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateShipsList();
		}

		private void comboShipClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateShipsList();
		}

		private void listShips_DoubleClick(object sender, System.EventArgs e)
		{
			AssignShip();
		}

		private void AssignShip()
		{
			// Confirmation is asked only when a ship is already assigned, because DoAssignShip
			// discards every fitted module. Answering No leaves everything unchanged.
			if(sf.GetShip() != null)
			{
				DialogResult dr = MessageBox.Show(this, "Loading a new ship will remove all fitted modules. Do you want to do this?", "Confirmation",
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			
				if(dr == DialogResult.Yes)
				{
					DoAssignShip();
				}
			}
			else
			{
				DoAssignShip();
			}
		}

		private void DoAssignShip()
		{
			// Slots and tab lists are cleared first, then a fresh ShipFitting is made. Only the
			// character and the restraint option carry over from the old one.
			statusBar.Text = "Assigning ship...";
			DisableSlots();
			ClearDetailTabs();
			// The ship is loaded from the text currently selected in listShips.
			Ship ship = ShipManager.LoadShipByName(listShips.Text);

			Character myChar = sf.GetCharacter();
			sf = new ShipFitting(this);
			sf.EnforceFittingRestraints = menuEnforceFittingRestraints.Checked;
			sf.AssignCharacter(myChar);
			sf.AssignShip(ship);
			lblShipName.Text = ship.name;
			// EnableSlots relies on DisableSlots above having reset every label.
			EnableSlots();
			rtbShipDesc.Text = ship.description;
			EnableDetailTabs();
			statusBar.Text = "Ship assigned.";
		}

		private void EnableDetailTabs()
		{
			tabControlFittingDetails.Enabled = true;
		}
		#endregion

		#region Fittings Lists

		private void comboGroup1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Deeper combos are disabled first so stale choices from a previous path cannot be
			// used. If the chosen group has subgroups, they go into comboGroup2. Otherwise the
			// modules of this group are listed.
			comboGroup2.Enabled = false;
			comboGroup3.Enabled = false;
			comboGroup4.Enabled = false;

			ArrayList modList = ModuleManager.GetMarketGroups(comboGroup1.Text);

			if(modList.Count > 0)
			{
				comboGroup2.Enabled = true;
				comboGroup2.DataSource = modList;
			}
			else
			{
				UpdateModulesList(
					ModuleManager.GetModulesForGroup(comboGroup1.Text));
			}
		}

		private void listShips_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The description is previewed only while no ship is assigned, so the fitted ship's
			// description stays in view while browsing.
			if(sf.GetShip() == null)
			{
				Ship ship = ShipManager.LoadShipByName(listShips.Text);
				rtbShipDesc.Text = ship.description;
			}
		}

		private void listModules_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Gives the same preview as listModules_MouseDown, built from the list's current text.
			Module test = new Module(listModules.Text);
			if(sf.GetCharacter() != null)
				test.ConferEffects(sf.GetCharacter().GetAllEffects());
			UpdateModuleInfo(test);
		}

		private void comboGroup4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ModuleManager.GetMarketGroups(comboGroup4.Text);
			// comboGroup4 is the deepest level, so it lists modules directly and passes
			// comboGroup3's text as the parent group.
			UpdateModulesList(
				ModuleManager.GetModulesForGroup(comboGroup4.Text, comboGroup3.Text));
		}

		private void comboGroup2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This is the same pattern one level down. Subgroups go into comboGroup3; otherwise
			// modules are listed with comboGroup1 as the parent.
			comboGroup3.Enabled = false;
			comboGroup4.Enabled = false;

			ArrayList modList = ModuleManager.GetMarketGroups(comboGroup2.Text);

			if(modList.Count > 0)
			{
				comboGroup3.Enabled = true;
				comboGroup3.DataSource = modList;
			}
			else
			{
				UpdateModulesList(
					ModuleManager.GetModulesForGroup(comboGroup2.Text, comboGroup1.Text));
			}
		}

		private void comboGroup3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This is the same pattern at the third level. Subgroups go into comboGroup4;
			// otherwise modules are listed with comboGroup2 as the parent.
			comboGroup4.Enabled = false;
			ArrayList modList = ModuleManager.GetMarketGroups(comboGroup3.Text);

			if(modList.Count > 0)
			{
				comboGroup4.Enabled = true;
				comboGroup4.DataSource = modList;
			}
			else
			{
				UpdateModulesList(
					ModuleManager.GetModulesForGroup(comboGroup3.Text, comboGroup2.Text));
			}
		}
		#endregion

		#region Main Menu Events
		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void menuItemBlankFitting_Click(object sender, System.EventArgs e)
		{
			// same as loading a new ship. just reset everything and
			// erase all the display objects.
			sf = new ShipFitting(this); // back end
			// Performs the same reset as a ship change, and also empties the slot and overview
			// labels and disables the tabs until a ship is chosen.
			sf.EnforceFittingRestraints = menuEnforceFittingRestraints.Checked;
			ClearDisplay();
			ClearDetailTabs();
			tabControlFittingDetails.Enabled = false;
		}
		#endregion

		private void menuItemExport_Click(object sender, System.EventArgs e)
		{
			// Export needs a ship. The file name is suggested the same way as in SaveFitting, but
			// in exportDir and with .txt.
			if(sf.GetShip() == null)
			{
				MessageBox.Show(this, "There is no ship to export.", "Error");
				return;
			}

			SaveFileDialog saveFileDialog1 = new SaveFileDialog();

			saveFileDialog1.InitialDirectory = exportDir;
			saveFileDialog1.Filter = "txt files (*.txt)|*.txt";
			saveFileDialog1.FilterIndex = 1;
			saveFileDialog1.RestoreDirectory = true;
			string fileName = "";
			bool flag = false;
			if(sf.GetCharacter() != null)
			{
				fileName += sf.GetCharacter().Name;
				flag = true;
			}
			if(sf.GetShip() != null)
			{
				if(flag)
					fileName += " - ";
				fileName += sf.GetShip().name;
			}
			saveFileDialog1.FileName = fileName;
			saveFileDialog1.DefaultExt = ".txt";

			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				ExportToFile(saveFileDialog1.FileName);
			}
		}

		private void btnModSearch_Click(object sender, System.EventArgs e)
		{
			// An empty search box leaves the module list as it is.
			if(txtModSearch.Text.Length > 0)
			{
				listModules.DataSource = ModuleManager.SearchForModuleNames(txtModSearch.Text);
			}
		}

		private void menuEnforceFittingConstraints_Click(object sender, System.EventArgs e)
		{
			MenuItem item = (MenuItem) sender;
			// Flips the flag on the current fitting and the menu check together. New fittings copy
			// their setting from the menu check.
			if(item.Checked == true)
			{
				sf.EnforceFittingRestraints = false;
				item.Checked = false;
				return;
			}
			else
			{
				sf.EnforceFittingRestraints = true;
				item.Checked = true;
				return;
			}
		}

		private void tabControlFittingDetails_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateDetailsTabs();
		}

		private void listCapActiveModules_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A change in the selected active modules of any detail list changes cap use or
			// resistances, so the visible tab is recomputed.
			UpdateDetailsTabs();
		}

		private void listShieldActiveModules_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateDetailsTabs();
		}

		private void listArmourActiveModules_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateDetailsTabs();
		}
	}
}
