/*
 * Runs the main window of a keyboard tone program: a panel draws keys laid out through Kb, mouse
 * clicks and arrow keys pick the sounding key through GotoKey, and statusBar2 panels choose a rank
 * factor and a waveform. Spinners for A, temperature, humidity and pressure, and the Calibrate
 * track bar, update their fields, store the value through Regio and then call ComputeFreqs. Two
 * bit sets are shared by many handlers: Locks, whose bits can block rank and waveform changes, and
 * Views, which records which bars and controls are shown. Showing or hiding a bar reruns
 * Main_Resize, and GetMaxKey limits the keys Paint draws to those below a frequency cap taken from
 * the sample rate and waveform.
 */
namespace MainNamespace
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Analysenamespace;
    using Userscalenamespace;

    public partial class Main : System.Windows.Forms.Form
    {
        public System.Windows.Forms.StatusBar statusBar1;
        public String SysteemPathName;
        public String SysteemDescription;
        public String SysteemName;
        /// <summary>
        /// Number of keys. InvalidateKey rejects indices at or past it, and GetMaxKey never counts
        /// past it.
        /// </summary>
        public int Compass;
        /// <summary>
        /// AValue, TValue, HValue and PValue mirror their spinners and are stored through Regio
        /// whenever a spinner changes.
        /// </summary>
        public Decimal AValue;
        public Decimal TValue;
        public Decimal HValue;
        public Decimal PValue;
        public UInt32 BitsValue;
        public uint MSValue;
        public uint SRateValue;
        /// <summary>
        /// Holds 0 to 3, matching the Fluit, Prestant, Holpijp and Regaal panels. GetMaxKey divides
        /// its limit by 4, 5 or 10 for 1, 2 and 3, and leaves it whole for 0.
        /// </summary>
        public UInt32 GolfvormIndex;
        /// <summary>
        /// Holds one of 1, 2, 4, 6, 8, 10, 12 or 16. The footage label shown is 16 divided by it,
        /// so 6 gives 2 2/3 and 10 gives 1 3/5.
        /// </summary>
        public UInt32 RankFactor;
        /// <summary>
        /// Bit set toggled by the Lock menu items: 1 system, 2 A, 4 temperature, 8 humidity, 16
        /// pressure, 32 bits, 64 channels, 128 sample rate, 256 waveform, 512 rank factor. In this
        /// class only bits 2, 256 and 512 change behaviour.
        /// </summary>
        public UInt32 Locks;
        /// <summary>
        /// Bit set of shown parts: 1 menu, 2 statusBar2, 4 statusBar1, 256 Volume, 512 Calibrate.
        /// Each toggle flips its bit and writes the whole set through Regio.
        /// </summary>
        public UInt32 Views;
        /// <summary>
        /// Count of keys, from index 0, that Paint draws and that get a name tooltip; set by
        /// GetMaxKey.
        /// </summary>
        public int MaxKey;
        /// <summary>
        /// Index of the sounding key, or -100 when none is on. Paint highlights the key equal to
        /// it.
        /// </summary>
        public int KeyOn;
        /// <summary>
        /// Ticks left before the spinners hide. 50 is the full count that every spinner change
        /// restores.
        /// </summary>
        public int TimerCounter;
        public Analyse Anal;
        public ScaleTable dScale;
        private System.Windows.Forms.StatusBarPanel Systeem;
        private System.Windows.Forms.StatusBarPanel A;
        private System.Windows.Forms.OpenFileDialog OpenSysteem;
        private System.Windows.Forms.NumericUpDown AUpDown;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Passed to the device volume and wave table calls.
        /// </summary>
        public unsafe WaveAudio* Wave;

        public unsafe ScalaIO* Scala;

        /// <summary>
        /// Passed to every call that stores a setting: A, climate values, locks, views, rank factor
        /// and waveform.
        /// </summary>
        public unsafe RegistryIO* Regio;

        private System.Windows.Forms.StatusBarPanel T;
        private System.Windows.Forms.NumericUpDown TUpDown;
        private System.Windows.Forms.StatusBarPanel H;
        private System.Windows.Forms.NumericUpDown HUpDown;
        private System.Windows.Forms.StatusBarPanel P;
        private System.Windows.Forms.NumericUpDown PUpDown;
        private System.Windows.Forms.StatusBarPanel Bits;
        private System.Windows.Forms.StatusBarPanel MS;
        private System.Windows.Forms.StatusBarPanel Samplerate;
        private System.Windows.Forms.StatusBarPanel Golfvorm;
        private System.Windows.Forms.StatusBarPanel Voet;
        private System.Windows.Forms.StatusBarPanel ToneOn;
        private System.Windows.Forms.ContextMenu StatusbarContextMenu;
        private System.Windows.Forms.MenuItem LockSystem;
        private System.Windows.Forms.MenuItem LockA;
        private System.Windows.Forms.MenuItem LockTemp;
        private System.Windows.Forms.MenuItem LockHum;
        private System.Windows.Forms.MenuItem LockPress;
        private System.Windows.Forms.MenuItem LockBits;
        private System.Windows.Forms.MenuItem LockChannels;
        private System.Windows.Forms.MenuItem LockSamplerate;
        private System.Windows.Forms.MenuItem LockWaveform;
        private System.Windows.Forms.MenuItem LockRankfactor;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem Analysis;
        private System.Windows.Forms.MenuItem Sysedit;

        /// <summary>
        /// Holds the key rectangles, pitches, names and the white flags read by Paint,
        /// InvalidateKey, GetMaxKey and the tooltip.
        /// </summary>
        unsafe public Keyboard* Kb;

        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem ShowMenu;
        private System.Windows.Forms.MenuItem ShowToolbar;
        private System.Windows.Forms.StatusBar statusBar2;
        private System.Windows.Forms.MenuItem ShowStatusbar;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem Beeld_Toolbar;
        private System.Windows.Forms.MenuItem Beeld_Statusbar;
        private System.Windows.Forms.StatusBarPanel Vt16;
        private System.Windows.Forms.StatusBarPanel Vt8;
        private System.Windows.Forms.StatusBarPanel Vt4;
        private System.Windows.Forms.StatusBarPanel Vt223;
        private System.Windows.Forms.StatusBarPanel Vt2;
        private System.Windows.Forms.StatusBarPanel Vt135;
        private System.Windows.Forms.StatusBarPanel Vt113;
        private System.Windows.Forms.StatusBarPanel Vt1;
        private System.Windows.Forms.StatusBarPanel Fluit;
        private System.Windows.Forms.StatusBarPanel Prestant;
        private System.Windows.Forms.StatusBarPanel Holpijp;
        private System.Windows.Forms.StatusBarPanel Regaal;
        private System.Windows.Forms.TrackBar Volume;
        private System.Windows.Forms.MenuItem Beeld_Volume;
        private System.Windows.Forms.MenuItem ShowVolume;
        private System.Windows.Forms.TrackBar Calibrate;
        private System.Windows.Forms.MenuItem ShowCalibrate;
        private System.Windows.Forms.MenuItem Beeld_Calibreren;
        private System.Windows.Forms.Panel Paneel;
        private System.Windows.Forms.TextBox Dummy;
        private System.ComponentModel.IContainer components;
        public Userscale User;
        public int Vol;

        public Main()
        {
            //
            // Required for Windows Form Designer support
            //
            KeyOn = -100;
            // KeyOn already holds the no-key value when InitializeComponent and MyInit run.
            InitializeComponent();
            MyInit();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, while base.Dispose runs
            // in both cases.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the four spinners once TimerCounter runs down to zero, then stops the timer.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            TimerCounter = TimerCounter - 1;
            // The countdown drops by one per tick, and any value left other than zero keeps
            // everything shown.
            if(TimerCounter!=0)return;
            AUpDown.Hide();
            TUpDown.Hide();
            HUpDown.Hide();
            PUpDown.Hide();
            timer1.Stop();
            // Resetting to 50 leaves the counter at the value Paneel_MouseDown treats as a fresh
            // countdown.
            TimerCounter = 50;
            Focus();
        }

        /// <summary>
        /// Each spinner handler restarts the hide countdown at 50, so the spinners stay up while
        /// they are in use.
        /// </summary>
        unsafe private void AUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            TimerCounter = 50;
            AValue = AUpDown.Value;
            A.Text = string.Format("{0} Hz", AValue);
            MainNamespace.Module.WriteA(Regio, (Double)AValue);
            // The track bar holds tenths of a hertz: 440.5 Hz becomes 4405. The cast drops finer
            // digits, so 440.55 also gives 4405, and Calibrate_ValueChanged then pulls A back to
            // 440.5. AValue times 10 must lie within the track bar's range, since TrackBar.Value
            // throws outside it.
            Calibrate.Value = (int)(AValue * 10);
            // ComputeFreqs runs last, after the field, the label and the stored value are all
            // updated.
            ComputeFreqs();
        }

        unsafe private void TUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            TimerCounter = 50;
            TValue = TUpDown.Value;
            T.Text = string.Format("{0} °C.", TValue);
            MainNamespace.Module.WriteTemperature(Regio, (Double)TValue);
            ComputeFreqs();
        }

        unsafe private void HUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            TimerCounter = 50;
            HValue = HUpDown.Value;
            H.Text = string.Format("{0} % rv.", HValue);
            MainNamespace.Module.WriteHumidity(Regio, (Double)HValue);
            ComputeFreqs();
        }

        unsafe private void PUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            TimerCounter = 50;
            PValue = PUpDown.Value;
            P.Text = string.Format("{0} hPa.", PValue);
            MainNamespace.Module.WritePressure(Regio, (Double)(PValue));
            ComputeFreqs();
        }

        /// <summary>
        /// Lays the keys out again in the panel's current client area and redraws the whole panel.
        /// </summary>
        unsafe private void Main_Resize(object sender, System.EventArgs e)
        {
            Rectangle bounds = Paneel.ClientRectangle;

            MainNamespace.Module.SetKeyboardOffset(Kb, 0, 0);
            // Inflate(-10, -10) trims 10 pixels from each side: a 500 by 300 client area gives a
            // 480 by 280 key area starting at (10, 10).
            bounds.Inflate(-10, -10);
            MainNamespace.Module.SetKeyboardBounds(Kb, bounds.Left, bounds.Top, bounds.Width, bounds.Height);
            // LayoutKeys comes after both setters so the key rectangles are computed from the new
            // offset and bounds.
            MainNamespace.Module.LayoutKeys(Kb);
            Paneel.Invalidate();
        }

         /// <summary>
         /// Marks only the rectangles of one key for repaint instead of the whole panel. Indices
         /// below 0, such as the -100 no-key value, and indices at or above Compass are ignored.
         /// </summary>
         unsafe private void InvalidateKey(int KeyNo)
        {
            Rectangle r = new Rectangle();

            if(KeyNo<0 || KeyNo>=Compass)return;
            // Key rectangles are stored as left, top, right and bottom edges, so width and height
            // are differences of edges.
            r.X = Kb->upper[KeyNo].nlp_left;
            r.Y = Kb->upper[KeyNo].nlp_top;
            r.Width = Kb->upper[KeyNo].nlp_right - Kb->upper[KeyNo].nlp_left;
            r.Height = Kb->upper[KeyNo].nlp_bottom - Kb->upper[KeyNo].nlp_top;
            Paneel.Invalidate(r);
            // White keys also have a second rectangle, their bottom strip in lower, that must be
            // redrawn.
            if(Kb->white[KeyNo]!=0)
            {
                r.X = Kb->lower[KeyNo].nlp_left;
                r.Y = Kb->lower[KeyNo].nlp_top;
                r.Width = Kb->lower[KeyNo].nlp_right - Kb->lower[KeyNo].nlp_left;
                r.Height = Kb->lower[KeyNo].nlp_bottom - Kb->lower[KeyNo].nlp_top;
            }
            Paneel.Invalidate(r);
        }

        /// <summary>
        /// Sets MaxKey to the number of leading keys whose pitch lies below a cap derived from
        /// SRateValue and GolfvormIndex.
        /// </summary>
        unsafe private void GetMaxKey()
        {
            int iFmax;
            int oldMaxKey;

            oldMaxKey = MaxKey;
            MaxKey = 0;
            // The cap is half the sample rate, cut further for waveforms 1 to 3. At 44100 this
            // gives 22050 for waveform 0, 5512 for 1, 4410 for 2 and 2205 for 3.
            iFmax = (int)(SRateValue / 2);
            switch (GolfvormIndex)
            {
                case 1:
                    iFmax /= 4;
                    break;
                case 2:
                    iFmax /= 5;
                    break;
                case 3:
                    iFmax /= 10;
                    break;
            }
            // Counting stops at the first key whose pitch reaches the cap, or at Compass.
            while (Kb->pitches[MaxKey] < iFmax &&
                    MaxKey < Compass) ++MaxKey;
            // The panel is repainted only when the count changed, since Paint draws keys 0 to
            // MaxKey-1.
            if (MaxKey != oldMaxKey) Paneel.Invalidate();
        }

        /// <summary>
        /// Each Lock handler flips its menu tick and one bit of Locks, then stores the whole bit
        /// set through Regio.
        /// </summary>
        unsafe private void LockSystem_Click(object sender, System.EventArgs e)
        {
            LockSystem.Checked = !LockSystem.Checked;
            Locks = Locks ^1;
            MainNamespace.Module.WriteLocks(Regio, Locks);
        }

        unsafe private void LockA_Click(object sender, System.EventArgs e)
        {
            LockA.Checked = !LockA.Checked;
            Locks = Locks ^2;
            MainNamespace.Module.WriteLocks(Regio, Locks);
			// Locking A also disables the Calibrate track bar, so it can no longer change A.
			if((Locks & 2)!=0)
                Calibrate.Enabled=false;
            else
                Calibrate.Enabled=true;
        }

        unsafe private void LockTemp_Click(object sender, System.EventArgs e)
        {
            LockTemp.Checked = !LockTemp.Checked;
            Locks = Locks ^ 4;
            MainNamespace.Module.WriteLocks(Regio, Locks);
        }

        unsafe private void LockHum_Click(object sender, System.EventArgs e)
        {
            LockHum.Checked = !LockHum.Checked;
            Locks = Locks ^ 8;
            MainNamespace.Module.WriteLocks(Regio, Locks);
        }

        unsafe private void LockPress_Click(object sender, System.EventArgs e)
        {
            LockPress.Checked = !LockPress.Checked;
            Locks = Locks ^ 16;
            MainNamespace.Module.WriteLocks(Regio, Locks);
        }

        unsafe private void LockBits_Click(object sender, System.EventArgs e)
        {
            LockBits.Checked = !LockBits.Checked;
            Locks = Locks ^ 32;
            MainNamespace.Module.WriteLocks(Regio, Locks);
        }

        unsafe private void LockChannels_Click(object sender, System.EventArgs e)
        {
            LockChannels.Checked = !LockChannels.Checked;
            Locks = Locks ^ 64;
            MainNamespace.Module.WriteLocks(Regio, Locks);
       }

        unsafe private void LockSamplerate_Click(object sender, System.EventArgs e)
        {
            LockSamplerate.Checked = !LockSamplerate.Checked;
            Locks = Locks ^128;
            MainNamespace.Module.WriteLocks(Regio, Locks);
        }

        unsafe private void LockWaveform_Click(object sender, System.EventArgs e)
        {
            LockWaveform.Checked = !LockWaveform.Checked;
            Locks = Locks ^256;
            MainNamespace.Module.WriteLocks(Regio, Locks);
        }

        unsafe private void LockRankfactor_Click(object sender, System.EventArgs e)
        {
           LockRankfactor.Checked = !LockRankfactor.Checked;
            Locks = Locks ^ 512;
            MainNamespace.Module.WriteLocks(Regio, Locks);
        }

        private void Refresh_Click(object sender, System.EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Clearing the form's Menu removes the menu bar, and assigning mainMenu1 puts it back.
        /// </summary>
        unsafe private void ShowMenu_Click(object sender, System.EventArgs e)
        {
            if(this.Menu!=null){
                this.Menu = null;
                ShowMenu.Checked = false;
            }else
            {
                this.Menu = mainMenu1;
                ShowMenu.Checked = true;
           }
            Views ^= 1;
            MainNamespace.Module.WriteViews(Regio, Views);
            Invalidate();
        }

        unsafe private void ShowToolbar_Click(object sender, System.EventArgs e)
        {
            if (statusBar2.Visible != false)
            {
                statusBar2.Hide();
                ShowToolbar.Checked = false;
                Beeld_Toolbar.Checked = false;
            }else
            {
                statusBar2.Show();
                ShowToolbar.Checked = true;
                Beeld_Toolbar.Checked = true;
           }
            Views ^= 2;
            MainNamespace.Module.WriteViews(Regio, Views);
            // Main_Resize is rerun so the keys are laid out again in the panel's area after the
            // bar appears or disappears.
            Main_Resize(sender, e);
        }

        unsafe private void ShowStatusbar_Click(object sender, System.EventArgs e)
        {
            if (statusBar1.Visible != false)
            {
                statusBar1.Hide();
                ShowStatusbar.Checked = false;
                Beeld_Statusbar.Checked = false;
            }else
            {
                statusBar1.Show();
                ShowStatusbar.Checked = true;
                Beeld_Statusbar.Checked = true;
            }
            Views ^= 4;
            MainNamespace.Module.WriteViews(Regio, Views);
            Main_Resize(sender, e);
        }

        /// <summary>
        /// Handles single left clicks on statusBar2. The footage panels set RankFactor and the
        /// waveform panels set GolfvormIndex, and within each group the chosen panel is drawn
        /// Sunken and the previous one Raised.
        /// </summary>
        unsafe private void statusBar2_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
        {
            StatusBarPanel p = null;

            // Double clicks are ignored, and only the left button acts.
            if(e.Clicks!=1)return;
            if(e.Button==MouseButtons.Left)
            {
                p = e.StatusBarPanel;
                if(p==Vt16 || p==Vt8 || p==Vt4 || p==Vt223 ||
                    p==Vt2 || p==Vt135 || p==Vt113 || p==Vt1)
                {
                    // While bit 512 of Locks is set, a footage click only beeps.
                    if((Locks & 512)!=0)
                    {
                        MainNamespace.Module.MessageBeep(0x30);
                        return;
                    }
                    // The panel for the current RankFactor is raised before the new choice, and a
                    // value that matches no case raises nothing.
                    switch(RankFactor)
                    {
                        case 1:
                            Vt16.BorderStyle=StatusBarPanelBorderStyle.Raised;
                            break;
                        case 2:
                            Vt8.BorderStyle=StatusBarPanelBorderStyle.Raised;
                            break;
                        case 4:
                            Vt4.BorderStyle=StatusBarPanelBorderStyle.Raised;
                            break;
                        case 6:
                            Vt223.BorderStyle=StatusBarPanelBorderStyle.Raised;
                            break;
                        case 8:
                            Vt2.BorderStyle=StatusBarPanelBorderStyle.Raised;
                            break;
                        case 10:
                            Vt135.BorderStyle=StatusBarPanelBorderStyle.Raised;
                            break;
                        case 12:
                            Vt113.BorderStyle=StatusBarPanelBorderStyle.Raised;
                            break;
                        case 16:
                            Vt1.BorderStyle=StatusBarPanelBorderStyle.Raised;
                            break;
                    }
                    // RankFactor is 16 divided by the footage: 16/1 = 16, 16/6 = 2 2/3, 16/12 = 1
                    // 1/3.
                    if(p==Vt16)
                    {
                        RankFactor=1;
                        Voet.Text="16 vt.";
                    }
                    if(p==Vt8)
                    {
                        RankFactor=2;
                        Voet.Text="8 vt.";
                    }
                    if(p==Vt4)
                    {
                        RankFactor=4;
                        Voet.Text="4 vt.";
                    }
                    if(p==Vt223)
                    {
                        RankFactor=6;
                        Voet.Text="2 2/3'";
                    }
                    if(p==Vt2)
                    {
                        RankFactor=8;
                        Voet.Text="2 vt.";
                    }
                    if(p==Vt135)
                    {
                        RankFactor=10;
                        Voet.Text="1 3/5'";
                    }
                    if(p==Vt113)
                    {
                        RankFactor=12;
                        Voet.Text="1 1/3'";
                    }
                    if(p==Vt1)
                    {
                        RankFactor=16;
                        Voet.Text="1 vt.";
                    }
                    p.BorderStyle=StatusBarPanelBorderStyle.Sunken;
                    MainNamespace.Module.WriteRankFactor(Regio, RankFactor);
                    ComputeFreqs();
                }
                if(p==Fluit || p==Prestant ||
                    p==Holpijp ||p==Regaal)
                {
                    // While bit 256 of Locks is set, a waveform click only beeps.
                    if((Locks & 256)!=0)
                    {
                        MainNamespace.Module.MessageBeep(0x30);
                        return;
                    }
                    switch(GolfvormIndex)
                    {
                        case 0:
                            Fluit.BorderStyle=StatusBarPanelBorderStyle.Raised;
                            break;
                        case 1:
                            Prestant.BorderStyle=StatusBarPanelBorderStyle.Raised;
                            break;
                        case 2:
                            Holpijp.BorderStyle=StatusBarPanelBorderStyle.Raised;
                            break;
                        case 3:
                            Regaal.BorderStyle=StatusBarPanelBorderStyle.Raised;
                            break;
                    }
                    if(p==Fluit)
                    {
                        GolfvormIndex=0;
                        Golfvorm.Text="Fluit";
                    }
                    if(p==Prestant)
                    {
                        GolfvormIndex=1;
                        Golfvorm.Text="Prestant";
                    }
                    if(p==Holpijp)
                    {
                        GolfvormIndex=2;
                        Golfvorm.Text="Holpijp";
                    }
                    if(p==Regaal)
                    {
                        GolfvormIndex=3;
                        Golfvorm.Text="Regaal";
                    }
                    p.BorderStyle=StatusBarPanelBorderStyle.Sunken;
                    MainNamespace.Module.WriteWaveform(Regio, GolfvormIndex);
                    // The wave table is built first. GetMaxKey then recomputes the cap, which
                    // depends on GolfvormIndex, and the current key is passed to GotoKey again.
                    MainNamespace.Module.BuildWaveTable(Wave, GolfvormIndex);
                    GetMaxKey();
                    GotoKey(KeyOn);
                }
            }
        }

        unsafe private void Volume_ValueChanged(object sender, System.EventArgs e)
        {
            // The track bar position goes to the device volume unchanged.
            MainNamespace.Module.SetDeviceVolume(Wave, Volume.Value);
        }

        unsafe private void Beeld_Volume_Click(object sender, System.EventArgs e)
        {
            if (Volume.Visible)
            {
                Volume.Hide();
                ShowVolume.Checked = false;
                Beeld_Volume.Checked = false;
            }else
            {
                Volume.Show();
                ShowVolume.Checked = true;
                Beeld_Volume.Checked = true;
            }
            Views ^= 256;
            MainNamespace.Module.WriteViews(Regio, Views);
            Main_Resize(sender, e);
        }

        private void Calibrate_ValueChanged(object sender, System.EventArgs e)
        {
            // This reverses the scaling in AUpDown_ValueChanged: 4405 gives 440.5. The result must
            // lie within AUpDown's Minimum and Maximum, since NumericUpDown.Value throws outside
            // them.
            AUpDown.Value = new Decimal(Calibrate.Value) / 10;
        }

        unsafe private void Beeld_Calibreren_Click(object sender, System.EventArgs e)
        {
            if (Calibrate.Visible)
            {
                Calibrate.Hide();
                ShowCalibrate.Checked = false;
                Beeld_Calibreren.Checked = false;
            }else
            {
                Calibrate.Show();
                ShowCalibrate.Checked = true;
                Beeld_Calibreren.Checked = true;
            }
            Views ^= 512;
            MainNamespace.Module.WriteViews(Regio, Views);
            Main_Resize(sender, e);
        }

        unsafe private void Paneel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Focus moves to Dummy, whose KeyDown handler passes keys on to Paneel_KeyDown.
            Dummy.Focus();
            if(e.Button==MouseButtons.Left)
            {
                // A countdown already under way is cut to 1, so the next tick hides the spinners.
                // A counter at 50 is left to run its full count.
                if(TimerCounter!=50)
                {
                    TimerCounter=1;
                }
                // KeyAt turns the click point into a key index, which goes to GotoKey with no
                // range check here.
                GotoKey(MainNamespace.Module.KeyAt(Kb, e.X, e.Y));
            }
            if(e.Button==MouseButtons.Right)
            {
                // -100 is the value KeyOn starts with, and it matches no key index, so Paint
                // lights no key.
                GotoKey(-100);
            }
        }

        private void Paneel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // PageUp and PageDown move 12 keys and the arrows move one, while Home and End do
            // nothing. With no key on, KeyOn is -100, so Right asks GotoKey for -99.
            switch (e.KeyCode)
            {
                case Keys.PageUp:   // PgUp: hoger
                    GotoKey(KeyOn+12);
                    break;
                case Keys.Next:     // PgDn: lager
                    GotoKey(KeyOn-12);
                    break;
                case Keys.End:
                    break;
                case Keys.Home:
                    break;
                case Keys.Left:     // Cursor links
                case Keys.Down:     // Cursor omlaag
                    GotoKey(KeyOn-1);
                    break;
                case Keys.Up:       // Cursor omhoog
                case Keys.Right:    // Cursor rechts
                    GotoKey(KeyOn + 1);
                    break;
            }
        }

        /// <summary>
        /// Draws the whole keyboard into an off-screen bitmap and then copies it to the screen in
        /// one step.
        /// </summary>
        unsafe private void Paneel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int i;
            SolidBrush Brush1;
            Graphics canvas;
            Bitmap bitmap1;
            SolidBrush OffyellowBrush, OffbrownBrush, OnwhiteBrush, OnbrownBrush;
            Rectangle r;

            r = Paneel.ClientRectangle;
            bitmap1 = new Bitmap(r.Width, r.Height, e.Graphics);
            canvas = Graphics.FromImage(bitmap1);
            // The sounding-key brushes use alpha 127, so the highlight is half transparent over
            // the black fill.
            OnwhiteBrush = new SolidBrush(Color.FromArgb(127, 250, 235, 215));
            OnbrownBrush = new SolidBrush(Color.FromArgb(127, 165, 42, 42));
            OffyellowBrush = new SolidBrush(Color.Yellow);
            OffbrownBrush = new SolidBrush(Color.Brown);
            canvas.FillRectangle(Brushes.Black, r);
            for (i = 0; i < MaxKey; ++i)
            {
                // The key's place in each 12-key group picks the colours. Offsets 1, 3, 6, 8 and
                // 10 use yellow, or the pale brush when sounding, and the rest use brown or the
                // half-transparent brown. For example, key 13 gives 1 and is yellow.
                switch (i % 12)
                {
                    case 1:
                    case 3:
                    case 6:
                    case 8:
                    case 10:
                        if (i == KeyOn)
                            Brush1 = OnwhiteBrush;else
                            Brush1 = OffyellowBrush;
                        break;
                    default:
                        if (i == KeyOn)
                            Brush1 = OnbrownBrush;else
                            Brush1 = OffbrownBrush;
                        break;
                }
                canvas.FillRectangle(Brush1, Kb->upper[i].nlp_left,
                                             Kb->upper[i].nlp_top,
                                             Kb->upper[i].nlp_right  - Kb->upper[i].nlp_left,
                                             Kb->upper[i].nlp_bottom - Kb->upper[i].nlp_top);
                // A key's second rectangle is drawn only where white is nonzero, matching
                // InvalidateKey.
                if(Kb->white[i]!=0)
                {
                    canvas.FillRectangle(Brush1, Kb->lower[i].nlp_left,
                        Kb->lower[i].nlp_top,
                        Kb->lower[i].nlp_right - Kb->lower[i].nlp_left,
                        Kb->lower[i].nlp_bottom - Kb->lower[i].nlp_top);
                }
            }
            // The bitmap, canvas and brushes are disposed after the copy and made anew on each
            // paint.
            e.Graphics.DrawImageUnscaled(bitmap1, 0, 0);
            canvas.Dispose();
            OnwhiteBrush.Dispose();
            OnbrownBrush.Dispose();
            OffyellowBrush.Dispose();
            OffbrownBrush.Dispose();
            bitmap1.Dispose();
        }

        unsafe private void Paneel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int i = MainNamespace.Module.KeyAt(Kb, e.X, e.Y);
            // Only drawn keys, those below MaxKey, show their name, and any other point shows the
            // usage hint.
            if (i > -1 && i < MaxKey)
            {
                toolTip1.SetToolTip(Paneel, new string(Kb->pname[i]));
            }else
            {
                toolTip1.SetToolTip(Paneel, "Klik links op een toets: toon aan,\nKlik rechts: toon uit.");
            }
        }

        private void Dummy_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keys typed while Dummy has focus are handled the same way as keys typed on the
            // panel.
            Paneel_KeyDown(sender, e);
        }

        private void Main_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }		

    }			/* Class Main */

}
