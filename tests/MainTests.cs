/*
 * Drives the main window through reflection and checks what it shows, tunes and plays. Each test
 * builds the window with NewMain from chosen registry settings. It then calls private event
 * handlers directly and reads fields, status-bar texts, the Kb pitch table and the WAV file that a
 * sounding key leaves at WavePath. Creating a second Main with a plain constructor, after the
 * first is disposed, reads back the registry the first one wrote; that is how the tests check that
 * settings are kept.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Helpers;

/// <summary>
/// The class is unsafe because it reads the keyboard through the Kb pointer and passes a pointer to
/// waveOutGetVolume.
/// </summary>
public unsafe class MainTests
{
    [Fact]
    public void StartLaysOutCompassKeysAndShowsSavedSettings()
    {
        // Each pair of arguments becomes one registry value, so RankFactor is 4 and Locks is 2.
        // Locks is a bit set, and bit 2 shows here as LockA checked and Calibrate disabled.
        using (var main = NewMain("RankFactor", 4, "Locks", 2))
        {
            Assert.Equal(56, main.Kb->k[19]);
            main.Show();
            int width = Get<Panel>(main, "Paneel").ClientSize.Width;
            // The last key's right edge must lie inside the 10-pixel right margin and no more than
            // 33 pixels from it, so the layout fills the panel's width.
            Assert.InRange(main.Kb->upper[55].nlp_right, width - 10 - 33, width - 10);
            Assert.Equal("4 vt.", Get<StatusBarPanel>(main, "Voet").Text);
            Assert.Equal(StatusBarPanelBorderStyle.Sunken, Get<StatusBarPanel>(main, "Vt4").BorderStyle);
            Assert.True(Get<MenuItem>(main, "LockA").Checked);
            Assert.False(Get<TrackBar>(main, "Calibrate").Enabled);
            Assert.Equal("440.0 Hz", Get<StatusBarPanel>(main, "A").Text);
        }
    }

    [Fact]
    public void LeftClickSoundsTheKeyAndRightClickStops()
    {
        using (var main = NewMain())
        {
            MouseDown(main, 33);
            Assert.Equal(33, main.KeyOn);
            // Key 33 is a' at 440 Hz. WaveFrequency measures the written WAV, so this checks the
            // sound as well as the label.
            Assert.Equal("a': 440.00 Hz", Get<StatusBarPanel>(main, "ToneOn").Text);
            Assert.Equal(440.0, WaveFrequency(), 1);
            MouseDown(main, 24);
            // Key 24 is nine semitones lower: 440 × 2^(-9/12) ≈ 261.63 Hz.
            Assert.Equal(261.63, WaveFrequency(), 1);
            // The right part of the last key's widened top strip is still the last key.
            KeyRect top = main.Kb->upper[55];
            // Aims one pixel inside the top-right corner of key 55's upper rectangle rather than
            // at its centre.
            Call(main, "Paneel_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, top.nlp_right - 1, top.nlp_top + 1, 0));
            Assert.Equal(55, main.KeyOn);
            MouseDown(main, 24, MouseButtons.Right);
            // A right click stops the tone. KeyOn becomes -100 and the WAV file is removed.
            Assert.Equal(-100, main.KeyOn);
            Assert.False(File.Exists(WavePath));
        }
    }

    [Fact]
    public void ArrowAndPageKeysMoveTheTone()
    {
        using (var main = NewMain())
        {
            MouseDown(main, 33);
            // Arrows move one key and page keys move twelve: 33→34, →46, →45, →33, →32, →33.
            foreach (var (key, expected) in new[] { (Keys.Right, 34), (Keys.PageUp, 46), (Keys.Left, 45), (Keys.Next, 33), (Keys.Down, 32), (Keys.Up, 33) })
            {
                Call(main, "Paneel_KeyDown", null, new KeyEventArgs(key));
                Assert.Equal(expected, main.KeyOn);
            }
            // From 33, two PageUps reach 45 and then 57, past the last key 55, so the tone stops.
            Call(main, "Paneel_KeyDown", null, new KeyEventArgs(Keys.PageUp));
            Call(main, "Paneel_KeyDown", null, new KeyEventArgs(Keys.PageUp));
            Assert.Equal(-100, main.KeyOn);
        }
    }

    [Fact]
    public void ToolTipNamesTheKeyUnderTheMouse()
    {
        using (var main = NewMain())
        {
            var p = KeyCenter(main, 25);
            Call(main, "Paneel_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
            Assert.Equal("cis'", Get<ToolTip>(main, "toolTip1").GetToolTip(Get<Panel>(main, "Paneel")));
            Call(main, "Paneel_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
            // Off the keys, the tooltip falls back to its usage hint.
            Assert.StartsWith("Klik links", Get<ToolTip>(main, "toolTip1").GetToolTip(Get<Panel>(main, "Paneel")));
        }
    }

    [Fact]
    public void ResizeLaysTheKeyboardOutAgain()
    {
        using (var main = NewMain())
        {
            main.ClientSize = new System.Drawing.Size(1100, 400);
            int width = Get<Panel>(main, "Paneel").ClientSize.Width;
            Assert.InRange(main.Kb->upper[55].nlp_right, width - 10 - 33, width - 10);
            // After the resize, the first key starts within 33 pixels of the 10-pixel left margin,
            // mirroring the check on the last key.
            Assert.InRange(main.Kb->upper[0].nlp_left, 10, 10 + 33);
        }
    }

    [Fact]
    public void EditingAIsShownSavedAndRetunes()
    {
        using (var main = NewMain())
        {
            main.Show();
            ClickPanel(main, "statusBar1", "A");
            var editor = Get<NumericUpDown>(main, "AUpDown");
            Assert.True(editor.Visible);
            editor.Value = 442.0m;
            Assert.Equal("442.0 Hz", Get<StatusBarPanel>(main, "A").Text);
            // The Calibrate track bar holds A in tenths of a hertz: 442.0 Hz gives 4420.
            Assert.Equal(4420, Get<TrackBar>(main, "Calibrate").Value);
            Assert.Equal(442.0, main.Kb->pitches[33], 6);
        }
        // A fresh window built from a saved A of 442.0 shows that value.
        using (var main = NewMain("A", "442.0"))
            Assert.Equal("442.0 Hz", Get<StatusBarPanel>(main, "A").Text);
    }

    [Fact]
    public void TemperatureHumidityAndPressureRetuneByTheSpeedOfSound()
    {
        // Pitch scales with the speed of sound. The speed grows with the square root of absolute
        // temperature, and the Tetens term adds humidity's vapour pressure relative to air
        // pressure. The reference is 15 °C, 50 % and 1013 hPa.
        Func<double, double, double, double> c = (t, h, p) =>
            Math.Sqrt(273.15 + t) * (1 + 0.16 * h / 100 * 6.1078 * Math.Pow(10, 7.5 * t / (t + 237.3)) / p);
        using (var main = NewMain())
        {
            Get<NumericUpDown>(main, "TUpDown").Value = 25;
            // At 25 °C the temperature part alone is √(298.15/288.15) ≈ 1.0172, so a' rises to
            // about 447.6 Hz before the small humidity change.
            Assert.Equal(440 * c(25, 50, 1013) / c(15, 50, 1013), main.Kb->pitches[33], 6);
            Get<NumericUpDown>(main, "HUpDown").Value = 80;
            Get<NumericUpDown>(main, "PUpDown").Value = 950;
            Assert.Equal(440 * c(25, 80, 950) / c(15, 50, 1013), main.Kb->pitches[33], 6);
            Assert.Equal("25 °C.", Get<StatusBarPanel>(main, "T").Text);
        }
        // Temperature, humidity and pressure saved in the registry give the same tuning at start.
        using (var main = NewMain("T", 25, "H", 80, "P", 950))
            Assert.Equal(440 * c(25, 80, 950) / c(15, 50, 1013), main.Kb->pitches[33], 6);
    }

    [Fact]
    public void EditorsHideAfterFiftyTicksAndStayHiddenUnderTheirLock()
    {
        // Locks bit 4 keeps the temperature editor from opening, while the humidity editor still
        // opens.
        using (var main = NewMain("Locks", 4))
        {
            main.Show();
            ClickPanel(main, "statusBar1", "T");
            Assert.False(Get<NumericUpDown>(main, "TUpDown").Visible);
            ClickPanel(main, "statusBar1", "H");
            var editor = Get<NumericUpDown>(main, "HUpDown");
            // Forty-nine ticks leave the editor visible; the fiftieth hides it.
            for (int i = 0; i < 49; i++)
                Call(main, "timer1_Tick", null, EventArgs.Empty);
            Assert.True(editor.Visible);
            Call(main, "timer1_Tick", null, EventArgs.Empty);
            Assert.False(editor.Visible);
        }
    }

    [Fact]
    public void CalibrateSetsA()
    {
        using (var main = NewMain())
        {
            // 4455 tenths gives A = 445.5 Hz, and key 33 follows.
            Get<TrackBar>(main, "Calibrate").Value = 4455;
            Assert.Equal(445.5m, main.AValue);
            Assert.Equal(445.5, main.Kb->pitches[33], 6);
        }
    }

    [Fact]
    public void FootageSetsTheOctaveUnlessLocked()
    {
        using (var main = NewMain())
        {
            MouseDown(main, 33);
            ClickPanel(main, "statusBar2", "Vt4");
            // The 4-foot rank sounds an octave above a' (880 Hz) and the 16-foot rank an octave
            // below it (220 Hz).
            Assert.Equal(880.0, WaveFrequency(), 1);
            Assert.Equal("4 vt.", Get<StatusBarPanel>(main, "Voet").Text);
            ClickPanel(main, "statusBar2", "Vt16");
            Assert.Equal(220.0, WaveFrequency(), 1);
            Assert.Equal(StatusBarPanelBorderStyle.Raised, Get<StatusBarPanel>(main, "Vt4").BorderStyle);
        }
        // Locks bit 512 freezes the rank, so clicking Vt4 leaves RankFactor at 2.
        using (var main = NewMain("Locks", 512))
        {
            ClickPanel(main, "statusBar2", "Vt4");
            Assert.Equal(2u, main.RankFactor);
        }
    }

    [Fact]
    public void EachWaveformHasItsOwnShapeUnlessLocked()
    {
        using (var main = NewMain())
        {
            MouseDown(main, 33);
            var shapes = new System.Collections.Generic.List<string>();
            foreach (var panel in new[] { "Fluit", "Prestant", "Holpijp", "Regaal" })
            {
                ClickPanel(main, "statusBar2", panel);
                Assert.Equal(panel, Get<StatusBarPanel>(main, "Golfvorm").Text);
                // The first 100 samples of each waveform's WAV serve as its fingerprint.
                shapes.Add(string.Join(",", System.Linq.Enumerable.Take(ReadWave().left, 100)));
            }
            // All four fingerprints differ.
            Assert.Equal(4, new System.Collections.Generic.HashSet<string>(shapes).Count);
            // The last waveform written starts at its peak sample.
            Assert.Equal(System.Linq.Enumerable.Max(ReadWave().left), ReadWave().left[0], 3);
        }
        // Locks bit 256 freezes the waveform, so GolfvormIndex stays 0.
        using (var main = NewMain("Locks", 256))
        {
            ClickPanel(main, "statusBar2", "Regaal");
            Assert.Equal(0u, main.GolfvormIndex);
        }
    }

    [Fact]
    public void KeysAboveWhatTheWaveformCanSoundAreSilent()
    {
        using (var main = NewMain("Samplerate", 11025, "Waveform", 3))
        {
            // At 11025 Hz with waveform 3, keys above 37 are out of range, and key 40 produces
            // neither a tone nor a file.
            Assert.Equal(37, main.MaxKey);
            MouseDown(main, 40);
            Assert.Equal(-100, main.KeyOn);
            Assert.False(File.Exists(WavePath));
        }
    }

    [Fact]
    public void BitsChannelsAndSampleRateChangeWhatSoundsAndAreKept()
    {
        using (var main = NewMain())
        {
            MouseDown(main, 33);
            ClickPanel(main, "statusBar1", "Bits");
            ClickPanel(main, "statusBar1", "MS");
            ClickPanel(main, "statusBar1", "Samplerate");
            var w = ReadWave();
            // One click on each panel turns 16 bits, stereo and 44100 Hz into 8 bits, mono and
            // 11025 Hz. The a' is still measured at 440 Hz.
            Assert.Equal((11025, 1, 8), (w.rate, w.channels, w.bits));
            Assert.Equal(440.0, WaveFrequency(), 1);
            ClickPanel(main, "statusBar1", "Samplerate");
            Assert.Equal(22050, ReadWave().rate);
        }
        // Built without NewMain, the window reads the registry left by the previous one, showing
        // that the format was saved.
        using (var main = new MainNamespace.Main())
            Assert.Equal("8 bits Mono 22050 Hz", Get<StatusBarPanel>(main, "Bits").Text + " " + Get<StatusBarPanel>(main, "MS").Text + " " + Get<StatusBarPanel>(main, "Samplerate").Text);
        // Locks bits 32, 64 and 128 freeze bits, channels and sample rate at 16, 2 and 44100.
        using (var main = NewMain("Locks", 32 | 64 | 128))
        {
            ClickPanel(main, "statusBar1", "Bits");
            ClickPanel(main, "statusBar1", "MS");
            ClickPanel(main, "statusBar1", "Samplerate");
            Assert.Equal((16u, 2u, 44100u), (main.BitsValue, main.MSValue, main.SRateValue));
        }
    }

    [Fact]
    public void LocksAreKept()
    {
        string[] locks = { "LockSystem", "LockA", "LockTemp", "LockHum", "LockPress", "LockBits", "LockChannels", "LockSamplerate", "LockWaveform", "LockRankfactor" };
        using (var main = NewMain())
            foreach (var name in locks)
                Call(main, name + "_Click", null, EventArgs.Empty);
        using (var main = new MainNamespace.Main())
        {
            // Ten locks, one bit each, add up to 1023 once all are set.
            Assert.Equal(1023u, main.Locks);
            foreach (var name in locks)
                Assert.True(Get<MenuItem>(main, name).Checked, name);
            // Clearing LockA enables the Calibrate track bar again.
            Call(main, "LockA_Click", null, EventArgs.Empty);
            Assert.True(Get<TrackBar>(main, "Calibrate").Enabled);
        }
    }

    [Fact]
    public void ViewsAreKept()
    {
        using (var main = NewMain())
        {
            main.Show();
            Call(main, "ShowMenu_Click", null, EventArgs.Empty);
            Call(main, "ShowToolbar_Click", null, EventArgs.Empty);
            Call(main, "Beeld_Volume_Click", null, EventArgs.Empty);
            // The menu, the toolbar and the volume bar are toggled off; the next window must start
            // the same way.
            Assert.Null(main.Menu);
            Assert.False(Get<StatusBar>(main, "statusBar2").Visible);
        }
        using (var main = new MainNamespace.Main())
        {
            main.Show();
            Assert.Null(main.Menu);
            Assert.False(Get<StatusBar>(main, "statusBar2").Visible || Get<MenuItem>(main, "Beeld_Toolbar").Checked);
            Assert.False(Get<TrackBar>(main, "Volume").Visible || Get<MenuItem>(main, "ShowVolume").Checked);
            Assert.True(Get<StatusBar>(main, "statusBar1").Visible && Get<TrackBar>(main, "Calibrate").Visible);
        }
    }

    [Fact]
    public void VolumeSetsTheDeviceLevel()
    {
        using (var main = NewMain())
        {
            Get<TrackBar>(main, "Volume").Value = 4;
            uint level;
            // waveOutGetVolume packs the left level in the low word and the right level in the
            // high word, so 0x3FFF3FFF is 0x3FFF on both channels.
            MainNamespace.Module.waveOutGetVolume(null, &level);
            Assert.Equal(0x3FFF3FFFu, level);
        }
        using (var main = new MainNamespace.Main())
            Assert.Equal(4, Get<TrackBar>(main, "Volume").Value);
    }

    /// <summary>
    /// Writes the given lines to a temp file and returns its path, which is the input for a Scala
    /// test.
    /// </summary>
    static string Scala(string name, params string[] lines)
    {
        string path = Path.Combine(Path.GetTempPath(), name);
        File.WriteAllLines(path, lines);
        return path;
    }

    /// <summary>
    /// Gives the interval from key 24 (c') to the key in cents: 1200 × log2 of their pitch ratio.
    /// </summary>
    static double CentsAboveC(MainNamespace.Main main, int key)
    {
        return 1200 * Math.Log(main.Kb->pitches[key] / main.Kb->pitches[24], 2);
    }

    [Fact]
    public void OpeningASystemRetunesTheKeysAndIsKept()
    {
        // The file has a description line, a count of 12 and twelve pitches; lines starting with !
        // are skipped. The fourth pitch, 5/4, carries trailing text.
        string path = Scala("meantone.scl", "! meantone.scl", "Kwartkomma middentoon", " 12", "!", " 76.049", " 193.157", " 310.265",
            " 5/4 reine terts", " 503.422", " 579.471", " 696.578", " 25/16", " 889.735", " 1006.843", " 1082.892", " 2/1");
        using (var main = NewMain())
        {
            // Clicking Systeem opens exactly one form, the file dialog. Answering closes it, and
            // the test then calls FileOk itself.
            Assert.Single(Answering(() => ClickPanel(main, "statusBar1", "Systeem")));
            Get<OpenFileDialog>(main, "OpenSysteem").FileName = path;
            Call(main, "OpenSysteem_FileOk", null, new CancelEventArgs());
            Assert.Equal("meantone", Get<StatusBarPanel>(main, "Systeem").Text);
            // Key 28, e', is the fourth scale step: 5/4 is 386.314 cents above c'.
            Assert.Equal(386.314, CentsAboveC(main, 28), 3);
        }
        using (var main = new MainNamespace.Main())
            Assert.Equal(386.314, CentsAboveC(main, 28), 3);
        // Locks bit 1 freezes the system, so clicking Systeem opens nothing.
        using (var main = NewMain("Locks", 1))
            Assert.Empty(Answering(() => ClickPanel(main, "statusBar1", "Systeem")));
    }

    [Fact]
    public void AFileThatIsNotATwelveNoteSystemIsRefused()
    {
        using (var main = NewMain())
        {
            // The four files are refused: an empty file, a seven-note scale, pitches that are
            // words, and a file that does not exist.
            foreach (var path in new[] { Scala("empty.scl"), Scala("seven.scl", "Zeven", "7", "200.0", "300.0", "500.0", "700.0", "800.0", "1000.0", "2/1"),
                Scala("words.scl", "Woorden", "12", "een", "twee"), Path.Combine(Path.GetTempPath(), "missing.scl") })
            {
                Get<OpenFileDialog>(main, "OpenSysteem").FileName = path;
                Assert.Contains("geen Scala-bestand met 12 noten", Assert.Single(Answering(() => Call(main, "OpenSysteem_FileOk", null, new CancelEventArgs()))));
            }
            Assert.Equal("Gelijkzwevend", Get<StatusBarPanel>(main, "Systeem").Text);
            // After each refusal the keys keep equal temperament, with e' exactly 400 cents above
            // c'.
            Assert.Equal(400.0, CentsAboveC(main, 28), 6);
        }
    }

    [Fact]
    public void ScalaPitchesAreCentsWithADotElseRatiosOrWholeNumbers()
    {
        // A number with a dot is in cents, even with trailing text or no digits after the dot. A
        // slash gives a ratio and a bare whole number such as 2 is also a ratio. So 9/8 ≈ 203.910
        // cents, 4/3 ≈ 498.045 cents and 3/2 ≈ 701.955 cents.
        string path = Scala("format.scl", "! format.scl", "!", "Proef", "12", "! tussendoor", "100.0 cent", "9/8", "300.", "400.0", "4/3", "600.0",
            "3/2", "800.0", "900.0", "1000.0", "1100.0", "2");
        ScalaIO scala;
        var t = new ScaleTable();
        Assert.Equal("Proef", MainNamespace.Module.ReadScala(&scala, path, t.Cents));
        // The pitch listed first lands in Cents[1], so the eleventh, 1100.0, is Cents[11].
        Assert.Equal((100.0, 203.910, 300.0, 498.045, 701.955, 1100.0), (t.Cents[1], Math.Round(t.Cents[2], 3), t.Cents[3], Math.Round(t.Cents[5], 3), Math.Round(t.Cents[7], 3), t.Cents[11]));
    }
}
