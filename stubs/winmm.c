/*
 * Stand-in for the Windows sound device (winmm.dll) behind NAudio's WaveOut, for running the game
 * under Mono, where there is no winmm. It plays nothing: it only keeps the time that the written
 * buffers would take to play. Mono finds it as libwinmm.so through LD_LIBRARY_PATH.
 *
 * Each written buffer is handed back as done (done flag, WOM_DONE) once the time its bytes take at
 * the opened format has passed; buffers are held while paused, and the pending ones are handed back
 * on reset. WOM_DONE goes to the function callback, or, for a window callback (as WaveOut has when
 * made on the UI thread), is posted to that window as winmm does, through Mono's own message queue,
 * since the window is a Mono WinForms handle.
 *
 * The play loop hands each buffer back from a short-lived thread of its own, which it joins: Mono
 * waits at exit for every thread that has called into it, and Windows never waits for winmm's.
 * Once Mono is shutting down nothing is handed back, since NAudio's finalizer then resets the
 * device on the finalizer thread, where a call into the game aborts the runtime.
 *
 * Build: gcc -shared -fPIC -pthread -o libwinmm.so winmm.c
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <time.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_NOMEM 7
#define WHDR_DONE 0x1
#define WHDR_PREPARED 0x2
#define WHDR_INQUEUE 0x10
#define WOM_DONE 0x3BD
#define CALLBACK_TYPEMASK 0x70000
#define CALLBACK_WINDOW 0x10000
#define CALLBACK_FUNCTION 0x30000

#pragma pack(push, 2)
typedef struct {
    int16_t format_tag;
    int16_t channels;
    int32_t samples_per_sec;
    int32_t avg_bytes_per_sec;
    int16_t block_align;
    int16_t bits_per_sample;
    int16_t extra_size;
} WAVEFORMATEX;
#pragma pack(pop)

typedef struct WAVEHDR {
    char *data;
    uint32_t buffer_length;
    uint32_t bytes_recorded;
    uintptr_t user;
    uint32_t flags;
    uint32_t loops;
    struct WAVEHDR *next;
    uintptr_t reserved;
} WAVEHDR;

typedef void (*WaveCallback)(void *device, uint32_t message, uintptr_t instance, WAVEHDR *header,
                             uintptr_t reserved);

typedef struct {
    pthread_mutex_t lock;
    pthread_cond_t changed;
    pthread_t worker;
    WaveCallback callback;
    void *window;
    uintptr_t instance;
    int32_t bytes_per_sec;
    WAVEHDR *head, *tail, *done;
    unsigned generation;
    int paused, closing;
} Device;

/* Declares name as Mono's embedding function mono_<name>, looked up in the running process. */
#define MONO(ret, name, ...) \
    ret (*name)(__VA_ARGS__) = (ret (*)(__VA_ARGS__)) dlsym(RTLD_DEFAULT, "mono_" #name)

static int runtime_shutting_down(void)
{
    MONO(int, runtime_is_shutting_down, void);
    return runtime_is_shutting_down && runtime_is_shutting_down();
}

/* Posts WOM_DONE to the window as XplatUI.PostMessage(window, message, device, header). */
static void post_to_window(Device *d, WAVEHDR *h)
{
    MONO(void *, get_root_domain, void);
    MONO(void *, thread_attach, void *);
    MONO(void *, image_loaded, const char *);
    MONO(void *, class_from_name, void *, const char *, const char *);
    MONO(void *, class_get_method_from_name, void *, const char *, int);
    MONO(void *, runtime_invoke, void *, void *, void **, void **);
    if (!get_root_domain || !thread_attach || !image_loaded || !class_from_name
        || !class_get_method_from_name || !runtime_invoke)
        return;
    thread_attach(get_root_domain());
    void *image = image_loaded("System.Windows.Forms");
    void *xplat = image ? class_from_name(image, "System.Windows.Forms", "XplatUI") : NULL;
    void *post = xplat ? class_get_method_from_name(xplat, "PostMessage", 4) : NULL;
    if (!post)
        return;
    int32_t message = WOM_DONE;
    void *device = d, *header = h, *exception = NULL;
    void *args[] = { &d->window, &message, &device, &header };
    runtime_invoke(post, NULL, args, &exception);
}

static void hand_back(Device *d, WAVEHDR *h)
{
    h->flags = (h->flags & ~WHDR_INQUEUE) | WHDR_DONE;
    if (runtime_shutting_down())
        return;
    if (d->callback)
        d->callback(d, WOM_DONE, d->instance, h, 0);
    else if (d->window)
        post_to_window(d, h);
}

static void *hand_back_done(void *arg)
{
    Device *d = arg;
    hand_back(d, d->done);
    return NULL;
}

static void *play(void *arg)
{
    Device *d = arg;
    pthread_mutex_lock(&d->lock);
    while (!d->closing) {
        if (!d->head || d->paused) {
            pthread_cond_wait(&d->changed, &d->lock);
            continue;
        }
        WAVEHDR *h = d->head;
        unsigned generation = d->generation;
        long long ns = (long long) h->buffer_length * 1000000000LL / d->bytes_per_sec;
        struct timespec due;
        clock_gettime(CLOCK_REALTIME, &due);
        due.tv_sec += (due.tv_nsec + ns) / 1000000000LL;
        due.tv_nsec = (due.tv_nsec + ns) % 1000000000LL;
        int timed_out = 0;
        while (!timed_out && !d->closing && !d->paused && d->generation == generation)
            timed_out = pthread_cond_timedwait(&d->changed, &d->lock, &due) != 0;
        /* A pause starts the buffer's time again on restart; a reset has handed it back already. */
        if (!timed_out || d->generation != generation || d->head != h)
            continue;
        d->head = h->next;
        if (!d->head)
            d->tail = NULL;
        d->done = h;
        pthread_mutex_unlock(&d->lock);
        pthread_t hander;
        if (pthread_create(&hander, NULL, hand_back_done, d) == 0)
            pthread_join(hander, NULL);
        pthread_mutex_lock(&d->lock);
    }
    pthread_mutex_unlock(&d->lock);
    pthread_mutex_destroy(&d->lock);
    pthread_cond_destroy(&d->changed);
    free(d);
    return NULL;
}

uint32_t waveOutOpen(void **device, uintptr_t device_id, const WAVEFORMATEX *format, void *callback,
                     uintptr_t instance, uint32_t flags)
{
    (void) device_id;
    Device *d = calloc(1, sizeof(Device));
    if (!d)
        return MMSYSERR_NOMEM;
    pthread_mutex_init(&d->lock, NULL);
    pthread_cond_init(&d->changed, NULL);
    if ((flags & CALLBACK_TYPEMASK) == CALLBACK_FUNCTION)
        d->callback = (WaveCallback) callback;
    else if ((flags & CALLBACK_TYPEMASK) == CALLBACK_WINDOW)
        d->window = callback;
    d->instance = instance;
    d->bytes_per_sec = format->avg_bytes_per_sec > 0 ? format->avg_bytes_per_sec : 1;
    if (pthread_create(&d->worker, NULL, play, d) != 0) {
        free(d);
        return MMSYSERR_NOMEM;
    }
    pthread_detach(d->worker);
    *device = d;
    return MMSYSERR_NOERROR;
}

uint32_t waveOutPrepareHeader(Device *d, WAVEHDR *h, uint32_t size)
{
    (void) size;
    if (!d)
        return MMSYSERR_INVALHANDLE;
    h->flags |= WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

uint32_t waveOutUnprepareHeader(Device *d, WAVEHDR *h, uint32_t size)
{
    (void) size;
    if (!d)
        return MMSYSERR_INVALHANDLE;
    h->flags &= ~WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

uint32_t waveOutWrite(Device *d, WAVEHDR *h, uint32_t size)
{
    (void) size;
    if (!d)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    h->flags = (h->flags & ~WHDR_DONE) | WHDR_INQUEUE;
    h->next = NULL;
    if (d->tail)
        d->tail->next = h;
    else
        d->head = h;
    d->tail = h;
    pthread_cond_signal(&d->changed);
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

static uint32_t set_paused(Device *d, int paused)
{
    if (!d)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    d->paused = paused;
    pthread_cond_signal(&d->changed);
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

uint32_t waveOutPause(Device *d)
{
    return set_paused(d, 1);
}

uint32_t waveOutRestart(Device *d)
{
    return set_paused(d, 0);
}

uint32_t waveOutReset(Device *d)
{
    if (!d)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    WAVEHDR *h = d->head;
    d->head = d->tail = NULL;
    d->paused = 0;
    d->generation++;
    pthread_cond_signal(&d->changed);
    pthread_mutex_unlock(&d->lock);
    while (h) {
        WAVEHDR *next = h->next;
        hand_back(d, h);
        h = next;
    }
    return MMSYSERR_NOERROR;
}

uint32_t waveOutClose(Device *d)
{
    if (!d)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    d->closing = 1;
    pthread_cond_signal(&d->changed);
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}
