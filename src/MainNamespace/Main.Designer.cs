namespace MainNamespace
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class Main
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.Sysedit = new System.Windows.Forms.MenuItem();
            this.Analysis = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.Beeld_Toolbar = new System.Windows.Forms.MenuItem();
            this.Beeld_Statusbar = new System.Windows.Forms.MenuItem();
            this.Beeld_Volume = new System.Windows.Forms.MenuItem();
            this.Beeld_Calibreren = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.StatusbarContextMenu = new System.Windows.Forms.ContextMenu();
            this.LockSystem = new System.Windows.Forms.MenuItem();
            this.LockA = new System.Windows.Forms.MenuItem();
            this.LockTemp = new System.Windows.Forms.MenuItem();
            this.LockHum = new System.Windows.Forms.MenuItem();
            this.LockPress = new System.Windows.Forms.MenuItem();
            this.LockBits = new System.Windows.Forms.MenuItem();
            this.LockChannels = new System.Windows.Forms.MenuItem();
            this.LockSamplerate = new System.Windows.Forms.MenuItem();
            this.LockWaveform = new System.Windows.Forms.MenuItem();
            this.LockRankfactor = new System.Windows.Forms.MenuItem();
            this.ShowMenu = new System.Windows.Forms.MenuItem();
            this.ShowToolbar = new System.Windows.Forms.MenuItem();
            this.ShowStatusbar = new System.Windows.Forms.MenuItem();
            this.ShowVolume = new System.Windows.Forms.MenuItem();
            this.ShowCalibrate = new System.Windows.Forms.MenuItem();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.Systeem = new System.Windows.Forms.StatusBarPanel();
            this.A = new System.Windows.Forms.StatusBarPanel();
            this.T = new System.Windows.Forms.StatusBarPanel();
            this.H = new System.Windows.Forms.StatusBarPanel();
            this.P = new System.Windows.Forms.StatusBarPanel();
            this.Bits = new System.Windows.Forms.StatusBarPanel();
            this.MS = new System.Windows.Forms.StatusBarPanel();
            this.Samplerate = new System.Windows.Forms.StatusBarPanel();
            this.Golfvorm = new System.Windows.Forms.StatusBarPanel();
            this.Voet = new System.Windows.Forms.StatusBarPanel();
            this.ToneOn = new System.Windows.Forms.StatusBarPanel();
            this.statusBar2 = new System.Windows.Forms.StatusBar();
            this.Vt16 = new System.Windows.Forms.StatusBarPanel();
            this.Vt8 = new System.Windows.Forms.StatusBarPanel();
            this.Vt4 = new System.Windows.Forms.StatusBarPanel();
            this.Vt223 = new System.Windows.Forms.StatusBarPanel();
            this.Vt2 = new System.Windows.Forms.StatusBarPanel();
            this.Vt135 = new System.Windows.Forms.StatusBarPanel();
            this.Vt113 = new System.Windows.Forms.StatusBarPanel();
            this.Vt1 = new System.Windows.Forms.StatusBarPanel();
            this.Fluit = new System.Windows.Forms.StatusBarPanel();
            this.Prestant = new System.Windows.Forms.StatusBarPanel();
            this.Holpijp = new System.Windows.Forms.StatusBarPanel();
            this.Regaal = new System.Windows.Forms.StatusBarPanel();
            this.AUpDown = new System.Windows.Forms.NumericUpDown();
            this.TUpDown = new System.Windows.Forms.NumericUpDown();
            this.HUpDown = new System.Windows.Forms.NumericUpDown();
            this.PUpDown = new System.Windows.Forms.NumericUpDown();
            this.Volume = new System.Windows.Forms.TrackBar();
            this.Calibrate = new System.Windows.Forms.TrackBar();
            this.Paneel = new System.Windows.Forms.Panel();
            this.Dummy = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.OpenSysteem = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.AUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Volume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Systeem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.T)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Samplerate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Golfvorm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Voet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToneOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt223)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt135)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fluit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Prestant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Holpijp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regaal)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.Sysedit,
                this.Analysis,
                this.menuItem2,
                this.menuItem1});
            // 
            // Sysedit
            // 
            this.Sysedit.Index = 0;
            this.Sysedit.Text = "Systeem bewerken...";
            this.Sysedit.Click += new System.EventHandler(this.Sysedit_Click);
            // 
            // Analysis
            // 
            this.Analysis.Index = 1;
            this.Analysis.Text = "Analyse...";
            this.Analysis.Click += new System.EventHandler(this.Analysis_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.Beeld_Toolbar,
                this.Beeld_Statusbar,
                this.Beeld_Volume,
                this.Beeld_Calibreren});
            this.menuItem2.Text = "Beeld";
            // 
            // Beeld_Toolbar
            // 
            this.Beeld_Toolbar.Checked = true;
            this.Beeld_Toolbar.Index = 0;
            this.Beeld_Toolbar.Text = "Werkbalk";
            this.Beeld_Toolbar.Click += new System.EventHandler(this.ShowToolbar_Click);
            // 
            // Beeld_Statusbar
            // 
            this.Beeld_Statusbar.Checked = true;
            this.Beeld_Statusbar.Index = 1;
            this.Beeld_Statusbar.Text = "Statusbalk";
            this.Beeld_Statusbar.Click += new System.EventHandler(this.ShowStatusbar_Click);
            // 
            // Beeld_Volume
            // 
            this.Beeld_Volume.Checked = true;
            this.Beeld_Volume.Index = 2;
            this.Beeld_Volume.Text = "Volume";
            this.Beeld_Volume.Click += new System.EventHandler(this.Beeld_Volume_Click);
            // 
            // Beeld_Calibreren
            // 
            this.Beeld_Calibreren.Checked = true;
            this.Beeld_Calibreren.Index = 3;
            this.Beeld_Calibreren.Text = "Calibreren";
            this.Beeld_Calibreren.Click += new System.EventHandler(this.Beeld_Calibreren_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.Text = "Vernieuwen";
            this.menuItem1.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // StatusbarContextMenu
            // 
            this.StatusbarContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.LockSystem,
                this.LockA,
                this.LockTemp,
                this.LockHum,
                this.LockPress,
                this.LockBits,
                this.LockChannels,
                this.LockSamplerate,
                this.LockWaveform,
                this.LockRankfactor,
                this.ShowMenu,
                this.ShowToolbar,
                this.ShowStatusbar,
                this.ShowVolume,
                this.ShowCalibrate});
            // 
            // LockSystem
            // 
            this.LockSystem.Index = 0;
            this.LockSystem.Text = "Systeem vast";
            this.LockSystem.Click += new System.EventHandler(this.LockSystem_Click);
            // 
            // LockA
            // 
            this.LockA.Index = 1;
            this.LockA.Text = "A vast";
            this.LockA.Click += new System.EventHandler(this.LockA_Click);
            // 
            // LockTemp
            // 
            this.LockTemp.Index = 2;
            this.LockTemp.Text = "Temperatuur vast";
            this.LockTemp.Click += new System.EventHandler(this.LockTemp_Click);
            // 
            // LockHum
            // 
            this.LockHum.Index = 3;
            this.LockHum.Text = "Vochtigheid vast";
            this.LockHum.Click += new System.EventHandler(this.LockHum_Click);
            // 
            // LockPress
            // 
            this.LockPress.Index = 4;
            this.LockPress.Text = "Luchtdruk vast";
            this.LockPress.Click += new System.EventHandler(this.LockPress_Click);
            // 
            // LockBits
            // 
            this.LockBits.Index = 5;
            this.LockBits.Text = "Bits vast";
            this.LockBits.Click += new System.EventHandler(this.LockBits_Click);
            // 
            // LockChannels
            // 
            this.LockChannels.Index = 6;
            this.LockChannels.Text = "Kanalen vast";
            this.LockChannels.Click += new System.EventHandler(this.LockChannels_Click);
            // 
            // LockSamplerate
            // 
            this.LockSamplerate.Index = 7;
            this.LockSamplerate.Text = "Samplerate vast";
            this.LockSamplerate.Click += new System.EventHandler(this.LockSamplerate_Click);
            // 
            // LockWaveform
            // 
            this.LockWaveform.Index = 8;
            this.LockWaveform.Text = "Golfvorm vast";
            this.LockWaveform.Click += new System.EventHandler(this.LockWaveform_Click);
            // 
            // LockRankfactor
            // 
            this.LockRankfactor.Index = 9;
            this.LockRankfactor.Text = "Voet vast";
            this.LockRankfactor.Click += new System.EventHandler(this.LockRankfactor_Click);
            // 
            // ShowMenu
            // 
            this.ShowMenu.Checked = true;
            this.ShowMenu.Index = 10;
            this.ShowMenu.Text = "Menu";
            this.ShowMenu.Click += new System.EventHandler(this.ShowMenu_Click);
            // 
            // ShowToolbar
            // 
            this.ShowToolbar.Checked = true;
            this.ShowToolbar.Index = 11;
            this.ShowToolbar.Text = "Werkbalk";
            this.ShowToolbar.Click += new System.EventHandler(this.ShowToolbar_Click);
            // 
            // ShowStatusbar
            // 
            this.ShowStatusbar.Checked = true;
            this.ShowStatusbar.Index = 12;
            this.ShowStatusbar.Text = "Statusbalk";
            this.ShowStatusbar.Click += new System.EventHandler(this.ShowStatusbar_Click);
            // 
            // ShowVolume
            // 
            this.ShowVolume.Checked = true;
            this.ShowVolume.Index = 13;
            this.ShowVolume.Text = "Volume";
            this.ShowVolume.Click += new System.EventHandler(this.Beeld_Volume_Click);
            // 
            // ShowCalibrate
            // 
            this.ShowCalibrate.Checked = true;
            this.ShowCalibrate.Index = 14;
            this.ShowCalibrate.Text = "Calibreren";
            this.ShowCalibrate.Click += new System.EventHandler(this.Beeld_Calibreren_Click);
            // 
            // statusBar1
            // 
            this.statusBar1.ContextMenu = this.StatusbarContextMenu;
            this.statusBar1.Location = new System.Drawing.Point(0, 298);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                this.Systeem,
                this.A,
                this.T,
                this.H,
                this.P,
                this.Bits,
                this.MS,
                this.Samplerate,
                this.Golfvorm,
                this.Voet,
                this.ToneOn});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(860, 22);
            this.statusBar1.TabIndex = 0;
            this.statusBar1.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusBar1_PanelClick);
            // 
            // Systeem
            // 
            this.Systeem.Text = "";
            this.Systeem.Width = 110;
            // 
            // A
            // 
            this.A.Text = "";
            this.A.Width = 70;
            // 
            // T
            // 
            this.T.Text = "";
            this.T.Width = 60;
            // 
            // H
            // 
            this.H.Text = "";
            this.H.Width = 70;
            // 
            // P
            // 
            this.P.Text = "";
            this.P.Width = 75;
            // 
            // Bits
            // 
            this.Bits.Text = "";
            this.Bits.Width = 55;
            // 
            // MS
            // 
            this.MS.Text = "";
            this.MS.Width = 55;
            // 
            // Samplerate
            // 
            this.Samplerate.Text = "";
            this.Samplerate.Width = 75;
            // 
            // Golfvorm
            // 
            this.Golfvorm.Text = "";
            this.Golfvorm.Width = 65;
            // 
            // Voet
            // 
            this.Voet.Text = "";
            this.Voet.Width = 55;
            // 
            // ToneOn
            // 
            this.ToneOn.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.ToneOn.Text = "";
            // 
            // statusBar2
            // 
            this.statusBar2.ContextMenu = this.StatusbarContextMenu;
            this.statusBar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusBar2.Location = new System.Drawing.Point(0, 0);
            this.statusBar2.Name = "statusBar2";
            this.statusBar2.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                this.Vt16,
                this.Vt8,
                this.Vt4,
                this.Vt223,
                this.Vt2,
                this.Vt135,
                this.Vt113,
                this.Vt1,
                this.Fluit,
                this.Prestant,
                this.Holpijp,
                this.Regaal});
            this.statusBar2.ShowPanels = true;
            this.statusBar2.Size = new System.Drawing.Size(860, 22);
            this.statusBar2.TabIndex = 1;
            this.statusBar2.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusBar2_PanelClick);
            // 
            // Vt16
            // 
            this.Vt16.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
            this.Vt16.Text = "16 vt.";
            this.Vt16.Width = 60;
            // 
            // Vt8
            // 
            this.Vt8.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
            this.Vt8.Text = "8 vt.";
            this.Vt8.Width = 60;
            // 
            // Vt4
            // 
            this.Vt4.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
            this.Vt4.Text = "4 vt.";
            this.Vt4.Width = 60;
            // 
            // Vt223
            // 
            this.Vt223.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
            this.Vt223.Text = "2 2/3'";
            this.Vt223.Width = 60;
            // 
            // Vt2
            // 
            this.Vt2.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
            this.Vt2.Text = "2 vt.";
            this.Vt2.Width = 60;
            // 
            // Vt135
            // 
            this.Vt135.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
            this.Vt135.Text = "1 3/5'";
            this.Vt135.Width = 60;
            // 
            // Vt113
            // 
            this.Vt113.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
            this.Vt113.Text = "1 1/3'";
            this.Vt113.Width = 60;
            // 
            // Vt1
            // 
            this.Vt1.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
            this.Vt1.Text = "1 vt.";
            this.Vt1.Width = 60;
            // 
            // Fluit
            // 
            this.Fluit.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
            this.Fluit.Text = "Fluit";
            this.Fluit.Width = 60;
            // 
            // Prestant
            // 
            this.Prestant.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
            this.Prestant.Text = "Prestant";
            this.Prestant.Width = 60;
            // 
            // Holpijp
            // 
            this.Holpijp.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
            this.Holpijp.Text = "Holpijp";
            this.Holpijp.Width = 60;
            // 
            // Regaal
            // 
            this.Regaal.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
            this.Regaal.Text = "Regaal";
            this.Regaal.Width = 60;
            // 
            // AUpDown
            // 
            this.AUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AUpDown.DecimalPlaces = 1;
            this.AUpDown.Increment = new decimal(new int[] {
                1,
                0,
                0,
                65536});
            this.AUpDown.Location = new System.Drawing.Point(110, 278);
            this.AUpDown.Maximum = new decimal(new int[] {
                480,
                0,
                0,
                0});
            this.AUpDown.Minimum = new decimal(new int[] {
                380,
                0,
                0,
                0});
            this.AUpDown.Name = "AUpDown";
            this.AUpDown.Size = new System.Drawing.Size(80, 20);
            this.AUpDown.TabIndex = 2;
            this.AUpDown.Value = new decimal(new int[] {
                4400,
                0,
                0,
                65536});
            this.AUpDown.Visible = false;
            this.AUpDown.ValueChanged += new System.EventHandler(this.AUpDown_ValueChanged);
            // 
            // TUpDown
            // 
            this.TUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TUpDown.Location = new System.Drawing.Point(180, 278);
            this.TUpDown.Maximum = new decimal(new int[] {
                40,
                0,
                0,
                0});
            this.TUpDown.Minimum = new decimal(new int[] {
                10,
                0,
                0,
                -2147483648});
            this.TUpDown.Name = "TUpDown";
            this.TUpDown.Size = new System.Drawing.Size(70, 20);
            this.TUpDown.TabIndex = 3;
            this.TUpDown.Value = new decimal(new int[] {
                15,
                0,
                0,
                0});
            this.TUpDown.Visible = false;
            this.TUpDown.ValueChanged += new System.EventHandler(this.TUpDown_ValueChanged);
            // 
            // HUpDown
            // 
            this.HUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.HUpDown.Location = new System.Drawing.Point(240, 278);
            this.HUpDown.Maximum = new decimal(new int[] {
                100,
                0,
                0,
                0});
            this.HUpDown.Minimum = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.HUpDown.Name = "HUpDown";
            this.HUpDown.Size = new System.Drawing.Size(80, 20);
            this.HUpDown.TabIndex = 4;
            this.HUpDown.Value = new decimal(new int[] {
                50,
                0,
                0,
                0});
            this.HUpDown.Visible = false;
            this.HUpDown.ValueChanged += new System.EventHandler(this.HUpDown_ValueChanged);
            // 
            // PUpDown
            // 
            this.PUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PUpDown.Location = new System.Drawing.Point(310, 278);
            this.PUpDown.Maximum = new decimal(new int[] {
                1100,
                0,
                0,
                0});
            this.PUpDown.Minimum = new decimal(new int[] {
                900,
                0,
                0,
                0});
            this.PUpDown.Name = "PUpDown";
            this.PUpDown.Size = new System.Drawing.Size(80, 20);
            this.PUpDown.TabIndex = 5;
            this.PUpDown.Value = new decimal(new int[] {
                1013,
                0,
                0,
                0});
            this.PUpDown.Visible = false;
            this.PUpDown.ValueChanged += new System.EventHandler(this.PUpDown_ValueChanged);
            // 
            // Volume
            // 
            this.Volume.Dock = System.Windows.Forms.DockStyle.Right;
            this.Volume.Location = new System.Drawing.Point(815, 22);
            this.Volume.Maximum = 16;
            this.Volume.Minimum = 0;
            this.Volume.Name = "Volume";
            this.Volume.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.Volume.Size = new System.Drawing.Size(45, 231);
            this.Volume.TabIndex = 6;
            this.Volume.TickFrequency = 1;
            this.Volume.Value = 16;
            this.Volume.ValueChanged += new System.EventHandler(this.Volume_ValueChanged);
            // 
            // Calibrate
            // 
            this.Calibrate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Calibrate.LargeChange = 10;
            this.Calibrate.Location = new System.Drawing.Point(0, 253);
            this.Calibrate.Maximum = 4800;
            this.Calibrate.Minimum = 3800;
            this.Calibrate.Name = "Calibrate";
            this.Calibrate.Size = new System.Drawing.Size(860, 45);
            this.Calibrate.SmallChange = 1;
            this.Calibrate.TabIndex = 7;
            this.Calibrate.TickFrequency = 10;
            this.Calibrate.Value = 4400;
            this.Calibrate.ValueChanged += new System.EventHandler(this.Calibrate_ValueChanged);
            // 
            // Paneel
            // 
            this.Paneel.BackColor = System.Drawing.Color.Black;
            this.Paneel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Paneel.Location = new System.Drawing.Point(0, 22);
            this.Paneel.Name = "Paneel";
            this.Paneel.Size = new System.Drawing.Size(815, 231);
            this.Paneel.TabIndex = 8;
            this.Paneel.Paint += new System.Windows.Forms.PaintEventHandler(this.Paneel_Paint);
            this.Paneel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Paneel_MouseDown);
            this.Paneel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Paneel_MouseMove);
            this.Paneel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Paneel_KeyDown);
            // 
            // Dummy
            // 
            this.Dummy.Location = new System.Drawing.Point(-100, -100);
            this.Dummy.Name = "Dummy";
            this.Dummy.Size = new System.Drawing.Size(10, 20);
            this.Dummy.TabIndex = 9;
            this.Dummy.Text = "";
            this.Dummy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dummy_KeyDown);
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // OpenSysteem
            // 
            this.OpenSysteem.DefaultExt = "scl";
            this.OpenSysteem.Filter = "Scala bestanden|*.scl";
            this.OpenSysteem.Title = "Systeem openen";
            this.OpenSysteem.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenSysteem_FileOk);
            // 
            // Main
            // 
            this.ClientSize = new System.Drawing.Size(860, 320);
            this.Controls.Add(this.AUpDown);
            this.Controls.Add(this.TUpDown);
            this.Controls.Add(this.HUpDown);
            this.Controls.Add(this.PUpDown);
            this.Controls.Add(this.Dummy);
            this.Controls.Add(this.Paneel);
            this.Controls.Add(this.Volume);
            this.Controls.Add(this.Calibrate);
            this.Controls.Add(this.statusBar2);
            this.Controls.Add(this.statusBar1);
            this.Menu = this.mainMenu1;
            this.Name = "Main";
            this.Text = "Stemtoon";
            this.Resize += new System.EventHandler(this.Main_Resize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Main_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.AUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Volume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Systeem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.T)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Samplerate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Golfvorm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Voet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToneOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt223)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt135)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt113)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fluit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Prestant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Holpijp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regaal)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
