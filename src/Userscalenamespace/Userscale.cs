/*
 * Implements a fixed-size dialog for editing a twelve-note tuning, with one label and one radio
 * button for each note from C up to H/B, eight cent-step buttons, a description box and a
 * "Systeem" menu for new, save, save as, page setup and print. Clicking a note label stores that
 * note's index in RefKey and repaints the form. Checking a radio button stores its index in
 * ModKey. Each step button passes Modify a frequency ratio worth ±1, 0.1, 0.01 or 0.001 cent. Page
 * setup keeps its result in pagesettings between dialogs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Userscalenamespace
{
	unsafe public partial class Userscale : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelH;
		private System.Windows.Forms.Label labelAs;
		private System.Windows.Forms.Label labelA;
		private System.Windows.Forms.Label labelGs;
		private System.Windows.Forms.Label labelG;
		private System.Windows.Forms.Label labelFs;
		private System.Windows.Forms.Label labelF;
		private System.Windows.Forms.Label labelE;
		private System.Windows.Forms.Label labelDs;
		private System.Windows.Forms.Label labelD;
		private System.Windows.Forms.Label labelCs;
		private System.Windows.Forms.Label labelC;
		private System.Windows.Forms.RadioButton radioH;
		private System.Windows.Forms.RadioButton radioAs;
		private System.Windows.Forms.RadioButton radioA;
		private System.Windows.Forms.RadioButton radioGs;
		private System.Windows.Forms.RadioButton radioG;
		private System.Windows.Forms.RadioButton radioFs;
		private System.Windows.Forms.RadioButton radioF;
		private System.Windows.Forms.RadioButton radioE;
		private System.Windows.Forms.RadioButton radioDs;
		private System.Windows.Forms.RadioButton radioD;
		private System.Windows.Forms.RadioButton radioCs;
		private System.Windows.Forms.RadioButton radioC;
		private System.Windows.Forms.Button P1;
		private System.Windows.Forms.Button P01;
		private System.Windows.Forms.Button P001;
		private System.Windows.Forms.Button P0001;
		private System.Windows.Forms.Button M0001;
		private System.Windows.Forms.Button M001;
		private System.Windows.Forms.Button M01;
		private System.Windows.Forms.Button M1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem Nieuw;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem Save;
		private System.Windows.Forms.MenuItem SaveAs;
		private System.Windows.Forms.TextBox Description;
		private System.Windows.Forms.Label PathName;
		private System.Windows.Forms.SaveFileDialog SaveSysteem;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem Print;
		private PrintDialog printDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.MenuItem PageSetup;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.Form Main;
		/// <summary>
		/// Holds the page settings between page-setup dialogs; null means no settings are held,
		/// either because none were ever chosen or because the last dialog was not confirmed with
		/// OK.
		/// </summary>
		public System.Drawing.Printing.PageSettings pagesettings;
		/// <summary>
		/// These fields are raw pointers, which is why the class is declared unsafe.
		/// </summary>
		public ScalaIO* Scala;
		public RegistryIO* Reg;
		public FrequencyArray Freqs;
		public NameArray Names;
		public NameBuffer sSysteemName;
		public TextBuffer sPathName;
		public TextBuffer sDescription;
		public bool NeedUpdate;
		public bool IsDirty;
		public bool Initing;
		/// <summary>
		/// Index 0 to 11 of the note label clicked last, counting C as 0, C sharp as 1 and so on up
		/// to H as 11; ModKey uses the same numbering, set from the radio buttons.
		/// </summary>
		public int RefKey;
		public int ModKey;
		public Userscale()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// MyInit runs only after InitializeComponent has created and wired every control, so
			// any control it touches already exists.
			MyInit();	
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose call; on the finalizer
			// path only the base cleanup runs.
			if( disposing ) {
				if (components != null) 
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
			this.labelH = new System.Windows.Forms.Label();
			this.labelAs = new System.Windows.Forms.Label();
			this.labelA = new System.Windows.Forms.Label();
			this.labelGs = new System.Windows.Forms.Label();
			this.labelG = new System.Windows.Forms.Label();
			this.labelFs = new System.Windows.Forms.Label();
			this.labelF = new System.Windows.Forms.Label();
			this.labelE = new System.Windows.Forms.Label();
			this.labelDs = new System.Windows.Forms.Label();
			this.labelD = new System.Windows.Forms.Label();
			this.labelCs = new System.Windows.Forms.Label();
			this.labelC = new System.Windows.Forms.Label();
			this.radioH = new System.Windows.Forms.RadioButton();
			this.radioAs = new System.Windows.Forms.RadioButton();
			this.radioA = new System.Windows.Forms.RadioButton();
			this.radioGs = new System.Windows.Forms.RadioButton();
			this.radioG = new System.Windows.Forms.RadioButton();
			this.radioFs = new System.Windows.Forms.RadioButton();
			this.radioF = new System.Windows.Forms.RadioButton();
			this.radioE = new System.Windows.Forms.RadioButton();
			this.radioDs = new System.Windows.Forms.RadioButton();
			this.radioD = new System.Windows.Forms.RadioButton();
			this.radioCs = new System.Windows.Forms.RadioButton();
			this.radioC = new System.Windows.Forms.RadioButton();
			this.P1 = new System.Windows.Forms.Button();
			this.P01 = new System.Windows.Forms.Button();
			this.P001 = new System.Windows.Forms.Button();
			this.P0001 = new System.Windows.Forms.Button();
			this.M0001 = new System.Windows.Forms.Button();
			this.M001 = new System.Windows.Forms.Button();
			this.M01 = new System.Windows.Forms.Button();
			this.M1 = new System.Windows.Forms.Button();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.Nieuw = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.Save = new System.Windows.Forms.MenuItem();
			this.SaveAs = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.Print = new System.Windows.Forms.MenuItem();
			this.Description = new System.Windows.Forms.TextBox();
			this.PathName = new System.Windows.Forms.Label();
			this.SaveSysteem = new System.Windows.Forms.SaveFileDialog();
			this.printDialog1 = new PrintDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.pageSetupDialog1 = new PageSetupDialog();
			this.PageSetup = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// labelH
			// 
			this.labelH.Location = new System.Drawing.Point(16, 16);
			this.labelH.Name = "labelH";
			this.labelH.Size = new System.Drawing.Size(120, 24);
			this.labelH.TabIndex = 0;
			this.labelH.Text = "labelH";
			this.labelH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelH.Click += new System.EventHandler(this.labelH_Click);
			// 
			// labelAs
			// 
			this.labelAs.Location = new System.Drawing.Point(16, 40);
			this.labelAs.Name = "labelAs";
			this.labelAs.Size = new System.Drawing.Size(120, 24);
			this.labelAs.TabIndex = 1;
			this.labelAs.Text = "labelAs";
			this.labelAs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelAs.Click += new System.EventHandler(this.labelAs_Click);
			// 
			// labelA
			// 
			this.labelA.Location = new System.Drawing.Point(16, 64);
			this.labelA.Name = "labelA";
			this.labelA.Size = new System.Drawing.Size(120, 24);
			this.labelA.TabIndex = 2;
			this.labelA.Text = "labelA";
			this.labelA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelA.Click += new System.EventHandler(this.labelA_Click);
			// 
			// labelGs
			// 
			this.labelGs.Location = new System.Drawing.Point(16, 88);
			this.labelGs.Name = "labelGs";
			this.labelGs.Size = new System.Drawing.Size(120, 24);
			this.labelGs.TabIndex = 3;
			this.labelGs.Text = "labelGs";
			this.labelGs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelGs.Click += new System.EventHandler(this.labelGs_Click);
			// 
			// labelG
			// 
			this.labelG.Location = new System.Drawing.Point(16, 112);
			this.labelG.Name = "labelG";
			this.labelG.Size = new System.Drawing.Size(120, 24);
			this.labelG.TabIndex = 4;
			this.labelG.Text = "labelG";
			this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelG.Click += new System.EventHandler(this.labelG_Click);
			// 
			// labelFs
			// 
			this.labelFs.Location = new System.Drawing.Point(16, 136);
			this.labelFs.Name = "labelFs";
			this.labelFs.Size = new System.Drawing.Size(120, 24);
			this.labelFs.TabIndex = 5;
			this.labelFs.Text = "labelFs";
			this.labelFs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelFs.Click += new System.EventHandler(this.labelFs_Click);
			// 
			// labelF
			// 
			this.labelF.Location = new System.Drawing.Point(16, 160);
			this.labelF.Name = "labelF";
			this.labelF.Size = new System.Drawing.Size(120, 24);
			this.labelF.TabIndex = 6;
			this.labelF.Text = "labelF";
			this.labelF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelF.Click += new System.EventHandler(this.labelF_Click);
			// 
			// labelE
			// 
			this.labelE.Location = new System.Drawing.Point(16, 184);
			this.labelE.Name = "labelE";
			this.labelE.Size = new System.Drawing.Size(120, 24);
			this.labelE.TabIndex = 7;
			this.labelE.Text = "labelE";
			this.labelE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelE.Click += new System.EventHandler(this.labelE_Click);
			// 
			// labelDs
			// 
			this.labelDs.Location = new System.Drawing.Point(16, 208);
			this.labelDs.Name = "labelDs";
			this.labelDs.Size = new System.Drawing.Size(120, 24);
			this.labelDs.TabIndex = 8;
			this.labelDs.Text = "labelDs";
			this.labelDs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDs.Click += new System.EventHandler(this.labelDs_Click);
			// 
			// labelD
			// 
			this.labelD.Location = new System.Drawing.Point(16, 232);
			this.labelD.Name = "labelD";
			this.labelD.Size = new System.Drawing.Size(120, 24);
			this.labelD.TabIndex = 9;
			this.labelD.Text = "labelD";
			this.labelD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelD.Click += new System.EventHandler(this.labelD_Click);
			// 
			// labelCs
			// 
			this.labelCs.Location = new System.Drawing.Point(16, 256);
			this.labelCs.Name = "labelCs";
			this.labelCs.Size = new System.Drawing.Size(120, 24);
			this.labelCs.TabIndex = 10;
			this.labelCs.Text = "labelCs";
			this.labelCs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelCs.Click += new System.EventHandler(this.labelCs_Click);
			// 
			// labelC
			// 
			this.labelC.Location = new System.Drawing.Point(16, 280);
			this.labelC.Name = "labelC";
			this.labelC.Size = new System.Drawing.Size(120, 24);
			this.labelC.TabIndex = 11;
			this.labelC.Text = "labelC";
			this.labelC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelC.Click += new System.EventHandler(this.labelC_Click);
			// 
			// radioH
			// 
			this.radioH.Location = new System.Drawing.Point(152, 16);
			this.radioH.Name = "radioH";
			this.radioH.Size = new System.Drawing.Size(64, 24);
			this.radioH.TabIndex = 12;
			this.radioH.Text = "H/B";
			this.radioH.CheckedChanged += new System.EventHandler(this.radioH_CheckedChanged);
			// 
			// radioAs
			// 
			this.radioAs.Location = new System.Drawing.Point(152, 40);
			this.radioAs.Name = "radioAs";
			this.radioAs.Size = new System.Drawing.Size(64, 24);
			this.radioAs.TabIndex = 13;
			this.radioAs.Text = "Ais/Bes";
			this.radioAs.CheckedChanged += new System.EventHandler(this.radioAs_CheckedChanged);
			// 
			// radioA
			// 
			this.radioA.Location = new System.Drawing.Point(152, 64);
			this.radioA.Name = "radioA";
			this.radioA.Size = new System.Drawing.Size(64, 24);
			this.radioA.TabIndex = 14;
			this.radioA.Text = "A";
			this.radioA.CheckedChanged += new System.EventHandler(this.radioA_CheckedChanged);
			// 
			// radioGs
			// 
			this.radioGs.Location = new System.Drawing.Point(152, 88);
			this.radioGs.Name = "radioGs";
			this.radioGs.Size = new System.Drawing.Size(64, 24);
			this.radioGs.TabIndex = 15;
			this.radioGs.Text = "Gis/As";
			this.radioGs.CheckedChanged += new System.EventHandler(this.radioGs_CheckedChanged);
			// 
			// radioG
			// 
			this.radioG.Location = new System.Drawing.Point(152, 112);
			this.radioG.Name = "radioG";
			this.radioG.Size = new System.Drawing.Size(64, 24);
			this.radioG.TabIndex = 16;
			this.radioG.Text = "G";
			this.radioG.CheckedChanged += new System.EventHandler(this.radioG_CheckedChanged);
			// 
			// radioFs
			// 
			this.radioFs.Location = new System.Drawing.Point(152, 136);
			this.radioFs.Name = "radioFs";
			this.radioFs.Size = new System.Drawing.Size(64, 24);
			this.radioFs.TabIndex = 17;
			this.radioFs.Text = "Fis/Ges";
			this.radioFs.CheckedChanged += new System.EventHandler(this.radioFs_CheckedChanged);
			// 
			// radioF
			// 
			this.radioF.Location = new System.Drawing.Point(152, 160);
			this.radioF.Name = "radioF";
			this.radioF.Size = new System.Drawing.Size(64, 24);
			this.radioF.TabIndex = 18;
			this.radioF.Text = "F";
			this.radioF.CheckedChanged += new System.EventHandler(this.radioF_CheckedChanged);
			// 
			// radioE
			// 
			this.radioE.Location = new System.Drawing.Point(152, 184);
			this.radioE.Name = "radioE";
			this.radioE.Size = new System.Drawing.Size(64, 24);
			this.radioE.TabIndex = 19;
			this.radioE.Text = "E";
			this.radioE.CheckedChanged += new System.EventHandler(this.radioE_CheckedChanged);
			// 
			// radioDs
			// 
			this.radioDs.Location = new System.Drawing.Point(152, 208);
			this.radioDs.Name = "radioDs";
			this.radioDs.Size = new System.Drawing.Size(64, 24);
			this.radioDs.TabIndex = 20;
			this.radioDs.Text = "Dis/Es";
			this.radioDs.CheckedChanged += new System.EventHandler(this.radioDs_CheckedChanged);
			// 
			// radioD
			// 
			this.radioD.Location = new System.Drawing.Point(152, 232);
			this.radioD.Name = "radioD";
			this.radioD.Size = new System.Drawing.Size(64, 24);
			this.radioD.TabIndex = 21;
			this.radioD.Text = "D";
			this.radioD.CheckedChanged += new System.EventHandler(this.radioD_CheckedChanged);
			// 
			// radioCs
			// 
			this.radioCs.Location = new System.Drawing.Point(152, 256);
			this.radioCs.Name = "radioCs";
			this.radioCs.Size = new System.Drawing.Size(64, 24);
			this.radioCs.TabIndex = 22;
			this.radioCs.Text = "Cis/Des";
			this.radioCs.CheckedChanged += new System.EventHandler(this.radioCs_CheckedChanged);
			// 
			// radioC
			// 
			this.radioC.Location = new System.Drawing.Point(152, 280);
			this.radioC.Name = "radioC";
			this.radioC.Size = new System.Drawing.Size(64, 24);
			this.radioC.TabIndex = 23;
			this.radioC.Text = "C";
			this.radioC.CheckedChanged += new System.EventHandler(this.radioC_CheckedChanged);
			// 
			// P1
			// 
			this.P1.Location = new System.Drawing.Point(216, 16);
			this.P1.Name = "P1";
			this.P1.TabIndex = 24;
			this.P1.Text = "+1,0 Cent";
			this.P1.Click += new System.EventHandler(this.P1_Click);
			// 
			// P01
			// 
			this.P01.Location = new System.Drawing.Point(216, 54);
			this.P01.Name = "P01";
			this.P01.TabIndex = 25;
			this.P01.Text = "+0,1 Cent";
			this.P01.Click += new System.EventHandler(this.P01_Click);
			// 
			// P001
			// 
			this.P001.Location = new System.Drawing.Point(216, 92);
			this.P001.Name = "P001";
			this.P001.TabIndex = 26;
			this.P001.Text = "+0,01 Cent";
			this.P001.Click += new System.EventHandler(this.P001_Click);
			// 
			// P0001
			// 
			this.P0001.Location = new System.Drawing.Point(216, 130);
			this.P0001.Name = "P0001";
			this.P0001.TabIndex = 27;
			this.P0001.Text = "+0,001 Cent";
			this.P0001.Click += new System.EventHandler(this.P0001_Click);
			// 
			// M0001
			// 
			this.M0001.Location = new System.Drawing.Point(216, 168);
			this.M0001.Name = "M0001";
			this.M0001.TabIndex = 28;
			this.M0001.Text = "-0,001 Cent";
			this.M0001.Click += new System.EventHandler(this.M0001_Click);
			// 
			// M001
			// 
			this.M001.Location = new System.Drawing.Point(216, 206);
			this.M001.Name = "M001";
			this.M001.TabIndex = 29;
			this.M001.Text = "-0,01 Cent";
			this.M001.Click += new System.EventHandler(this.M001_Click);
			// 
			// M01
			// 
			this.M01.Location = new System.Drawing.Point(216, 244);
			this.M01.Name = "M01";
			this.M01.TabIndex = 30;
			this.M01.Text = "-0,1 Cent";
			this.M01.Click += new System.EventHandler(this.M01_Click);
			// 
			// M1
			// 
			this.M1.Location = new System.Drawing.Point(216, 282);
			this.M1.Name = "M1";
			this.M1.TabIndex = 31;
			this.M1.Text = "-1,0 Cent";
			this.M1.Click += new System.EventHandler(this.M1_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.Nieuw,
																					  this.menuItem3,
																					  this.Save,
																					  this.SaveAs,
																					  this.menuItem4,
																					  this.PageSetup,
																					  this.Print});
			this.menuItem1.Text = "Systeem";
			// 
			// Nieuw
			// 
			this.Nieuw.Index = 0;
			this.Nieuw.Text = "Nieuw";
			this.Nieuw.Click += new System.EventHandler(this.Nieuw_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "-";
			// 
			// Save
			// 
			this.Save.Enabled = false;
			this.Save.Index = 2;
			this.Save.Text = "Opslaan";
			this.Save.Click += new System.EventHandler(this.Save_Click);
			// 
			// SaveAs
			// 
			this.SaveAs.Index = 3;
			this.SaveAs.Text = "Opslaan als...";
			this.SaveAs.Click += new System.EventHandler(this.SaveAs_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 4;
			this.menuItem4.Text = "-";
			// 
			// Print
			// 
			this.Print.Index = 6;
			this.Print.Text = "Afdrukken...";
			this.Print.Click += new System.EventHandler(this.Print_Click);
			// 
			// Description
			// 
			this.Description.Location = new System.Drawing.Point(16, 384);
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(272, 20);
			this.Description.TabIndex = 32;
			this.Description.Text = "Beschrijving";
			this.Description.TextChanged += new System.EventHandler(this.Description_TextChanged);
			// 
			// PathName
			// 
			this.PathName.Location = new System.Drawing.Point(16, 320);
			this.PathName.Name = "PathName";
			this.PathName.Size = new System.Drawing.Size(272, 48);
			this.PathName.TabIndex = 33;
			this.PathName.Text = "Pathname";
			// 
			// SaveSysteem
			// 
			this.SaveSysteem.DefaultExt = "scl";
			this.SaveSysteem.Filter = "scala bestanden|*scl";
			this.SaveSysteem.InitialDirectory = ".\\scl";
			this.SaveSysteem.Title = "Systeem opslaan";
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// pageSetupDialog1
			// 
			this.pageSetupDialog1.Document = this.printDocument1;
			// 
			// PageSetup
			// 
			this.PageSetup.Index = 5;
			this.PageSetup.Text = "Pagina instellen...";
			this.PageSetup.Click += new System.EventHandler(this.PageSetup_Click);
			// 
			// Userscale
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(306, 427);
			this.Controls.Add(this.PathName);
			this.Controls.Add(this.Description);
			this.Controls.Add(this.M1);
			this.Controls.Add(this.M01);
			this.Controls.Add(this.M001);
			this.Controls.Add(this.M0001);
			this.Controls.Add(this.P0001);
			this.Controls.Add(this.P001);
			this.Controls.Add(this.P01);
			this.Controls.Add(this.P1);
			this.Controls.Add(this.radioC);
			this.Controls.Add(this.radioCs);
			this.Controls.Add(this.radioD);
			this.Controls.Add(this.radioDs);
			this.Controls.Add(this.radioE);
			this.Controls.Add(this.radioF);
			this.Controls.Add(this.radioFs);
			this.Controls.Add(this.radioG);
			this.Controls.Add(this.radioGs);
			this.Controls.Add(this.radioA);
			this.Controls.Add(this.radioAs);
			this.Controls.Add(this.radioH);
			this.Controls.Add(this.labelC);
			this.Controls.Add(this.labelCs);
			this.Controls.Add(this.labelD);
			this.Controls.Add(this.labelDs);
			this.Controls.Add(this.labelE);
			this.Controls.Add(this.labelF);
			this.Controls.Add(this.labelFs);
			this.Controls.Add(this.labelG);
			this.Controls.Add(this.labelGs);
			this.Controls.Add(this.labelA);
			this.Controls.Add(this.labelAs);
			this.Controls.Add(this.labelH);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "Userscale";
			this.Text = "Systeem editor";
			this.Resize += new System.EventHandler(this.Userscale_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Userscale_Closing);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Userscale_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		private void Userscale_Resize(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Every label handler follows the same pattern: it sets RefKey and then calls Invalidate,
		/// which queues the Paint handler wired in InitializeComponent so the new reference note is
		/// drawn.
		/// </summary>
		private void labelC_Click(object sender, System.EventArgs e)
		{
			RefKey = 0;
			Invalidate();		
		}

		private void labelCs_Click(object sender, System.EventArgs e)
		{
			RefKey = 1;
			Invalidate();		
		}

		private void labelD_Click(object sender, System.EventArgs e)
		{
			RefKey = 2;
			Invalidate();		
		}

		private void labelDs_Click(object sender, System.EventArgs e)
		{
			RefKey = 3;
			Invalidate();		
		}

		private void labelE_Click(object sender, System.EventArgs e)
		{
			RefKey = 4;
			Invalidate();		
		}

		private void labelF_Click(object sender, System.EventArgs e)
		{
			RefKey = 5;
			Invalidate();		
		}

		private void labelFs_Click(object sender, System.EventArgs e)
		{
			RefKey = 6;
			Invalidate();		
		}

		private void labelG_Click(object sender, System.EventArgs e)
		{
			RefKey = 7;
			Invalidate();		
		}

		private void labelGs_Click(object sender, System.EventArgs e)
		{
			RefKey = 8;
			Invalidate();		
		}

		private void labelA_Click(object sender, System.EventArgs e)
		{
			RefKey = 9;
			Invalidate();		
		}

		private void labelAs_Click(object sender, System.EventArgs e)
		{
			RefKey = 10;
			Invalidate();					
		}

		private void labelH_Click(object sender, System.EventArgs e)
		{
			RefKey = 11;
			Invalidate();			
		}

		private void P1_Click(object sender, System.EventArgs e)
		{
			// exp(ln 2 / 1200) = 2^(1/1200) ≈ 1.000578, the ratio of one cent, since an octave
			// (ratio 2) is 1200 cents. Modify therefore receives a multiplier, not a cent count.
			// The divisors 12000, 120000 and 1200000 give 0.1, 0.01 and 0.001 cent.
			Modify(Math.Exp(Math.Log(2.0)/1200.0));						   
		}

		private void P01_Click(object sender, System.EventArgs e)
		{
			Modify(Math.Exp(Math.Log(2.0)/12000.0));		
		}

		private void P001_Click(object sender, System.EventArgs e)
		{
			Modify(Math.Exp(Math.Log(2.0)/120000.0));		
		}

		private void P0001_Click(object sender, System.EventArgs e)
		{
			Modify(Math.Exp(Math.Log(2.0)/1200000.0));
		}

		private void M0001_Click(object sender, System.EventArgs e)
		{
			// The negated exponent yields the reciprocal ratio, so a minus step and the plus step
			// of the same size cancel out exactly in exact math: 2^(-1/1200000) × 2^(1/1200000) =
			// 1.
			Modify(Math.Exp(-Math.Log(2.0)/1200000.0));
		}

		private void M001_Click(object sender, System.EventArgs e)
		{
			Modify(Math.Exp(-Math.Log(2.0)/120000.0));
		}

		private void M01_Click(object sender, System.EventArgs e)
		{
			Modify(Math.Exp(-Math.Log(2.0)/12000.0));
		}

		private void M1_Click(object sender, System.EventArgs e)
		{
			Modify(Math.Exp(-Math.Log(2.0)/1200.0));
		}

		/// <summary>
		/// CheckedChanged fires both for the button being checked and for the one being unchecked
		/// in the same group; the Checked test ensures that only the newly selected button writes
		/// ModKey.
		/// </summary>
		private void radioC_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioC.Checked)
				{
					ModKey = 0;
				}
		}

		private void radioCs_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioCs.Checked)
				{
					ModKey = 1;
				}
		}

		private void radioD_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioD.Checked)
				{
					ModKey = 2;
				}
		}

		private void radioDs_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioDs.Checked)
				{
					ModKey = 3;
				}
		}

		private void radioE_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioE.Checked)
				{
					ModKey = 4;
				}
		}

		private void radioF_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioF.Checked)
				{
					ModKey = 5;
				}
		}

		private void radioFs_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioFs.Checked)
				{
					ModKey = 6;
				}
		}

		private void radioG_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioG.Checked)
				{
					ModKey = 7;
				}
		}

		private void radioGs_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioGs.Checked)
				{
					ModKey = 8;
				}
		}

		private void radioA_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioA.Checked)
				{
					ModKey = 9;
				}
		}

		private void radioAs_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioAs.Checked)
				{
					ModKey = 10;
				}
		}

		private void radioH_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioH.Checked)
				{
					ModKey = 11;
				}
		}

		private void PageSetup_Click(object sender, System.EventArgs e)
		{
			Margins m;
			// When no settings are held, fresh defaults go straight to the dialog without the
			// metric margin scaling below.
			if(pagesettings==null)
				pagesettings = new System.Drawing.Printing.PageSettings();
			else if(System.Globalization.RegionInfo.CurrentRegion.IsMetric)
			{
				// Windows Forms' PageSetupDialog reads margins as metric on metric locales, while
				// PageSettings stores them in hundredths of an inch. There, scaling by 2.54 first keeps
				// them from shrinking on every reopen; e.g. 100 (one inch) becomes 254. The int
				// cast truncates, so fractions are lost.
				m = pagesettings.Margins;
				m.Left = (int)(m.Left*2.54);
				m.Top = (int)(m.Top*2.54);
				m.Right = (int)(m.Right*2.54);
				m.Bottom = (int)(m.Bottom*2.54);
				pagesettings.Margins = m;
			}
			pageSetupDialog1.PageSettings = pagesettings;
			// Any result other than OK discards the held settings, so the next page setup starts
			// again from new defaults.
			if(pageSetupDialog1.ShowDialog()!=DialogResult.OK)
				pagesettings = null;
		}
	}
}
