/* Stand-in helper for the GT native libraries: opens a file named by a UTF-16 path with Debian's libsndfile. */
#ifndef STUB_SNDFILE_H
#define STUB_SNDFILE_H

#include <stdint.h>
#include <string.h>
#include <sndfile.h>

/* Converts a NUL-terminated UTF-16 string to UTF-8 into out (size bytes). */
static inline void stub_utf16_to_utf8(const uint16_t *in, char *out, size_t size)
{
    size_t n = 0;
    while (in && *in && n + 4 < size) {
        uint32_t c = *in++;
        if (c >= 0xD800 && c < 0xDC00 && *in >= 0xDC00 && *in < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*in++ - 0xDC00);
        if (c < 0x80) {
            out[n++] = (char)c;
        } else if (c < 0x800) {
            out[n++] = (char)(0xC0 | (c >> 6));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[n++] = (char)(0xE0 | (c >> 12));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[n++] = (char)(0xF0 | (c >> 18));
            out[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = 0;
}

/* Opens the file for reading; NULL when libsndfile can't read it. */
static inline SNDFILE *stub_open(const uint16_t *path, SF_INFO *info, char *utf8, size_t size)
{
    stub_utf16_to_utf8(path, utf8, size);
    memset(info, 0, sizeof(*info));
    return sf_open(utf8, SFM_READ, info);
}

/* Length in seconds of a readable file, -1 otherwise. */
static inline double stub_length(const uint16_t *path)
{
    char utf8[4096];
    SF_INFO info;
    SNDFILE *file = stub_open(path, &info, utf8, sizeof(utf8));
    if (!file || info.samplerate <= 0) {
        if (file) sf_close(file);
        return -1.0;
    }
    sf_close(file);
    return (double)info.frames / info.samplerate;
}

#endif
