using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The forms share one X display and the registry: their tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Helpers
{
    public static string WavePath = Path.Combine(Path.GetTempPath(), "wave-out.wav");

    /// <summary>A main window as WinMain makes it, from the given saved settings only.</summary>
    public static MainNamespace.Main NewMain(params object[] settings)
    {
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\Stemtoon", false);
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Stemtoon"))
            for (int i = 0; i < settings.Length; i += 2)
                key.SetValue((string)settings[i], Convert.ToString(settings[i + 1], System.Globalization.CultureInfo.InvariantCulture));
        File.Delete(WavePath);
        return new MainNamespace.Main();
    }

    public static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
    }

    public static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
    }

    public static void ClickPanel(object form, string bar, string panel, MouseButtons button = MouseButtons.Left)
    {
        Call(form, bar + "_PanelClick", Get<StatusBar>(form, bar), new StatusBarPanelClickEventArgs(Get<StatusBarPanel>(form, panel), button, 1, 0, 0));
    }

    /// <summary>
    /// Runs action while any form that opens over it (a message box, a dialog) is handed to answer
    /// and closed; returns the texts of the forms that opened.
    /// </summary>
    public static List<string> Answering(Action action, Action<Form> answer = null)
    {
        var texts = new List<string>();
        var before = Application.OpenForms.Cast<Form>().ToList();
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).ToList())
            {
                timer.Stop();
                // Mono draws a message box's text itself, from this field.
                texts.Add(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) + " " + f.Text);
                if (answer != null) answer(f);
                f.Close();
            }
        };
        timer.Start();
        action();
        timer.Stop();
        return texts;
    }

    /// <summary>The WAV that the stand-in got: rate, channels, bits and the first channel's samples around 0.</summary>
    public static (int rate, int channels, int bits, double[] left) ReadWave()
    {
        byte[] b = File.ReadAllBytes(WavePath);
        int channels = BitConverter.ToInt16(b, 22), rate = BitConverter.ToInt32(b, 24), bits = BitConverter.ToInt16(b, 34);
        int block = channels * bits / 8, frames = BitConverter.ToInt32(b, 40) / block;
        var left = new double[frames];
        for (int i = 0; i < frames; i++)
            left[i] = bits == 8 ? (b[44 + i * block] - 128) / 127.0 : BitConverter.ToInt16(b, 44 + i * block) / 32767.0;
        return (rate, channels, bits, left);
    }

    /// <summary>The frequency of the WAV's first channel, from its rising zero crossings.</summary>
    public static double WaveFrequency()
    {
        var w = ReadWave();
        var up = Enumerable.Range(1, w.left.Length - 1).Where(i => w.left[i - 1] < 0 && w.left[i] >= 0).ToList();
        return (up.Count - 1) * (double)w.rate / (up.Last() - up.First());
    }

    public static unsafe System.Drawing.Point KeyCenter(MainNamespace.Main main, int key)
    {
        KeyRect r = main.Kb->white[key] != 0 ? main.Kb->lower[key] : main.Kb->upper[key];
        return new System.Drawing.Point((r.nlp_left + r.nlp_right) / 2, (r.nlp_top + r.nlp_bottom) / 2);
    }

    public static void MouseDown(MainNamespace.Main main, int key, MouseButtons button = MouseButtons.Left)
    {
        var p = KeyCenter(main, key);
        Call(main, "Paneel_MouseDown", null, new MouseEventArgs(button, 1, p.X, p.Y, 0));
    }
}
