/* Stand-in for GTVideoInfoDll_x64.dll (the vendor's media info library). Reads the streams of a file through
   Debian's libsndfile, which knows audio files only: a readable file has one audio stream and no video. */
#include <stdio.h>
#include <sys/stat.h>
#include "stub_sndfile.h"

#define MEDIA_TYPE_AUDIO 1

static int stub_readable(const uint16_t *path)
{
    char utf8[4096];
    SF_INFO info;
    SNDFILE *file = stub_open(path, &info, utf8, sizeof(utf8));
    if (!file)
        return 0;
    sf_close(file);
    return 1;
}

int RegisterGT(const uint16_t *value, int length, const uint16_t *value2, int length2)
{
    (void)value; (void)length; (void)value2; (void)length2;
    return 0;
}

int GetStreamCount(const uint16_t *path, int *video, int *audio, int *unknown)
{
    if (!stub_readable(path))
        return -1;
    *video = 0;
    *audio = 1;
    *unknown = 0;
    return 0;
}

double GetDuration(const uint16_t *path)
{
    return stub_length(path);
}

/* Bits per second: from the sample format for PCM, else the file's average. */
static unsigned long long stub_bit_rate(const SF_INFO *info, const char *utf8)
{
    int bits = 0;
    struct stat st;
    switch (info->format & SF_FORMAT_SUBMASK) {
    case SF_FORMAT_PCM_S8: case SF_FORMAT_PCM_U8: case SF_FORMAT_ULAW: case SF_FORMAT_ALAW: bits = 8; break;
    case SF_FORMAT_PCM_16: bits = 16; break;
    case SF_FORMAT_PCM_24: bits = 24; break;
    case SF_FORMAT_PCM_32: case SF_FORMAT_FLOAT: bits = 32; break;
    case SF_FORMAT_DOUBLE: bits = 64; break;
    }
    if (bits)
        return (unsigned long long)bits * info->samplerate * info->channels;
    if (info->frames > 0 && stat(utf8, &st) == 0)
        return (unsigned long long)(st.st_size * 8.0 * info->samplerate / info->frames);
    return 0;
}

int GetStreamInfo(const uint16_t *path, int size, int *typeIndex, int *streamIndex, int *mediaType,
                  char *names, double *startTime, double *duration, int *sampleRate, int *channels,
                  unsigned long long *bitRate, int *width, int *height)
{
    char utf8[4096];
    SF_INFO info;
    SF_FORMAT_INFO format;
    SNDFILE *file = stub_open(path, &info, utf8, sizeof(utf8));
    if (!file)
        return -1;
    if (size >= 1) {
        format.format = info.format & SF_FORMAT_SUBMASK;
        if (sf_command(file, SFC_GET_FORMAT_INFO, &format, sizeof(format)) != 0 || !format.name)
            format.name = "";
        typeIndex[0] = 0;
        streamIndex[0] = 0;
        mediaType[0] = MEDIA_TYPE_AUDIO;
        snprintf(names, 512, "%s", format.name);
        startTime[0] = 0.0;
        duration[0] = info.samplerate > 0 ? (double)info.frames / info.samplerate : 0.0;
        sampleRate[0] = info.samplerate;
        channels[0] = info.channels;
        bitRate[0] = stub_bit_rate(&info, utf8);
        width[0] = 0;
        height[0] = 0;
    }
    sf_close(file);
    return 0;
}

double GetVideoFileDuration(const uint16_t *path, int size)
{
    (void)size;
    return stub_length(path);
}

int GetVideoSize(const uint16_t *path, int size, int *width, int *height)
{
    (void)path; (void)size; (void)width; (void)height;
    return -1; /* no file that libsndfile reads has a video stream */
}

int IsMultimdiaFile(const uint16_t *path, int size) { (void)size; return stub_readable(path); }
int IsVideoFile(const uint16_t *path, int size) { (void)path; (void)size; return 0; }
int IsAudioFile(const uint16_t *path, int size) { (void)size; return stub_readable(path); }
int IsSupportDecodeMultimediaFile(const uint16_t *path, int size) { (void)size; return stub_readable(path); }
int IsSupportDecodeVideoFile(const uint16_t *path, int size) { (void)path; (void)size; return 0; }
int IsSupportDecodeAudioFile(const uint16_t *path, int size) { (void)size; return stub_readable(path); }
int IsSupportDecodeAudioStreamInMultimediaFile(const uint16_t *path, int size) { (void)size; return stub_readable(path); }
