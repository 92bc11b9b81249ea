namespace MainNamespace
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    using Analysenamespace;
    using Userscalenamespace;

    public partial class Main
    {
        /// <summary>
        /// Creates the keyboard (Compass keys, C to g''' with 56), the sound, Scala and registry
        /// state, and sets every control from the saved settings.
        /// </summary>
        unsafe private void MyInit()
        {
            int i;

            Compass = 56;
            Kb = MainNamespace.Module.KeyboardInit((Keyboard*)Marshal.AllocHGlobal(sizeof(Keyboard)));
            Kb->k[19] = Compass;
            // Helmholtz names: C .. B, c .. b, c' .. b', c'' ...
            Kb->pname = (sbyte**)Marshal.AllocHGlobal(Compass * sizeof(sbyte*));
            for (i = 0; i < Compass; i++)
                Kb->pname[i] = (sbyte*)Marshal.StringToHGlobalAnsi(i < 12 ? MainNamespace.Module.NoteNames[i] :
                    MainNamespace.Module.NoteNames[i % 12].ToLower() + new string('\'', i / 12 - 1));
            Wave = (WaveAudio*)Marshal.AllocHGlobal(MainNamespace.Module.WaveAudioSize);
            Scala = (ScalaIO*)Marshal.AllocHGlobal(sizeof(ScalaIO));
            Regio = MainNamespace.Module.RegistryInit((RegistryIO*)Marshal.AllocHGlobal(sizeof(RegistryIO)));

            BitsValue = (uint)MainNamespace.Module.ReadNumber(Regio, "Bits", 16);
            MSValue = (uint)MainNamespace.Module.ReadNumber(Regio, "Channels", 2);
            SRateValue = (uint)MainNamespace.Module.ReadNumber(Regio, "Samplerate", 44100);
            GolfvormIndex = (uint)MainNamespace.Module.ReadNumber(Regio, "Waveform", 0);
            RankFactor = (uint)MainNamespace.Module.ReadNumber(Regio, "RankFactor", 2);
            Locks = (uint)MainNamespace.Module.ReadNumber(Regio, "Locks", 0);
            Views = (uint)MainNamespace.Module.ReadNumber(Regio, "Views", 1 | 2 | 4 | 256 | 512);
            SetFormat();
            MainNamespace.Module.SetVolume(Wave, 0.8);
            MainNamespace.Module.BuildWaveTable(Wave, GolfvormIndex);
            uint level;
            MainNamespace.Module.waveOutGetVolume(null, &level);
            Vol = (int)((level & 0xFFFF) + 1) >> 12;
            Volume.Value = Vol;

            // Equal temperament, until a saved system is loaded.
            for (i = 0; i < 12; i++)
                dScale.Cents[i] = 100.0 * i;
            SysteemName = "Gelijkzwevend";
            SysteemDescription = "Gelijkzwevende stemming";
            SysteemPathName = "";
            Systeem.Text = SysteemName;

            StatusBarPanel[] voet = { Vt16, Vt8, Vt4, Vt223, Vt2, Vt135, Vt113, Vt1 };
            StatusBarPanel p = voet[Array.IndexOf(new uint[] { 1, 2, 4, 6, 8, 10, 12, 16 }, RankFactor)];
            p.BorderStyle = StatusBarPanelBorderStyle.Sunken;
            Voet.Text = p.Text;
            p = new StatusBarPanel[] { Fluit, Prestant, Holpijp, Regaal }[GolfvormIndex];
            p.BorderStyle = StatusBarPanelBorderStyle.Sunken;
            Golfvorm.Text = p.Text;

            MenuItem[] locks = { LockSystem, LockA, LockTemp, LockHum, LockPress, LockBits, LockChannels, LockSamplerate, LockWaveform, LockRankfactor };
            for (i = 0; i < locks.Length; i++)
                locks[i].Checked = (Locks & (1u << i)) != 0;
            Calibrate.Enabled = (Locks & 2) == 0;

            Menu = (Views & 1) != 0 ? mainMenu1 : null;
            ShowMenu.Checked = (Views & 1) != 0;
            statusBar2.Visible = ShowToolbar.Checked = Beeld_Toolbar.Checked = (Views & 2) != 0;
            statusBar1.Visible = ShowStatusbar.Checked = Beeld_Statusbar.Checked = (Views & 4) != 0;
            Volume.Visible = ShowVolume.Checked = Beeld_Volume.Checked = (Views & 256) != 0;
            Calibrate.Visible = ShowCalibrate.Checked = Beeld_Calibreren.Checked = (Views & 512) != 0;

            Main_Resize(null, null);
            AValue = MainNamespace.Module.ReadNumber(Regio, "A", 440.0m);
            TValue = MainNamespace.Module.ReadNumber(Regio, "T", 15);
            HValue = MainNamespace.Module.ReadNumber(Regio, "H", 50);
            PValue = MainNamespace.Module.ReadNumber(Regio, "P", 1013);
            AUpDown.Value = AValue;
            TUpDown.Value = TValue;
            HUpDown.Value = HValue;
            PUpDown.Value = PValue;
            // The handlers show each value and compute the pitches.
            AUpDown_ValueChanged(null, null);
            TUpDown_ValueChanged(null, null);
            HUpDown_ValueChanged(null, null);
            PUpDown_ValueChanged(null, null);
            string path = MainNamespace.Module.ReadValue(Regio, "Systeem", "");
            if (path != "")
                LoadSysteem(path);
        }

        /// <summary>
        /// Bits, channels and sample rate to WaveAudio and their panels.
        /// </summary>
        unsafe private void SetFormat()
        {
            MainNamespace.Module.SetBitsPerSample(Wave, BitsValue);
            MainNamespace.Module.SetChannels(Wave, MSValue);
            MainNamespace.Module.SetSampleRate(Wave, SRateValue);
            Bits.Text = BitsValue + " bits";
            MS.Text = MSValue == 1 ? "Mono" : "Stereo";
            Samplerate.Text = SRateValue + " Hz";
        }

        /// <summary>
        /// Key n's pitch: A is a' (key 33) at 8' at 15 °C, 50 % rv. and 1013 hPa; the system gives
        /// each note's cents, the footage the octave, and the air the speed of sound.
        /// </summary>
        unsafe private void ComputeFreqs()
        {
            double air = SpeedOfSound((double)TValue, (double)HValue, (double)PValue) / SpeedOfSound(15.0, 50.0, 1013.0);

            for (int n = 0; n < Compass; n++)
                Kb->pitches[n] = (double)AValue * Math.Pow(2.0, (dScale.Cents[n % 12] - dScale.Cents[9]) / 1200.0 + n / 12 - 2)
                    * RankFactor / 2.0 * air;
            GetMaxKey();
            GotoKey(KeyOn);
        }

        /// <summary>
        /// The speed of sound but for a constant factor: sqrt(273.15 + T) × (1 + 0.16 × x), x the
        /// share of water in the air at H % rv., with ps the saturation pressure in hPa.
        /// </summary>
        private static double SpeedOfSound(double T, double H, double P)
        {
            double ps = 6.1078 * Math.Pow(10.0, 7.5 * T / (T + 237.3));
            return Math.Sqrt(273.15 + T) * (1.0 + 0.16 * H / 100.0 * ps / P);
        }

        /// <summary>
        /// Sounds key n when it is below MaxKey; any other n stops the tone.
        /// </summary>
        unsafe private void GotoKey(int n)
        {
            int old = KeyOn;

            if (n >= 0 && n < MaxKey)
            {
                KeyOn = n;
                MainNamespace.Module.PlayNote(Wave, Kb->pitches[n], n);
                ToneOn.Text = string.Format("{0}: {1:0.00} Hz", new string(Kb->pname[n]), Kb->pitches[n]);
            }
            else
            {
                KeyOn = -100;
                MainNamespace.Module.StopNote(Wave);
                ToneOn.Text = "";
            }
            InvalidateKey(old);
            InvalidateKey(KeyOn);
        }

        /// <summary>
        /// Systeem opens a system; A, T, H and P show their editor; Bits, MS and Samplerate step
        /// their value. Each is blocked with a beep under its lock: 1, 2, 4 ... 128 in panel order.
        /// </summary>
        unsafe private void statusBar1_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
        {
            StatusBarPanel[] panels = { Systeem, A, T, H, P, Bits, MS, Samplerate };
            NumericUpDown[] editors = { AUpDown, TUpDown, HUpDown, PUpDown };
            int i = Array.IndexOf(panels, e.StatusBarPanel);

            if (e.Clicks != 1 || e.Button != MouseButtons.Left || i < 0) return;
            if ((Locks & (1u << i)) != 0)
            {
                MainNamespace.Module.MessageBeep(0x30);
                return;
            }
            if (i == 0)
            {
                OpenSysteem.ShowDialog();
                return;
            }
            if (i < 5)
            {
                editors[i - 1].Show();
                editors[i - 1].BringToFront();
                editors[i - 1].Focus();
                TimerCounter = 50;
                timer1.Start();
                return;
            }
            if (i == 5)
            {
                BitsValue = BitsValue == 8 ? 16u : 8u;
                MainNamespace.Module.WriteBits(Regio, BitsValue);
            }
            if (i == 6)
            {
                MSValue = MSValue == 1 ? 2u : 1u;
                MainNamespace.Module.WriteChannels(Regio, MSValue);
            }
            if (i == 7)
            {
                SRateValue = SRateValue == 44100 ? 11025 : SRateValue * 2;
                MainNamespace.Module.WriteSamplerate(Regio, SRateValue);
            }
            SetFormat();
            GetMaxKey();
            GotoKey(KeyOn);
        }

        private void OpenSysteem_FileOk(object sender, CancelEventArgs e)
        {
            LoadSysteem(OpenSysteem.FileName);
        }

        /// <summary>
        /// Loads a Scala file as the current system and keeps its path; a file that is not a
        /// 12-note system is refused with a message, and the old system stays.
        /// </summary>
        unsafe private void LoadSysteem(string path)
        {
            ScaleTable t = new ScaleTable();
            string description = MainNamespace.Module.ReadScala(Scala, path, t.Cents);

            if (description == null)
            {
                MessageBox.Show(string.Format("{0} is geen Scala-bestand met 12 noten.", path), "Systeem openen",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dScale = t;
            SysteemDescription = description;
            SysteemName = Path.GetFileNameWithoutExtension(path);
            SysteemPathName = path;
            Systeem.Text = SysteemName;
            MainNamespace.Module.WriteSysteem(Regio, path);
            ComputeFreqs();
        }

        /// <summary>
        /// Opens the system editor on the current system; a system saved there becomes the current.
        /// </summary>
        unsafe private void Sysedit_Click(object sender, System.EventArgs e)
        {
            User = new Userscale();
            for (int i = 0; i < 12; i++)
                User.Freqs.Ratio[i] = Math.Pow(2.0, dScale.Cents[i] / 1200.0);
            User.Names.Note = MainNamespace.Module.NoteNames;
            User.sSysteemName.Text = SysteemName;
            User.sPathName.Text = SysteemPathName;
            User.sDescription.Text = SysteemDescription;
            User.Scala = Scala;
            User.Reg = Regio;
            User.Main = this;
            User.ShowDialog(this);
            if (User.NeedUpdate)
                LoadSysteem(User.sPathName.Text);
        }

        private void Analysis_Click(object sender, System.EventArgs e)
        {
            Anal = new Analyse(ref dScale);
            Anal.Show(this);
        }
    }
}
