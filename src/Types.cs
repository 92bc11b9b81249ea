using System.Runtime.InteropServices;

/// <summary>
/// Keys, pitches and names of the keyboard at the offsets that Module's layout code uses: k[19] is
/// the number of keys, k[0..18] the bounds, offset and widths that LayoutKeys works out; white
/// is 1 for a white key, upper holds every key's top strip and lower the white keys' bottom strip.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct Keyboard
{
    [FieldOffset(0)] public fixed int k[20];
    [FieldOffset(80)] public fixed double pitches[60];
    [FieldOffset(864)] public fixed byte white[60];
    [FieldOffset(924)] public KeyRects upper;
    [FieldOffset(1884)] public KeyRects lower;
    [FieldOffset(2848)] public sbyte** pname;
}

/// <summary>One rectangle (left, top, right, bottom) for each of 60 keys.</summary>
public unsafe struct KeyRects
{
    public fixed int r[240];
    public KeyRect this[int i] { get { fixed (int* p = r) return ((KeyRect*)p)[i]; } }
}

public struct KeyRect
{
    public int nlp_left, nlp_top, nlp_right, nlp_bottom;
}

/// <summary>
/// The sound state, reached only through Module's offsets, as it is larger than a value type may
/// be: the WAV image (44-byte header and samples, at most 900184 bytes) from 0, the wave table (32768
/// doubles) at 900184, sample rate at 1162328, channels at 1162332 (1 = mono), bits at 1162336 and
/// the volume (double) at 1162344; Module.WaveAudioSize bytes in all.
/// </summary>
public struct WaveAudio
{
}

/// <summary>Number of notes that the last Scala file read held.</summary>
public struct ScalaIO
{
    public int Notes;
}

/// <summary>The registry key, under HKEY_CURRENT_USER, that keeps the settings.</summary>
public unsafe struct RegistryIO
{
    public fixed char Key[64];
}

/// <summary>A tuning system: its 12 notes in cents above C.</summary>
public unsafe struct ScaleTable
{
    public fixed double Cents[12];
}

/// <summary>A tuning system's 12 notes as frequency ratios above C.</summary>
public unsafe struct FrequencyArray
{
    public fixed double Ratio[12];
}

/// <summary>The names of the 12 notes, C first.</summary>
public struct NameArray
{
    public string[] Note;
}

/// <summary>A system's name.</summary>
public struct NameBuffer
{
    public string Text;
}

/// <summary>A system's path or description.</summary>
public struct TextBuffer
{
    public string Text;
}

public struct HWND__ { public int unused; }
public struct HKEY__ { public int unused; }
public struct HWAVEOUT__ { public int unused; }
public struct HINSTANCE__ { public int unused; }
public unsafe struct _iobuf { public void* _Placeholder; }
public struct _SYSTEMTIME { public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; }
public unsafe struct _SECURITY_ATTRIBUTES { public uint nLength; public void* lpSecurityDescriptor; public int bInheritHandle; }
