using System;
using System.Globalization;
using System.IO;
using Microsoft.Win32;

namespace MainNamespace {
internal partial class Module
{
    /// <summary>
    /// The names of the 12 notes, C first, in Dutch.
    /// </summary>
    public static readonly string[] NoteNames = { "C", "Cis", "D", "Dis", "E", "F", "Fis", "G", "Gis", "A", "Ais", "B" };

    public const int WaveAudioSize = 1162352;

    [STAThread]
    static unsafe int Main()
    {
        return WinMain(null, null, null, 1);
    }

    /// <summary>
    /// Every setting is kept under one key of HKEY_CURRENT_USER, as text.
    /// </summary>
    public unsafe static RegistryIO* RegistryInit(RegistryIO* reg)
    {
        string key = "Software\\Stemtoon";
        for (int i = 0; i <= key.Length; i++)
            reg->Key[i] = i < key.Length ? key[i] : '\0';
        return reg;
    }

    unsafe static void WriteValue(RegistryIO* reg, string name, object value)
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(new string(reg->Key)))
            key.SetValue(name, Convert.ToString(value, CultureInfo.InvariantCulture));
    }

    public unsafe static string ReadValue(RegistryIO* reg, string name, string dflt)
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(new string(reg->Key)))
            return (string)key.GetValue(name, dflt);
    }

    public unsafe static decimal ReadNumber(RegistryIO* reg, string name, decimal dflt)
    {
        return decimal.Parse(ReadValue(reg, name, dflt.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A is kept in tenths of a hertz, as AUpDown shows it.
    /// </summary>
    public unsafe static void WriteA(RegistryIO* reg, double A) { WriteValue(reg, "A", A.ToString("0.0", CultureInfo.InvariantCulture)); }
    public unsafe static void WriteTemperature(RegistryIO* reg, double T) { WriteValue(reg, "T", T); }
    public unsafe static void WriteHumidity(RegistryIO* reg, double H) { WriteValue(reg, "H", H); }
    public unsafe static void WritePressure(RegistryIO* reg, double P) { WriteValue(reg, "P", P); }
    public unsafe static void WriteLocks(RegistryIO* reg, uint Locks) { WriteValue(reg, "Locks", Locks); }
    public unsafe static void WriteViews(RegistryIO* reg, uint Views) { WriteValue(reg, "Views", Views); }
    public unsafe static void WriteRankFactor(RegistryIO* reg, uint RankFactor) { WriteValue(reg, "RankFactor", RankFactor); }
    public unsafe static void WriteWaveform(RegistryIO* reg, uint Index) { WriteValue(reg, "Waveform", Index); }
    public unsafe static void WriteBits(RegistryIO* reg, uint Bits) { WriteValue(reg, "Bits", Bits); }
    public unsafe static void WriteChannels(RegistryIO* reg, uint Channels) { WriteValue(reg, "Channels", Channels); }
    public unsafe static void WriteSamplerate(RegistryIO* reg, uint Rate) { WriteValue(reg, "Samplerate", Rate); }
    public unsafe static void WriteSysteem(RegistryIO* reg, string PathName) { WriteValue(reg, "Systeem", PathName); }

    /// <summary>
    /// Reads a Scala file: lines starting with '!' are comments, the first other line is the
    /// description, the next the number of notes, then one pitch a line, in cents when it holds a
    /// '.', else a ratio n/d or a whole number. The 12 notes go into cents with C at 0 (the last,
    /// the octave, is not kept). Returns the description, or null when the file cannot be read or
    /// does not hold 12 notes.
    /// </summary>
    public unsafe static string ReadScala(ScalaIO* scala, string path, double* cents)
    {
        scala->Notes = 0;
        try
        {
            string[] lines = Array.FindAll(File.ReadAllLines(path), line => !line.StartsWith("!"));
            scala->Notes = int.Parse(FirstWord(lines[1]));
            if (scala->Notes != 12)
                return null;
            cents[0] = 0.0;
            for (int i = 1; i < 12; i++)
            {
                string value = FirstWord(lines[i + 1]);
                string[] ratio = value.Split('/');
                cents[i] = value.Contains(".") ? double.Parse(value, CultureInfo.InvariantCulture)
                    : 1200.0 * Math.Log(double.Parse(ratio[0]) / (ratio.Length > 1 ? double.Parse(ratio[1]) : 1.0), 2.0);
            }
            return lines[0].Trim();
        }
        catch (Exception)
        {
            return null;
        }
    }

    static string FirstWord(string line)
    {
        return line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0];
    }

    /// <summary>
    /// Writes the 12 notes as a Scala file in cents, the octave last.
    /// </summary>
    public unsafe static void WriteScala(ScalaIO* scala, string path, string description, double* cents)
    {
        using (StreamWriter w = new StreamWriter(path))
        {
            w.WriteLine("! " + Path.GetFileName(path));
            w.WriteLine("!");
            w.WriteLine(description);
            w.WriteLine(" 12");
            w.WriteLine("!");
            for (int i = 1; i < 12; i++)
                w.WriteLine(" " + cents[i].ToString("0.00000", CultureInfo.InvariantCulture));
            w.WriteLine(" 1200.00000");
        }
        scala->Notes = 12;
    }

    public unsafe static void SetChannels(WaveAudio* audio, uint Channels)
    {
        *(int*)((byte*)audio + 1162332) = (int)Channels;
    }

    public unsafe static void SetSampleRate(WaveAudio* audio, uint SampleRate)
    {
        *(int*)((byte*)audio + 1162328) = (int)SampleRate;
    }

    public unsafe static void StopNote(WaveAudio* audio)
    {
        Module.sndPlaySoundA(null, 0);
    }

    unsafe static void PlayMono8(WaveAudio* audio, double Freq) { Module.PlayWave(audio, Freq, *(double*)((byte*)audio + 1162344), *(double*)((byte*)audio + 1162344)); }
    unsafe static void PlayMono16(WaveAudio* audio, double Freq) { Module.PlayWave(audio, Freq, *(double*)((byte*)audio + 1162344), *(double*)((byte*)audio + 1162344)); }
    unsafe static void PlayStereo8(WaveAudio* audio, double Freq, double Left, double Right) { Module.PlayWave(audio, Freq, Left, Right); }
    unsafe static void PlayStereo16(WaveAudio* audio, double Freq, double Left, double Right) { Module.PlayWave(audio, Freq, Left, Right); }

    /// <summary>
    /// Fills the WAV image with as many whole periods of the wave table at Freq as fit, in the
    /// format that WaveAudio holds (8 bits unsigned around 128, 16 bits signed; the first channel
    /// gets Left, the second Right), and plays it looped.
    /// </summary>
    unsafe static void PlayWave(WaveAudio* audio, double Freq, double Left, double Right)
    {
        int rate = *(int*)((byte*)audio + 1162328);
        int channels = *(int*)((byte*)audio + 1162332);
        int bits = *(int*)((byte*)audio + 1162336);
        double* table = (double*)((byte*)audio + 900184);
        int block = channels * bits / 8;
        int periods = (int)((900184 - 44) / block * Freq / rate);
        int frames = (int)(periods * rate / Freq + 0.5);
        byte* h = (byte*)audio;
        byte* p = h + 44;
        for (int i = 0; i < frames; i++)
        {
            double sample = table[(int)((double)i * periods / frames * 32768.0) & 32767];
            for (int c = 0; c < channels; c++)
            {
                double v = sample * (c == 0 ? Left : Right);
                if (bits == 8)
                    *p++ = (byte)(128.0 + v * 127.0);
                else
                {
                    *(short*)p = (short)(v * 32767.0);
                    p += 2;
                }
            }
        }
        // The RIFF header of a PCM WAV file.
        *(uint*)h = 0x46464952;
        *(int*)(h + 4) = 36 + frames * block;
        *(uint*)(h + 8) = 0x45564157;
        *(uint*)(h + 12) = 0x20746d66;
        *(int*)(h + 16) = 16;
        *(short*)(h + 20) = 1;
        *(short*)(h + 22) = (short)channels;
        *(int*)(h + 24) = rate;
        *(int*)(h + 28) = rate * block;
        *(short*)(h + 32) = (short)block;
        *(short*)(h + 34) = (short)bits;
        *(uint*)(h + 36) = 0x61746164;
        *(int*)(h + 40) = frames * block;
        // SND_ASYNC | SND_NODEFAULT | SND_MEMORY | SND_LOOP
        Module.sndPlaySoundA((sbyte*)h, 0x000F);
    }
}
}
