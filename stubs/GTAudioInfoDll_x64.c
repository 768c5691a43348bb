/* Stand-in for GTAudioInfoDll_x64.dll (the vendor's audio info library): reads the length and sample rate
   of an audio file through Debian's libsndfile. */
#include "stub_sndfile.h"

int RegisterGT(const uint16_t *value, int length, const uint16_t *value2, int length2)
{
    (void)value; (void)length; (void)value2; (void)length2;
    return 0;
}

double GetAudioFileLength(const uint16_t *path, int size)
{
    (void)size;
    return stub_length(path);
}

int GetAudioSampleRate(const uint16_t *path, int size)
{
    char utf8[4096];
    SF_INFO info;
    SNDFILE *file = stub_open(path, &info, utf8, sizeof(utf8));
    (void)size;
    if (!file)
        return -1;
    sf_close(file);
    return info.samplerate;
}
