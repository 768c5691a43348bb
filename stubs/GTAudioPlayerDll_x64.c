/* Stand-in for GTAudioPlayerDll_x64.dll (the vendor's audio player). The file is opened through Debian's
   libsndfile; the sound device is a stand-in: playback advances in real time without sound, calling the
   play callback with (position, total) in frames about ten times a second and the complete callback with 0
   at the end. */
#include <pthread.h>
#include <stdlib.h>
#include <time.h>
#include "stub_sndfile.h"

typedef void (*ProgressCallback)(int stage, int64_t curr, int64_t total);
typedef void (*CompleteCallback)(int result);
typedef void (*PlayCallback)(int64_t curr, int64_t total);

typedef struct {
    SNDFILE *file;
    SF_INFO info;
    CompleteCallback complete;
    PlayCallback play;
    pthread_t thread;
    pthread_mutex_t lock;
    pthread_cond_t wake;
    int started;
    int stopping;
    int64_t from, to;
} Player;

int RegisterGT(const uint16_t *value, int length, const uint16_t *value2, int length2)
{
    (void)value; (void)length; (void)value2; (void)length2;
    return 0;
}

void *NewConverterInstance(void)
{
    Player *p = calloc(1, sizeof(Player));
    pthread_mutex_init(&p->lock, NULL);
    pthread_cond_init(&p->wake, NULL);
    return p;
}

/* The player reports through the play and complete callbacks only. */
int SetCallbackOnProgress(Player *p, ProgressCallback callback) { (void)p; (void)callback; return 0; }
int SetCallbackOnComplete(Player *p, CompleteCallback callback) { p->complete = callback; return 0; }
int SetCallbackOnPlay(Player *p, PlayCallback callback) { p->play = callback; return 0; }

int Stop(Player *p)
{
    if (!p)
        return -1;
    if (!p->started)
        return 0;
    pthread_mutex_lock(&p->lock);
    p->stopping = 1;
    pthread_cond_signal(&p->wake);
    pthread_mutex_unlock(&p->lock);
    pthread_join(p->thread, NULL);
    p->started = 0;
    return 0;
}

int Close(Player *p)
{
    if (!p)
        return -1;
    Stop(p);
    if (p->file)
        sf_close(p->file);
    p->file = NULL;
    return 0;
}

int FreeConverterInstance(Player *p)
{
    if (!p)
        return -1;
    Close(p);
    pthread_mutex_destroy(&p->lock);
    pthread_cond_destroy(&p->wake);
    free(p);
    return 0;
}

int Open(Player *p, const uint16_t *path, int size)
{
    char utf8[4096];
    (void)size;
    if (!p)
        return -1;
    Close(p);
    p->file = stub_open(path, &p->info, utf8, sizeof(utf8));
    if (!p->file || p->info.samplerate <= 0)
        return -2;
    return 0;
}

static double now_seconds(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static void *play_thread(void *arg)
{
    Player *p = arg;
    double begin = now_seconds();
    int64_t position = p->from;
    int done = 0;

    while (!done) {
        struct timespec until;
        clock_gettime(CLOCK_REALTIME, &until);
        until.tv_nsec += 100000000;
        if (until.tv_nsec >= 1000000000) { until.tv_sec++; until.tv_nsec -= 1000000000; }
        pthread_mutex_lock(&p->lock);
        if (!p->stopping)
            pthread_cond_timedwait(&p->wake, &p->lock, &until);
        int stopping = p->stopping;
        pthread_mutex_unlock(&p->lock);
        if (stopping)
            return NULL;
        position = p->from + (int64_t)((now_seconds() - begin) * p->info.samplerate);
        if (position >= p->to) {
            position = p->to;
            done = 1;
        }
        if (p->play)
            p->play(position, p->info.frames);
    }
    if (p->complete)
        p->complete(0);
    return NULL;
}

/* Plays from start to end seconds; end 0 plays to the end of the file. */
int Start(Player *p, double start, double end)
{
    if (!p || !p->file)
        return -1;
    Stop(p);
    p->from = (int64_t)(start * p->info.samplerate);
    p->to = end > 0 ? (int64_t)(end * p->info.samplerate) : p->info.frames;
    if (p->to > p->info.frames)
        p->to = p->info.frames;
    if (p->from < 0 || p->from > p->to || sf_seek(p->file, p->from, SEEK_SET) < 0)
        return -3;
    p->stopping = 0;
    if (pthread_create(&p->thread, NULL, play_thread, p) != 0)
        return -4;
    p->started = 1;
    return 0;
}
