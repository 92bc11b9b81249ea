/*
 * Exercises the system editor Userscale and the two Main actions that build on it, Sysedit and
 * Analysis. Each test starts from an editor that already holds equal temperament, drives its
 * private handlers by name through Call, and reads controls back with Get. Data flows from the
 * step buttons into Freqs, then on Save into a Scala file, and from that file back into Main's
 * dScale through LoadSysteem. Scala files are written to the temp folder under fixed names and
 * deleted after the checks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Userscalenamespace;
using Xunit;
using static Helpers;

public unsafe class EditorTests
{
    /// <summary>
    /// Ratio[i] = 2^(i/12) puts C at ratio 1, so note i starts i × 100 cents above C, for example E
    /// (4) at 400.
    /// </summary>
    static Userscale Editor()
    {
        var u = new Userscale();
        for (int i = 0; i < 12; i++)
            u.Freqs.Ratio[i] = Math.Pow(2.0, i / 12.0);
        u.Names.Note = MainNamespace.Module.NoteNames;
        return u;
    }

    /// <summary>
    /// Measures against ratio 1, not against C's current ratio as the editor's own Cents does, so a
    /// raised C shows here as C's own offset.
    /// </summary>
    static double Cents(Userscale u, int i) => 1200.0 * Math.Log(u.Freqs.Ratio[i], 2.0);
    static int Count(string s, string sub) => Regex.Matches(s, Regex.Escape(sub)).Count;
    static string TempScl(string name) => Path.Combine(Path.GetTempPath(), name + ".scl");
    static void Paint(Userscale u) => Call(u, "Userscale_Paint", null, null);

    [Fact]
    public void PaintShowsCentsAboveTheClickedReference()
    {
        using (var u = Editor())
        {
            // With C as the reference, E shows no star and sits 400 cents above it.
            Paint(u);
            Assert.Equal("E  400.000", Get<Label>(u, "labelE").Text);
            // Clicking the A label makes A the reference, so C lies (0 − 900 + 1200) mod 1200 =
            // 300 cents above it.
            Call(u, "labelA_Click", null, EventArgs.Empty);
            Paint(u);
            Assert.Equal("* A  0.000", Get<Label>(u, "labelA").Text);
            Assert.Equal("C  300.000", Get<Label>(u, "labelC").Text);
        }
    }

    [Fact]
    public void StepButtonsRetuneTheCheckedNote()
    {
        using (var u = Editor())
        {
            Get<RadioButton>(u, "radioE").Checked = true;
            Call(u, "P1_Click", null, EventArgs.Empty);
            Call(u, "P1_Click", null, EventArgs.Empty);
            Call(u, "M01_Click", null, EventArgs.Empty);
            // Two P1 clicks and one M01 click leave E at 401.9 cents, while C, which is not the
            // checked note, stays at 0.
            Assert.Equal(401.9, Cents(u, 4), 6);
            Assert.Equal(0.0, Cents(u, 0), 9);
            Assert.True(u.IsDirty);
        }
    }

    [Fact]
    public void DescriptionIsTakenOnlyAfterTheFirstPaint()
    {
        using (var u = Editor())
        {
            u.sDescription.Text = "Oud";
            var box = Get<TextBox>(u, "Description");
            box.Text = "Vroeg";
            Assert.Equal("Oud", u.sDescription.Text);
            Assert.False(u.IsDirty);
            // Before this paint, Initing makes Description_TextChanged ignore edits. The paint
            // copies sDescription into the box while Initing is still set, so that copy does not
            // mark the editor dirty either.
            Paint(u);
            Assert.Equal("Oud", box.Text);
            box.Text = "Nieuwe beschrijving";
            Assert.Equal("Nieuwe beschrijving", u.sDescription.Text);
            Assert.True(u.IsDirty);
        }
    }

    [Fact]
    public void NieuwRestoresEqualTemperamentAndDisablesSave()
    {
        using (var u = Editor())
        {
            u.sPathName.Text = TempScl("oud");
            Paint(u);
            Assert.True(Get<MenuItem>(u, "Save").Enabled);
            Call(u, "P1_Click", null, EventArgs.Empty);
            // Nieuw also sets Initing, so the next paint refreshes the title and turns Save off
            // because the path is now empty.
            Call(u, "Nieuw_Click", null, EventArgs.Empty);
            for (int i = 0; i < 12; i++)
                Assert.Equal(100.0 * i, Cents(u, i), 9);
            Assert.Equal("", u.sPathName.Text);
            Paint(u);
            Assert.False(Get<MenuItem>(u, "Save").Enabled);
            Assert.Equal("Systeem editor - Nieuw", u.Text);
        }
    }

    [Fact]
    public void OpslaanWritesAScalaFileThatReadsBack()
    {
        string path = TempScl("editor-opslaan");
        ScalaIO io, scala;
        ScaleTable t = new ScaleTable();
        using (var u = Editor())
        {
            u.Scala = &io;
            u.sPathName.Text = path;
            u.sDescription.Text = "Mijn stemming";
            Get<RadioButton>(u, "radioE").Checked = true;
            Call(u, "P1_Click", null, EventArgs.Empty);
            Call(u, "Save_Click", null, EventArgs.Empty);
            Assert.True(u.NeedUpdate);
            Assert.False(u.IsDirty);
            // Save writes cents above C, so E's one-cent rise reads back as 401 while G stays at
            // 700. Reading into a separate ScalaIO shows that the count of 12 comes from the file.
            Assert.Equal("Mijn stemming", MainNamespace.Module.ReadScala(&scala, path, t.Cents));
            Assert.Equal(12, scala.Notes);
            Assert.Equal(401.0, t.Cents[4], 4);
            Assert.Equal(700.0, t.Cents[7], 4);
            // C, the 1/1 of the file, one cent up: the others lie a cent lower above it.
            Get<RadioButton>(u, "radioC").Checked = true;
            Call(u, "P1_Click", null, EventArgs.Empty);
            Call(u, "Save_Click", null, EventArgs.Empty);
        }
        MainNamespace.Module.ReadScala(&scala, path, t.Cents);
        Assert.Equal(400.0, t.Cents[4], 4);
        File.Delete(path);
    }

    [Fact]
    public void ClosingAsksOnlyWhenDirty()
    {
        using (var u = Editor())
        {
            var clean = new CancelEventArgs();
            // A clean editor closes with no question and is not cancelled. After Nieuw it is
            // dirty, so exactly one question, the save prompt, is shown and the form must stay
            // open.
            Assert.Empty(Answering(() => Call(u, "Userscale_Closing", null, clean)));
            Assert.False(clean.Cancel);
            Call(u, "Nieuw_Click", null, EventArgs.Empty);
            var args = new CancelEventArgs();
            Assert.Contains("Opslaan", Assert.Single(Answering(() => Call(u, "Userscale_Closing", null, args))));
            Assert.True(args.Cancel);
        }
    }

    [Fact]
    public void PrintPageDrawsTheNotesInsideTheMargins()
    {
        using (var u = Editor())
        using (var bmp = new Bitmap(850, 1100))
        using (var g = Graphics.FromImage(bmp))
        {
            u.sSysteemName.Text = "Gelijkzwevend";
            u.sDescription.Text = "Gelijkzwevende stemming";
            g.Clear(Color.White);
            // PrintPage draws from the top-left corner of MarginBounds, here (100, 100). No dark
            // pixel may lie above or left of it, and the note lines must reach below y = 300.
            var margins = new Rectangle(100, 100, 650, 900);
            Call(u, "printDocument1_PrintPage", null, new PrintPageEventArgs(g, margins, new Rectangle(0, 0, 850, 1100), new PageSettings()));
            bool above = false, below = false;
            for (int y = 0; y < 1100; y += 1)
                for (int x = 0; x < 850; x += 1)
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                    {
                        if (y < 100 || x < 100) above = true;
                        if (y > 300) below = true;
                    }
            Assert.False(above);
            Assert.True(below);
        }
    }

    [Fact]
    public void SyseditSavedSystemBecomesTheMainSystem()
    {
        string path = TempScl("editor-sysedit");
        using (var main = NewMain())
        {
            // The callback edits the editor while its dialog is open. Save sets NeedUpdate, so
            // once the dialog closes Sysedit_Click loads the file and Main shows the file name
            // without its extension.
            var texts = Answering(() => Call(main, "Sysedit_Click", null, EventArgs.Empty), f =>
            {
                var u = (Userscale)f;
                u.sPathName.Text = path;
                Get<RadioButton>(u, "radioE").Checked = true;
                Call(u, "P1_Click", null, EventArgs.Empty);
                Call(u, "Save_Click", null, EventArgs.Empty);
            });
            Assert.Single(texts);
            Assert.Equal(401.0, main.dScale.Cents[4], 4);
            Assert.Equal(700.0, main.dScale.Cents[7], 4);
            Assert.Equal("editor-sysedit", Get<StatusBarPanel>(main, "Systeem").Text);
        }
        File.Delete(path);
    }

    [Fact]
    public void AnalysisShowsFifthsAndThirdsOfTheLoadedSystem()
    {
        string path = TempScl("editor-qcm");
        // Quarter-comma meantone in cents. The closing 2/1 is the octave, which ReadScala does not
        // keep.
        File.WriteAllLines(path, new[] { "! qcm", "Kwartkomma", " 12", " 76.04900", " 193.15686", " 310.26471", " 386.31371",
            " 503.42157", " 579.47057", " 696.57843", " 772.62742", " 889.73529", " 1006.84314", " 1082.89214", " 2/1" });
        using (var main = NewMain())
        {
            Call(main, "Analysis_Click", null, EventArgs.Empty);
            string et = Get<Label>(main.Anal, "Tabel").Text;
            main.Anal.Dispose();
            // In equal temperament each of the 12 fifths is 700 cents, 1.955 below the pure
            // 701.955. Each major third is 400 cents, 13.686 above the pure 386.314.
            Assert.Equal(12, Count(et, "-1.955"));
            Assert.Equal(12, Count(et, "+13.686"));
            // OpenSysteem_FileOk loads whatever path the dialog holds, so setting FileName and
            // calling it loads the file just as choosing it in the dialog would.
            Get<OpenFileDialog>(main, "OpenSysteem").FileName = path;
            Call(main, "OpenSysteem_FileOk", null, new CancelEventArgs());
            Call(main, "Analysis_Click", null, EventArgs.Empty);
            string qcm = Get<Label>(main.Anal, "Tabel").Text;
            main.Anal.Dispose();
            // Here 8 thirds are pure and 11 fifths are 5.377 cents narrow (696.578 − 701.955). The
            // remaining fifth, Gis to Dis, is 310.265 + 1200 − 772.627 = 737.637 cents, which is
            // 35.68 wide.
            Assert.Equal(8, Count(qcm, "0.000"));
            Assert.Equal(11, Count(qcm, "-5.377"));
            Assert.Matches(@"(?m)^Gis\s+Dis\s+\+35\.68\d", qcm);
        }
        File.Delete(path);
    }
}
