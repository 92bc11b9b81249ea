/*
 * Stand-in for the sound device and the speaker (winmm.dll, user32.dll), so that the program runs
 * where Windows is not: Main.exe.config maps those DLLs here under Mono.
 * sndPlaySoundA writes the WAV image it is handed to the file named by WAVE_OUT (default
 * wave-out.wav in the temp folder) and says on stderr what it got; a null sound stops, and removes
 * that file. waveOutSetVolume/waveOutGetVolume keep the level; MessageBeep rings the bell on stderr.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static unsigned level = 0xFFFFFFFFu;

static const char *wave_out(char *path, size_t size)
{
    const char *name = getenv("WAVE_OUT");
    const char *tmp = getenv("TMPDIR");

    if (name)
        return name;
    snprintf(path, size, "%s/wave-out.wav", tmp ? tmp : "/tmp");
    return path;
}

int sndPlaySoundA(const char *sound, unsigned flags)
{
    char path[4096];
    const char *name = wave_out(path, sizeof path);
    unsigned size, rate, data;
    unsigned short channels, bits;
    FILE *f;

    if (!sound) {
        fprintf(stderr, "sndPlaySoundA: stop\n");
        remove(name);
        return 1;
    }
    memcpy(&size, sound + 4, 4);
    memcpy(&channels, sound + 22, 2);
    memcpy(&rate, sound + 24, 4);
    memcpy(&bits, sound + 34, 2);
    memcpy(&data, sound + 40, 4);
    f = fopen(name, "wb");
    if (!f)
        return 0;
    fwrite(sound, 1, size + 8, f);
    fclose(f);
    fprintf(stderr, "sndPlaySoundA: %u Hz, %u bits, %u channels, %u bytes%s\n",
            rate, bits, channels, data, (flags & 8) ? ", loop" : "");
    return 1;
}

unsigned waveOutSetVolume(void *device, unsigned volume)
{
    level = volume;
    return 0;
}

unsigned waveOutGetVolume(void *device, unsigned *volume)
{
    *volume = level;
    return 0;
}

int MessageBeep(unsigned type)
{
    fputc('\a', stderr);
    return 1;
}
