/*
 * Binds native C runtime, Win32 registry, message and waveform-audio functions, and implements a
 * piano keyboard's geometry and hit testing plus the sound settings that note playback reads.
 * Keyboard and WaveAudio are handled as raw memory: keyboard fields are ints indexed from the
 * struct start, with a white-key flag array and two rectangle tables at fixed byte offsets, and
 * audio settings sit at fixed byte offsets that SetBitsPerSample, SetVolume and BuildWaveTable
 * write and PlayNote reads. SetKeyboardOffset must run before SetKeyboardBounds, because setting
 * bounds triggers LayoutKeys, which folds the offset into every key rectangle, while KeyAt tests
 * points against the unshifted bounds. WinMain raises process priority and runs the main form.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
#pragma warning disable 1591

namespace MainNamespace {
internal partial class Module
{
    /// <summary>
    /// sin and the math, string, file and memory functions below are C runtime exports;
    /// SuppressUnmanagedCodeSecurity skips the runtime's security stack walk on each call, and
    /// BuildWaveTable makes up to four sin calls per entry across 32768 entries.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sin(double p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double cos(double p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double log(double p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double exp(double p0);

    /// <summary>
    /// asin(1) gives a quarter turn, which BuildWaveTable multiplies by four to get 2π.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double asin(double p0);

    /// <summary>
    /// Backs the managed abs wrapper below.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double fabs(double p0);

    /// <summary>
    /// The A-suffixed Win32 functions take ANSI byte strings, hence sbyte* rather than string; the
    /// caller owns these buffers and must keep them null-terminated.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* lstrcatA(sbyte* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fclose(_iobuf* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void GetLocalTime(_SYSTEMTIME* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int lstrlenA(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strchr(sbyte* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* lstrcpyA(sbyte* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double pow(double p0, double p1);

    /// <summary>
    /// The @ escapes the C# keyword so the native allocation entry point keeps the name new; memory
    /// from it is not tracked by the garbage collector and is released through delete.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    /// <summary>
    /// Registry functions return Win32 error codes as int, zero meaning success, and each key
    /// opened or created must be released with RegCloseKey.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int RegSetValueExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, byte* p4, uint p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int RegCloseKey(HKEY__* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int RegCreateKeyExA(HKEY__* p0, sbyte* p1, uint p2, sbyte* p3, uint p4, uint p5, _SECURITY_ATTRIBUTES* p6, HKEY__** p7, uint* p8);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int RegOpenKeyExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, HKEY__** p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int lstrcmpA(sbyte* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memset(void* p0, int p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int RegQueryValueExA(HKEY__* p0, sbyte* p1, uint* p2, uint* p3, byte* p4, uint* p5);

    /// <summary>
    /// The packed volume holds the left channel in the low 16 bits and the right channel in the
    /// high 16 bits, the same layout SetDeviceVolume builds.
    /// </summary>
    [DllImport("winmm.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint waveOutGetVolume(HWAVEOUT__* p0, uint* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int atol(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double strtod(sbyte* p0, sbyte** p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int atoi(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strstr(sbyte* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* fgets(sbyte* p0, int p1, _iobuf* p2);

    [DllImport("user32.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int MessageBeep(uint p0);

    [DllImport("winmm.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int sndPlaySoundA(sbyte* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sqrt(double p0);

    [DllImport("winmm.dll")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint waveOutSetVolume(HWAVEOUT__* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint _WinMainCRTStartup();

    /// <summary>
    /// Double absolute value routed through the C runtime fabs.
    /// </summary>
    public static double abs(double _X)
    {
        return Module.fabs(_X);
    }

    /// <summary>
    /// Returns the same pointer and writes nothing, so the keyboard's fields hold whatever the
    /// memory held until SetKeyboardOffset and SetKeyboardBounds fill them; the key count in int
    /// slot 19 is not written by these methods and must be set before layout.
    /// </summary>
    public unsafe static Keyboard* KeyboardInit(Keyboard* keyboard)
    {
        return keyboard;
    }

    public unsafe static void KeyboardRelease(Keyboard* keyboard)
    {
    }

    /// <summary>
    /// Int slots 4 and 5 hold the pixel shift that LayoutKeys adds to every key rectangle; a change
    /// here takes effect only at the next SetKeyboardBounds or LayoutKeys call.
    /// </summary>
    public unsafe static void SetKeyboardOffset(Keyboard* keyboard, int x, int y)
    {
        int* k = (int*)keyboard;
        k[4] = x;
        k[5] = y;
    }

    /// <summary>
    /// Stores left, top, right and bottom in slots 0 to 3, with right and bottom as exclusive
    /// edges, then lays the keys out at once; layout then narrows left and right to a whole number
    /// of white keys.
    /// </summary>
    public unsafe static void SetKeyboardBounds(Keyboard* keyboard, int x, int y, int width, int height)
    {
        int* k = (int*)keyboard;
        k[0] = x;
        k[1] = y;
        k[2] = x + width;
        k[3] = y + height;
        Module.LayoutKeys(keyboard);
    }

    /// <summary>
    /// Computes key widths from the bounds and key count, then fills one rectangle (left, top,
    /// right, bottom) per key: in the upper band for every key, and for white keys also in the
    /// lower band at full white width. Left and right edges are written for five octaves, 60
    /// entries, whatever the key count, so each table must have room for 60 keys.
    /// </summary>
    public unsafe static void LayoutKeys(Keyboard* keyboard)
    {
        int* k = (int*)keyboard;
        // One byte per key at byte 864, 1 for a white key and 0 for a black one.
        byte* white = (byte*)keyboard + 864;
        // Four ints per key starting at byte 924; the 960 bytes reach exactly to the lower table
        // at byte 1884, so 60 keys fit.
        int* upper = (int*)((byte*)keyboard + 924);
        int* lower = (int*)((byte*)keyboard + 1884);

        // White keys across the width: 35 for five full octaves (60 keys), 33 when 56 keys end on
        // G, 32 when 54 keys end on F.
        int num = 35;
        if (k[19] == 56)
        {
            num = 33;
        }
        if (k[19] == 54)
        {
            num = 32;
        }
        // Slot 6 is half the pixels left over after dividing the width into whole white keys; e.g.
        // width 720 with 35 white keys leaves 720 - 20*35 = 20, so 10 is trimmed from each side to
        // centre the keys.
        k[6] = (k[2] - k[0] - (k[2] - k[0]) / num * num) / 2;
        // After trimming, right minus left is an exact multiple of the white-key width.
        k[0] = k[0] + k[6];
        k[2] = k[2] - k[6];
        // Slot 8 is the white-key width and slot 7 the octave width of seven white keys: 700/35 =
        // 20 and 140 in the example.
        k[8] = (k[2] - k[0]) / num;
        k[7] = k[8] * 7;
        // Slot 9 is a third of the height; slot 11 below takes the rest as the upper band's
        // height, e.g. 60 of 90 pixels.
        k[9] = (k[3] - k[1]) / 3;
        // Black-key width is a twelfth of an octave, rounded up to an even number: 140/12 = 11,
        // made 12.
        k[10] = k[7] / 12;
        if ((k[10] & 1) != 0)
        {
            k[10] = k[10] + 1;
        }
        k[11] = k[3] - k[1] - k[9];
        // Splits the upper band of the C, D, E group: three white widths minus two black keys
        // leaves room for three white tops, e.g. (60 - 24)/3 = 12 each. Slot 16 briefly holds the
        // rounding remainder, 0 to 2.
        k[17] = (k[8] * 3 - k[10] * 2) / 3;
        k[16] = k[8] * 3 - (k[10] * 2 + k[17] * 3);
        k[12] = k[17];
        k[13] = k[17];
        // A remainder of 1 widens D's top; a remainder of 2 widens both C's and E's, since slot 12
        // serves both, so the tops always sum back to three white widths.
        if (k[16] == 1)
        {
            k[13] = k[13] + 1;
        }
        if (k[16] == 2)
        {
            k[12] = k[12] + 1;
        }
        // Same split for F, G, A, B: four white widths minus three black keys, e.g. (80 - 36)/4 =
        // 11 each, slot 14 for F and B and slot 15 for G and A.
        k[18] = (k[8] * 4 - k[10] * 3) / 4;
        k[16] = k[8] * 4 - (k[10] * 3 + k[18] * 4);
        k[14] = k[18];
        k[15] = k[18];
        // A remainder of 2 widens G and A, which share slot 15.
        if (k[16] == 2)
        {
            k[15] = k[15] + 1;
        }

        // Upper band runs from the top to top plus band height, the lower band from there to the
        // bottom; vertical edges are set for every real key.
        for (k[16] = 0; k[16] < k[19]; k[16]++)
        {
            upper[k[16] * 4 + 1] = k[1];
            upper[k[16] * 4 + 3] = k[1] + k[11];
            lower[k[16] * 4 + 1] = k[1] + k[11];
            lower[k[16] * 4 + 3] = k[3];
        }

        // Each of the twelve notes follows one pattern: set its edge in the first octave from the
        // previous note's edge, then fill the next four octaves by adding the octave width to the
        // entry twelve keys earlier. Int index (octave*12 + note)*4 is a key's left edge and +2
        // its right edge.
        upper[0] = k[0];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12) * 4] = upper[((k[16] - 1) * 12) * 4] + k[7];
        // C's top is a slot-12 segment, while its lower part spans a full white key.
        upper[2] = upper[0] + k[12];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12) * 4 + 2] = upper[((k[16] - 1) * 12) * 4 + 2] + k[7];
        // Lower C starts where upper C does; later lower white keys start at the previous white
        // key's lower right edge.
        lower[0] = upper[0];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12) * 4] = lower[((k[16] - 1) * 12) * 4] + k[7];
        lower[2] = lower[0] + k[8];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12) * 4 + 2] = lower[((k[16] - 1) * 12) * 4 + 2] + k[7];
        // White notes are flagged 1; the final pass reads these flags to decide whether a lower
        // rectangle is adjusted.
        white[0] = 1;
        for (k[16] = 1; k[16] < 5; k[16]++)
            white[k[16] * 12] = 1;

        // C sharp's top starts at C's top right edge and is one black-key width wide; black keys
        // get no lower edges.
        upper[4] = upper[2];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 1) * 4] = upper[((k[16] - 1) * 12 + 1) * 4] + k[7];
        upper[6] = upper[4] + k[10];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 1) * 4 + 2] = upper[((k[16] - 1) * 12 + 1) * 4 + 2] + k[7];
        white[1] = 0;
        for (k[16] = 1; k[16] < 5; k[16]++)
            white[k[16] * 12 + 1] = 0;

        // D's top is the one widened by a remainder of 1 in the first split.
        upper[8] = upper[6];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 2) * 4] = upper[((k[16] - 1) * 12 + 2) * 4] + k[7];
        upper[10] = upper[8] + k[13];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 2) * 4 + 2] = upper[((k[16] - 1) * 12 + 2) * 4 + 2] + k[7];
        // Lower D begins at lower C's right edge, so lower white keys tile the octave in steps of
        // the white width.
        lower[8] = lower[2];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12 + 2) * 4] = lower[((k[16] - 1) * 12 + 2) * 4] + k[7];
        lower[10] = lower[8] + k[8];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12 + 2) * 4 + 2] = lower[((k[16] - 1) * 12 + 2) * 4 + 2] + k[7];
        white[2] = 1;
        for (k[16] = 1; k[16] < 5; k[16]++)
            white[k[16] * 12 + 2] = 1;

        upper[12] = upper[10];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 3) * 4] = upper[((k[16] - 1) * 12 + 3) * 4] + k[7];
        upper[14] = upper[12] + k[10];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 3) * 4 + 2] = upper[((k[16] - 1) * 12 + 3) * 4 + 2] + k[7];
        white[3] = 0;
        for (k[16] = 1; k[16] < 5; k[16]++)
            white[k[16] * 12 + 3] = 0;

        // E reuses slot 12, matching C.
        upper[16] = upper[14];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 4) * 4] = upper[((k[16] - 1) * 12 + 4) * 4] + k[7];
        upper[18] = upper[16] + k[12];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 4) * 4 + 2] = upper[((k[16] - 1) * 12 + 4) * 4 + 2] + k[7];
        lower[16] = lower[10];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12 + 4) * 4] = lower[((k[16] - 1) * 12 + 4) * 4] + k[7];
        lower[18] = lower[16] + k[8];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12 + 4) * 4 + 2] = lower[((k[16] - 1) * 12 + 4) * 4 + 2] + k[7];
        white[4] = 1;
        for (k[16] = 1; k[16] < 5; k[16]++)
            white[k[16] * 12 + 4] = 1;

        // F's top uses slot 14.
        upper[20] = upper[18];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 5) * 4] = upper[((k[16] - 1) * 12 + 5) * 4] + k[7];
        upper[22] = upper[20] + k[14];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 5) * 4 + 2] = upper[((k[16] - 1) * 12 + 5) * 4 + 2] + k[7];
        // Lower F starts at upper F's left edge, which equals lower E's right edge because the
        // C-to-E tops always sum to three white widths.
        lower[20] = upper[20];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12 + 5) * 4] = lower[((k[16] - 1) * 12 + 5) * 4] + k[7];
        lower[22] = lower[20] + k[8];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12 + 5) * 4 + 2] = lower[((k[16] - 1) * 12 + 5) * 4 + 2] + k[7];
        white[5] = 1;
        for (k[16] = 1; k[16] < 5; k[16]++)
            white[k[16] * 12 + 5] = 1;

        upper[24] = upper[22];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 6) * 4] = upper[((k[16] - 1) * 12 + 6) * 4] + k[7];
        upper[26] = upper[24] + k[10];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 6) * 4 + 2] = upper[((k[16] - 1) * 12 + 6) * 4 + 2] + k[7];
        white[6] = 0;
        for (k[16] = 1; k[16] < 5; k[16]++)
            white[k[16] * 12 + 6] = 0;

        // G's top uses slot 15, as does A's.
        upper[28] = upper[26];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 7) * 4] = upper[((k[16] - 1) * 12 + 7) * 4] + k[7];
        upper[30] = upper[28] + k[15];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 7) * 4 + 2] = upper[((k[16] - 1) * 12 + 7) * 4 + 2] + k[7];
        lower[28] = lower[22];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12 + 7) * 4] = lower[((k[16] - 1) * 12 + 7) * 4] + k[7];
        lower[30] = lower[28] + k[8];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12 + 7) * 4 + 2] = lower[((k[16] - 1) * 12 + 7) * 4 + 2] + k[7];
        white[7] = 1;
        for (k[16] = 1; k[16] < 5; k[16]++)
            white[k[16] * 12 + 7] = 1;

        upper[32] = upper[30];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 8) * 4] = upper[((k[16] - 1) * 12 + 8) * 4] + k[7];
        upper[34] = upper[32] + k[10];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 8) * 4 + 2] = upper[((k[16] - 1) * 12 + 8) * 4 + 2] + k[7];
        white[8] = 0;
        for (k[16] = 1; k[16] < 5; k[16]++)
            white[k[16] * 12 + 8] = 0;

        upper[36] = upper[34];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 9) * 4] = upper[((k[16] - 1) * 12 + 9) * 4] + k[7];
        upper[38] = upper[36] + k[15];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 9) * 4 + 2] = upper[((k[16] - 1) * 12 + 9) * 4 + 2] + k[7];
        lower[36] = lower[30];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12 + 9) * 4] = lower[((k[16] - 1) * 12 + 9) * 4] + k[7];
        lower[38] = lower[36] + k[8];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12 + 9) * 4 + 2] = lower[((k[16] - 1) * 12 + 9) * 4 + 2] + k[7];
        white[9] = 1;
        for (k[16] = 1; k[16] < 5; k[16]++)
            white[k[16] * 12 + 9] = 1;

        upper[40] = upper[38];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 10) * 4] = upper[((k[16] - 1) * 12 + 10) * 4] + k[7];
        upper[42] = upper[40] + k[10];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 10) * 4 + 2] = upper[((k[16] - 1) * 12 + 10) * 4 + 2] + k[7];
        white[10] = 0;
        for (k[16] = 1; k[16] < 5; k[16]++)
            white[k[16] * 12 + 10] = 0;

        // B's top uses slot 14, like F.
        upper[44] = upper[42];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 11) * 4] = upper[((k[16] - 1) * 12 + 11) * 4] + k[7];
        upper[46] = upper[44] + k[14];
        for (k[16] = 1; k[16] < 5; k[16]++)
            upper[(k[16] * 12 + 11) * 4 + 2] = upper[((k[16] - 1) * 12 + 11) * 4 + 2] + k[7];
        lower[44] = lower[38];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12 + 11) * 4] = lower[((k[16] - 1) * 12 + 11) * 4] + k[7];
        lower[46] = lower[44] + k[8];
        for (k[16] = 1; k[16] < 5; k[16]++)
            lower[(k[16] * 12 + 11) * 4 + 2] = lower[((k[16] - 1) * 12 + 11) * 4 + 2] + k[7];
        white[11] = 1;
        for (k[16] = 1; k[16] < 5; k[16]++)
            white[k[16] * 12 + 11] = 1;

        // Final pass over the real keys: move each left edge one pixel right to leave a gap
        // between neighbours, then add the display offset to every edge.
        for (k[16] = 0; k[16] < k[19]; k[16]++)
        {
            int key = k[16] * 4;
            upper[key] = upper[key] + 1;
            upper[key] = upper[key] + k[4];
            upper[key + 2] = upper[key + 2] + k[4];
            upper[key + 1] = upper[key + 1] + k[5];
            upper[key + 3] = upper[key + 3] + k[5];
            // White keys get the same gap and offset on their lower rectangle.
            if (white[k[16]] != 0)
            {
                lower[key] = lower[key] + 1;
                lower[key] = lower[key] + k[4];
                lower[key + 2] = lower[key + 2] + k[4];
                lower[key + 1] = lower[key + 1] + k[5];
                lower[key + 3] = lower[key + 3] + k[5];
            }
            else
            {
                // Black keys are shortened by one pixel at the bottom.
                upper[key + 3] = upper[key + 3] - 1;
            }
        }

        // For 54 or 56 keys the last key, F or G of the fifth octave, has no black key to its
        // right, so its top is widened to its lower right edge.
        switch (k[19])
        {
            case 54:
                upper[53 * 4 + 2] = lower[53 * 4 + 2];
                break;
            case 56:
                upper[55 * 4 + 2] = lower[55 * 4 + 2];
                break;
        }
    }

    /// <summary>
    /// Maps a point, in the bounds' frame without the display offset, to a key index counted from
    /// the first C, or -100 when it hits no key. It uses the widths from LayoutKeys rather than the
    /// stored rectangles, so layout must have run first; a zero octave width would make the integer
    /// division throw.
    /// </summary>
    public unsafe static int KeyAt(Keyboard* keyboard, int x, int y)
    {
        int* k = (int*)keyboard;
        int key;
        // Left edge is inclusive and right exclusive, while top and bottom are both inclusive.
        if (x < k[0] || x >= k[2])
        {
            key = -100;
        }
        else
        {
            if (y < k[1] || y > k[3])
            {
                key = -100;
            }
            else
            {
                // Octave and pixel offset inside it; e.g. with octave width 140 and left edge 10,
                // x = 160 gives octave 1 and offset 10.
                int octave = (x - k[0]) / k[7];
                int i = (x - k[0]) % k[7];
                // Below the upper band only white keys exist, so the offset is split into seven
                // equal white widths.
                if (y > k[11] + k[1])
                {
                    // Continuing the example with white width 20, offset 10 falls in the first
                    // slot and gives key 12, the second C.
                    if (i < k[8])
                    {
                        key = octave * 12;
                    }
                    else
                    {
                        if (i < k[8] * 2)
                        {
                            key = octave * 12 + 2;
                        }
                        else
                        {
                            if (i < k[8] * 3)
                            {
                                key = octave * 12 + 4;
                            }
                            else
                            {
                                if (i < k[8] * 4)
                                {
                                    key = octave * 12 + 5;
                                }
                                else
                                {
                                    if (i < k[8] * 5)
                                    {
                                        key = octave * 12 + 7;
                                    }
                                    else
                                    {
                                        if (i < k[8] * 6)
                                        {
                                            key = octave * 12 + 9;
                                        }
                                        else
                                        {
                                            if (i < k[8] * 7)
                                            {
                                                key = octave * 12 + 11;
                                            }
                                            else
                                            {
                                                key = -100;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // In the upper band, walk the twelve top segments left to right, subtracting
                    // each width until the offset falls inside one; e.g. offset 30 with tops of 12
                    // passes C and C sharp and lands in D at 6.
                    if (i < k[12])
                    {
                        key = octave * 12;
                    }
                    else
                    {
                        i -= k[12];
                        if (i < k[10])
                        {
                            key = octave * 12 + 1;
                        }
                        else
                        {
                            i -= k[10];
                            if (i < k[13])
                            {
                                key = octave * 12 + 2;
                            }
                            else
                            {
                                i -= k[13];
                                if (i < k[10])
                                {
                                    key = octave * 12 + 3;
                                }
                                else
                                {
                                    i -= k[10];
                                    if (i < k[12])
                                    {
                                        key = octave * 12 + 4;
                                    }
                                    else
                                    {
                                        i -= k[12];
                                        if (i < k[14])
                                        {
                                            key = octave * 12 + 5;
                                        }
                                        else
                                        {
                                            i -= k[14];
                                            if (i < k[10])
                                            {
                                                key = octave * 12 + 6;
                                            }
                                            else
                                            {
                                                i -= k[10];
                                                if (i < k[15])
                                                {
                                                    key = octave * 12 + 7;
                                                }
                                                else
                                                {
                                                    i -= k[15];
                                                    if (i < k[10])
                                                    {
                                                        key = octave * 12 + 8;
                                                    }
                                                    else
                                                    {
                                                        i -= k[10];
                                                        if (i < k[15])
                                                        {
                                                            key = octave * 12 + 9;
                                                        }
                                                        else
                                                        {
                                                            i -= k[15];
                                                            if (i < k[10])
                                                            {
                                                                key = octave * 12 + 10;
                                                            }
                                                            else
                                                            {
                                                                i -= k[10];
                                                                if (i < k[14])
                                                                {
                                                                    key = octave * 12 + 11;
                                                                }
                                                                else
                                                                {
                                                                    key = -100;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The last of 54 or 56 keys is widened over the black key that would follow
                    // it, so a hit there is the last key.
                    if (key >= k[19])
                    {
                        key = k[19] - 1;
                    }
                }
            }
        }
        // Only upper-band hits are clamped to the last key; with 60 keys indices run up to 59.
        return key;
    }

    /// <summary>
    /// Sets the system wave output volume on a scale where each step of V16 is 4096 levels and 16
    /// means full level, same on both channels.
    /// </summary>
    public unsafe static void SetDeviceVolume(WaveAudio* audio, int V16)
    {
        uint level = 0U;
        // Zero is handled apart, since (0 << 12) - 1 would wrap to 0xFFFFFFFF, full volume.
        if (V16 != 0)
        {
            // E.g. 8 gives 32768 - 1 = 0x7FFF and 16 gives 0xFFFF; the level fits one 16-bit
            // channel only for V16 up to 16.
            level = unchecked((uint)((V16 << 12) - 1));
            // Copies into the high word: low word is the left channel, high word the right.
            level |= level << 16;
        }
        Module.waveOutSetVolume(null, level);
    }

    /// <summary>
    /// Stores the sample width that PlayNote checks; only 8 and 16 select a playback routine, other
    /// values play nothing.
    /// </summary>
    public unsafe static void SetBitsPerSample(WaveAudio* audio, uint BitsperSample)
    {
        *(int*)((byte*)audio + 1162336) = (int)BitsperSample;
    }

    /// <summary>
    /// Master volume factor that PlayNote reads only on the stereo path, scaling it into
    /// per-channel levels.
    /// </summary>
    public unsafe static void SetVolume(WaveAudio* audio, double Volume)
    {
        *(double*)((byte*)audio + 1162344) = Volume;
    }

    /// <summary>
    /// Fills a 32768-entry table of doubles at byte 900184 with one cycle of the waveform chosen by
    /// Index; the table ends at byte 1162328, just before the playback settings. An Index above 3
    /// leaves the table unchanged.
    /// </summary>
    public unsafe static void BuildWaveTable(WaveAudio* audio, uint Index)
    {
        int i = 0;
        if (Index <= 3U)
        {
            switch (Index)
            {
            case 0U:
            {
                while (i < 32768)
                {
                    // Four times asin(1) is 2π, so phase runs from 0 to just under 2π across the
                    // table.
                    double phase = i / (32768.0 / (4.0 * Module.asin(1.0)));
                    *(double*)((byte*)audio + 900184 + i * 8) = Module.sin(phase);
                    i++;
                }
                break;
            }
            case 1U:
            {
                while (i < 32768)
                {
                    // Fundamental plus harmonics 2 to 4 at halving amplitudes, divided by a fixed
                    // constant.
                    double phase = i / (32768.0 / (4.0 * Module.asin(1.0)));
                    *(double*)((byte*)audio + 900184 + i * 8) = (Module.sin(phase) + 0.5 * Module.sin(2.0 * phase) + 0.25 * Module.sin(3.0 * phase) + 0.125 * Module.sin(4.0 * phase)) / 1.39532;
                    i++;
                }
                break;
            }
            case 2U:
            {
                while (i < 32768)
                {
                    // Odd harmonics 1, 3 and 5 only, also divided by a fixed constant.
                    double phase = i / (32768.0 / (4.0 * Module.asin(1.0)));
                    *(double*)((byte*)audio + 900184 + i * 8) = (Module.sin(phase) + 0.25 * Module.sin(3.0 * phase) + 0.0626 * Module.sin(5.0 * phase)) / 0.840383;
                    i++;
                }
                break;
            }
            case 3U:
            {
                while (i < 32768)
                {
                    // Descending ramp: 1.0 at the first entry down to 1 - 2*32767/32768, about
                    // -0.99994, at the last.
                    double phase = i / 32768.0;
                    *(double*)((byte*)audio + 900184 + i * 8) = 1.0 - 2.0 * phase;
                    i++;
                }
                break;
            }
            }
        }
    }

    /// <summary>
    /// Dispatches one note at Freq to the routine for the current channel count and sample width;
    /// any channel count other than 1 takes the stereo path.
    /// </summary>
    public unsafe static void PlayNote(WaveAudio* audio, double Freq, int KeyNo)
    {
        if (*(int*)((byte*)audio + 1162332) == 1)
        {
            if (*(int*)((byte*)audio + 1162336) == 8)
            {
                Module.PlayMono8(audio, Freq);
            }
            if (*(int*)((byte*)audio + 1162336) == 16)
            {
                Module.PlayMono16(audio, Freq);
            }
        }
        else
        {
            double volume = *(double*)((byte*)audio + 1162344);
            double leftVolume;
            double rightVolume;
            // Stereo panning alternates by key parity: even keys lean left, odd keys right, and
            // for keys up to 59 the spread narrows toward higher keys. E.g. key 0 gives left 1.0
            // and right 0.25 times volume, key 30 gives 0.75 and 0.375, and key 59 about 0.496 and
            // 0.508.
            if ((KeyNo & 1) == 0)
            {
                leftVolume = volume * (1.0 - KeyNo / 120.0);
                rightVolume = volume * (0.25 + KeyNo / 240.0);
            }
            else
            {
                leftVolume = volume * (0.25 + KeyNo / 240.0);
                rightVolume = volume * (1.0 - KeyNo / 120.0);
            }
            if (*(int*)((byte*)audio + 1162336) == 8)
            {
                Module.PlayStereo8(audio, Freq, leftVolume, rightVolume);
            }
            if (*(int*)((byte*)audio + 1162336) == 16)
            {
                Module.PlayStereo16(audio, Freq, leftVolume, rightVolume);
            }
        }
    }

    /// <summary>
    /// Raises the process to the high priority class before the form starts, then blocks in the
    /// message loop until the main form closes and returns 0.
    /// </summary>
    public unsafe static int WinMain(HINSTANCE__* hInstance, HINSTANCE__* hPrevInstance, sbyte* lpCmdLine, int nCmdShow)
    {
        Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;
        Application.Run(new MainNamespace.Main());
        return 0;
    }
}
}
