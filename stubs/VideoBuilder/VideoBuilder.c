/*
 * Stand-in for the native video engine VideoBuilder.dll (libVideoBuilder.so).
 * It draws nothing into any window. It keeps the engine state the editor reads
 * back: items with ids on their tracks (video, image, audio, subtitle,
 * transition) with times, show rect, crop, rotation and flips, colour adjust,
 * audio settings, subtitle parameters and effects, and the player's master volume;
 * one render session at a time
 * (the timeline from a time, one item, a time range or a single file) whose
 * duration comes from the items and whose position runs with the clock while
 * playing. Media information comes from ffprobe; thumbnails, the current frame
 * and the encoded output (VideoBuilder_Codec) from ffmpeg. Messages go to the
 * editor's windows through the user32 stand-in's PostMessage.
 * Times are in units of 1e-6 s. Strings from the editor: paths UTF-16,
 * subtitle text and font name ANSI (UTF-8 under Mono).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>
#include <pthread.h>
#include <spawn.h>
#include <time.h>
#include <sys/wait.h>

extern char **environ;
extern int32_t PostMessageW(intptr_t hwnd, int32_t msg, intptr_t wparam, intptr_t lparam);

#define UNITS 1000000LL
#define WM_PLAYING 1025
#define WM_RENDERFINISH 1212
#define CM_CODEC_BEGIN 0x414
#define CM_CODEC_END 0x415
enum { K_VIDEO = 1, K_IMAGE, K_AUDIO, K_SUBTITLE, K_TRANSITION };
enum { ST_NONE = 0, ST_PLAYING = 1, ST_PAUSE = 2 };

typedef struct {
    int32_t cbSize, m_Width, m_Height;
    int64_t m_Duration;
    uint16_t m_ThumbnailPath[260];
} DECODER_INFO;

#pragma pack(push, 1)
typedef struct {
    int32_t m_hdr, m_ItemType;
    int64_t m_TimeStart, m_TimeStop;
    void *m_pInitialize, *m_Prev, *m_Next;
    uint16_t m_Text[1024];
    uint16_t m_FontName[32];
    int32_t m_FontSize;
    uint32_t m_FontStyle, m_FontColor, m_BorderColor, m_ShadowColor;
    int32_t m_Left, m_Top, m_Alignment, m_LineAlignment, m_NoWrap;
    uint8_t m_ID[16];
    int32_t m_cbParameter;
    void *m_Parameter;
} SubtitleItem;

typedef struct {
    int32_t cbSize;
    uint16_t outfile[256], format[64], target[64];
    int32_t device;
    uint16_t vcodec[64];
    int32_t video_bitrate, frame_num, frame_den, width, height, aspect_width, aspect_height, video_disable;
    uint16_t acodec[64];
    int32_t audio_bitrate, audio_sample_rate, audio_channels, audio_disable, reserved, unregistered;
    uint16_t logofile[256];
} VideoConvert;
#pragma pack(pop)

typedef struct { int parent, instance; } Effect;

typedef struct {
    int id, kind, layer, type, templ;
    char path[1024];
    DECODER_INFO info;
    int64_t media_start, start, stop;
    int show[4], crop[4];
    int angle, flipx, flipy;
    int adjust[4];                 /* saturation, brightness, contrast, hue or show type */
    int volume, fade_in, fade_out, mute;
    char text[4096], font[128];
    int font_size; uint32_t font_style, font_color, border_color, shadow_color;
    int left, top, align, line_align, no_wrap;
    int neffects; Effect effects[64];
} Item;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Item **items; static int nitems, next_id = 1, next_effect = 1;
static int track_mute[3];
int32_t player_volume = 100;    /* the master volume the player last got (SetPlayerVolume) */
static intptr_t msg_hwnd, codec_hwnd;
static struct { int status, active, w, h; int64_t lo, end, base; double t0; char file[1024]; } S;
static pthread_t clock_thread; static int clock_started;
static uint8_t *frame; static size_t frame_size;

/* ---- helpers ---- */
static double now(void) { struct timespec t; clock_gettime(CLOCK_MONOTONIC, &t); return t.tv_sec + t.tv_nsec / 1e9; }

static void from_utf16(const uint16_t *s, char *out, size_t cap)
{
    size_t o = 0;
    for (size_t i = 0; s && s[i] && o + 5 < cap; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1]) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) out[o++] = c;
        else if (c < 0x800) { out[o++] = 0xC0 | c >> 6; out[o++] = 0x80 | (c & 63); }
        else if (c < 0x10000) { out[o++] = 0xE0 | c >> 12; out[o++] = 0x80 | (c >> 6 & 63); out[o++] = 0x80 | (c & 63); }
        else { out[o++] = 0xF0 | c >> 18; out[o++] = 0x80 | (c >> 12 & 63); out[o++] = 0x80 | (c >> 6 & 63); out[o++] = 0x80 | (c & 63); }
    }
    out[o] = 0;
}

static void to_utf16(const char *s, uint16_t *out, size_t cap)
{
    const unsigned char *p = (const unsigned char *)s; size_t o = 0;
    while (p && *p && o + 2 < cap) {
        uint32_t c = *p++;
        if (c >= 0xF0) { c = (c & 7) << 18 | (p[0] & 63) << 12 | (p[1] & 63) << 6 | (p[2] & 63); p += 3; }
        else if (c >= 0xE0) { c = (c & 15) << 12 | (p[0] & 63) << 6 | (p[1] & 63); p += 2; }
        else if (c >= 0xC0) { c = (c & 31) << 6 | (p[0] & 63); p += 1; }
        if (c >= 0x10000) { c -= 0x10000; out[o++] = 0xD800 + (c >> 10); out[o++] = 0xDC00 + (c & 0x3FF); }
        else out[o++] = c;
    }
    out[o] = 0;
}

/* A Windows path from the editor, read with '/' for '\'. */
static void unix_path(const uint16_t *w, char *out, size_t cap)
{
    from_utf16(w, out, cap);
    for (char *c = out; *c; c++) if (*c == '\\') *c = '/';
}

/* Runs a program; its standard output goes into out (when given). 0 on exit status 0. */
static int run(char *const argv[], char *out, size_t cap, uint8_t **bin, size_t *binlen)
{
    int fds[2]; if (pipe(fds) != 0) return -1;
    posix_spawn_file_actions_t fa; posix_spawn_file_actions_init(&fa);
    posix_spawn_file_actions_adddup2(&fa, fds[1], 1);
    posix_spawn_file_actions_addclose(&fa, fds[0]);
    pid_t pid; int rc = posix_spawnp(&pid, argv[0], &fa, NULL, argv, environ);
    posix_spawn_file_actions_destroy(&fa);
    close(fds[1]);
    size_t len = 0, bcap = 0; uint8_t *buf = NULL; char tmp[65536]; ssize_t n;
    while ((n = read(fds[0], tmp, sizeof tmp)) > 0) {
        if (len + n > bcap) { bcap = (len + n) * 2; buf = realloc(buf, bcap); }
        memcpy(buf + len, tmp, n); len += n;
    }
    close(fds[0]);
    if (rc != 0) { free(buf); return -1; }
    int status = 0;
    if (waitpid(pid, &status, 0) == pid && !(WIFEXITED(status) && WEXITSTATUS(status) == 0)) rc = 1;
    if (out) { size_t m = len < cap - 1 ? len : cap - 1; if (buf) memcpy(out, buf, m); out[m] = 0; }
    if (bin) { *bin = buf; *binlen = len; } else free(buf);
    return rc;
}

static void post(intptr_t hwnd, int msg, intptr_t wparam)
{
    if (hwnd) PostMessageW(hwnd, msg, wparam, 0);
}

static Item *find(int id)
{
    for (int i = 0; i < nitems; i++) if (items[i]->id == id) return items[i];
    return NULL;
}

static Item *new_item(int kind, int64_t start, int64_t stop)
{
    Item *it = calloc(1, sizeof *it);
    it->id = next_id++; it->kind = kind; it->start = start; it->stop = stop;
    it->volume = 100;
    items = realloc(items, sizeof *items * (nitems + 1));
    items[nitems++] = it;
    return it;
}

static int remove_item(int id)
{
    for (int i = 0; i < nitems; i++)
        if (items[i]->id == id) { free(items[i]); items[i] = items[--nitems]; return 0; }
    return 1;
}

static int is_image(const char *path)
{
    static const char *ext[] = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff", NULL };
    const char *dot = strrchr(path, '.');
    for (int i = 0; dot && ext[i]; i++) if (!strcasecmp(dot, ext[i])) return 1;
    return 0;
}

/* ---- render session and clock ---- */
static int64_t position(void)
{
    int64_t p = S.base;
    if (S.status == ST_PLAYING) p += (int64_t)((now() - S.t0) * UNITS);
    return p > S.end ? S.end : p;
}

static void *clock_main(void *arg)
{
    for (;;) {
        usleep(50000);
        intptr_t to = 0;
        pthread_mutex_lock(&lock);
        if (S.status == ST_PLAYING && position() >= S.end) {
            S.base = S.end; S.status = ST_NONE; to = msg_hwnd;
        }
        pthread_mutex_unlock(&lock);
        if (to) post(to, WM_RENDERFINISH, 0);
    }
    return NULL;
}

/* Starts a session over [lo, end] at pos; called with the lock held. */
static void start_session(int64_t lo, int64_t end, int64_t pos, const char *file)
{
    if (!clock_started) { clock_started = 1; pthread_create(&clock_thread, NULL, clock_main, NULL); pthread_detach(clock_thread); }
    S.active = 1; S.lo = lo; S.end = end < lo ? lo : end;
    S.base = pos < S.lo ? S.lo : pos > S.end ? S.end : pos;
    S.t0 = now(); S.status = ST_PLAYING;
    snprintf(S.file, sizeof S.file, "%s", file ? file : "");
}

static int64_t timeline_end(void)
{
    int64_t end = 0;
    for (int i = 0; i < nitems; i++) if (items[i]->stop > end) end = items[i]->stop;
    return end;
}

static int started(int rc)
{
    intptr_t to = msg_hwnd;
    pthread_mutex_unlock(&lock);
    if (rc == 0) post(to, WM_PLAYING, ST_PLAYING);
    return rc;
}

int32_t VideoEditRender(int64_t time_start, intptr_t hwnd, intptr_t hwnd2)
{
    pthread_mutex_lock(&lock);
    if (nitems == 0) { pthread_mutex_unlock(&lock); return 1; }
    start_session(0, timeline_end(), time_start, NULL);
    return started(0);
}

int32_t VideoEditRender3(int64_t time_start, int64_t time_stop, intptr_t hwnd, intptr_t hwnd2)
{
    pthread_mutex_lock(&lock);
    if (nitems == 0) { pthread_mutex_unlock(&lock); return 1; }
    start_session(time_start, time_stop, time_start, NULL);
    return started(0);
}

int32_t VideoEditRender_Item2(int32_t id, int32_t track, intptr_t hwnd, intptr_t hwnd2)
{
    pthread_mutex_lock(&lock);
    Item *it = find(id);
    if (!it) { pthread_mutex_unlock(&lock); return 1; }
    start_session(it->start, it->stop, it->start, NULL);
    return started(0);
}

int32_t VideoEditRender2(int32_t id, intptr_t hwnd) { return VideoEditRender_Item2(id, 0, hwnd, 0); }

int32_t VideoEdit_Play(const uint16_t *file, DECODER_INFO *info, intptr_t hwnd, int32_t flag)
{
    char path[1024]; unix_path(file, path, sizeof path);
    if (access(path, R_OK) != 0) return 1;
    pthread_mutex_lock(&lock);
    start_session(0, info ? info->m_Duration : 0, 0, path);
    S.w = info ? info->m_Width : 0; S.h = info ? info->m_Height : 0;
    return started(0);
}

int32_t VideoEditRenderPause(void)
{
    pthread_mutex_lock(&lock);
    if (S.status == ST_PLAYING) { S.base = position(); S.status = ST_PAUSE; }
    pthread_mutex_unlock(&lock);
    return 0;
}

int32_t VideoEditRenderResume(void)
{
    pthread_mutex_lock(&lock);
    if (!S.active || S.status == ST_PLAYING) { pthread_mutex_unlock(&lock); return 1; }
    if (S.base >= S.end) S.base = S.lo;
    S.t0 = now(); S.status = ST_PLAYING;
    return started(0);
}

int32_t VideoEditRenderSeek(int64_t pos)
{
    pthread_mutex_lock(&lock);
    S.base = pos < S.lo ? S.lo : pos > S.end ? S.end : pos;
    S.t0 = now();
    pthread_mutex_unlock(&lock);
    return 0;
}

int64_t VideoEditRenderGetDuration(void) { pthread_mutex_lock(&lock); int64_t d = S.active ? S.end : 0; pthread_mutex_unlock(&lock); return d; }
int64_t VideoEditRenderGetCurrent(void) { pthread_mutex_lock(&lock); int64_t p = S.active ? position() : 0; pthread_mutex_unlock(&lock); return p; }

int32_t VideoEditAbort(void)
{
    pthread_mutex_lock(&lock);
    memset(&S, 0, sizeof S);
    pthread_mutex_unlock(&lock);
    return 0;
}

/* Ends the session and drops every item: the engine starts empty again. */
int32_t VideoEditDestory(void)
{
    VideoEditAbort();
    pthread_mutex_lock(&lock);
    while (nitems) free(items[--nitems]);
    memset(track_mute, 0, sizeof track_mute);
    pthread_mutex_unlock(&lock);
    return 0;
}

int32_t VideoEditSetMsgHwnd(intptr_t hwnd) { msg_hwnd = hwnd; return 0; }
void SetPlayerVolume(int32_t volume) { player_volume = volume; }

int32_t VideoBuilder_GetStatus(void) { return S.status; }
int32_t VideoBuilder_SetMessageWindow(intptr_t hwnd) { codec_hwnd = hwnd; return 0; }

/* ---- media information ---- */
int32_t VideoEdit_GetMediaInfo(const uint16_t *file, const uint16_t *folder, DECODER_INFO *info)
{
    char path[1024], dir[1024], out[8192];
    unix_path(file, path, sizeof path); unix_path(folder, dir, sizeof dir);
    info->m_Width = info->m_Height = 0; info->m_Duration = 0; info->m_ThumbnailPath[0] = 0;
    char *probe[] = { "ffprobe", "-v", "error", "-show_entries", "format=duration:stream=codec_type,width,height",
                      "-of", "default=nw=1", path, NULL };
    if (access(path, R_OK) != 0 || run(probe, out, sizeof out, NULL, NULL) != 0) return 1;
    int video = 0; double dur = 0;
    for (char *line = strtok(out, "\n"); line; line = strtok(NULL, "\n")) {
        if (!strcmp(line, "codec_type=video")) video = 1;
        else if (!strncmp(line, "width=", 6) && !info->m_Width) info->m_Width = atoi(line + 6);
        else if (!strncmp(line, "height=", 7) && !info->m_Height) info->m_Height = atoi(line + 7);
        else if (!strncmp(line, "duration=", 9)) dur = atof(line + 9);
    }
    info->m_Duration = (int64_t)(dur * UNITS);
    if (!video) return 0;
    char thumb[1200], at[32];
    unsigned long h = 5381; for (char *c = path; *c; c++) h = h * 33 + (unsigned char)*c;
    snprintf(thumb, sizeof thumb, "%s/%lx.jpg", dir, h);
    snprintf(at, sizeof at, "%.3f", dur > 2 ? 1.0 : 0.0);
    char *ff[] = { "ffmpeg", "-v", "error", "-y", "-ss", at, "-i", path, "-frames:v", "1", "-vf", "scale=160:-2", thumb, NULL };
    if (run(ff, NULL, 0, NULL, NULL) == 0 && access(thumb, R_OK) == 0)
        to_utf16(thumb, info->m_ThumbnailPath, 260);
    return 0;
}

/* ---- items ---- */
intptr_t VideoEdit_AddVideo(const uint16_t *file, DECODER_INFO *info, int64_t media_start, int64_t start, int64_t stop, int32_t layer, int32_t type)
{
    char path[1024]; unix_path(file, path, sizeof path);
    pthread_mutex_lock(&lock);
    int kind = info->m_Width == 0 && info->m_Height == 0 ? K_AUDIO : is_image(path) ? K_IMAGE : K_VIDEO;
    Item *it = new_item(kind, start, stop);
    snprintf(it->path, sizeof it->path, "%s", path);
    it->info = *info; it->media_start = media_start; it->layer = layer; it->type = type;
    int rect[4] = { 0, 0, info->m_Width, info->m_Height };
    memcpy(it->show, rect, sizeof rect); memcpy(it->crop, rect, sizeof rect);
    int id = it->id;
    pthread_mutex_unlock(&lock);
    return id;
}

#define WITH_ITEM(id, body) do { pthread_mutex_lock(&lock); Item *it = find(id); int rc_ = 1; \
    if (it) { body; rc_ = 0; } pthread_mutex_unlock(&lock); return rc_; } while (0)

int32_t VideoEdit_DelVideo(int32_t id) { pthread_mutex_lock(&lock); int rc = remove_item(id); pthread_mutex_unlock(&lock); return rc; }
int32_t VideoEdit_SetVideoTime(int32_t id, int64_t media_start, int64_t start, int64_t stop)
{ WITH_ITEM(id, { it->media_start = media_start; it->start = start; it->stop = stop; }); }
int32_t VideoEdit_GetItemCodeInfo(int32_t id, DECODER_INFO *info) { WITH_ITEM(id, *info = it->info); }

int32_t VideoEdit_AddTranition(int32_t templ, int64_t start, int64_t stop)
{
    pthread_mutex_lock(&lock); Item *it = new_item(K_TRANSITION, start, stop); it->templ = templ;
    int id = it->id; pthread_mutex_unlock(&lock); return id;
}
int32_t VideoEdit_DelTranition(int32_t id) { return VideoEdit_DelVideo(id); }
int32_t VideoEdit_SetTranition(int32_t id, int64_t start, int64_t stop) { WITH_ITEM(id, { it->start = start; it->stop = stop; }); }

intptr_t VideoEdit_AddSubTitleItem(int32_t templ, int64_t start, int64_t stop)
{
    pthread_mutex_lock(&lock); Item *it = new_item(K_SUBTITLE, start, stop); it->templ = templ;
    strcpy(it->font, "Arial"); it->font_size = 24;
    it->font_color = 0xFFFFFFFF; it->border_color = 0xFF000000; it->shadow_color = 0xFF000000;
    it->align = 1; it->line_align = 2;
    int id = it->id; pthread_mutex_unlock(&lock); return id;
}
int32_t VideoEdit_DelSubTitleItem(int32_t id) { return VideoEdit_DelVideo(id); }
int32_t VideoEdit_setSubTitleTime(int32_t id, int64_t start, int64_t stop) { WITH_ITEM(id, { it->start = start; it->stop = stop; }); }

int32_t VideoEdit_GetShowRect(int32_t id, int32_t *x, int32_t *y, int32_t *w, int32_t *h)
{ WITH_ITEM(id, { *x = it->show[0]; *y = it->show[1]; *w = it->show[2]; *h = it->show[3]; }); }
int32_t VideoEdit_SetShowRect(int32_t id, int32_t x, int32_t y, int32_t w, int32_t h)
{ WITH_ITEM(id, { it->show[0] = x; it->show[1] = y; it->show[2] = w; it->show[3] = h; }); }
int32_t VideoEdit_GetCropRect(int32_t id, int32_t *x, int32_t *y, int32_t *w, int32_t *h)
{ WITH_ITEM(id, { *x = it->crop[0]; *y = it->crop[1]; *w = it->crop[2]; *h = it->crop[3]; }); }
int32_t VideoEdit_SetCropRect(int32_t id, int32_t x, int32_t y, int32_t w, int32_t h)
{ WITH_ITEM(id, { it->crop[0] = x; it->crop[1] = y; it->crop[2] = w; it->crop[3] = h; }); }
int32_t VideoEdit_GetVideoRotate(int32_t id, int32_t *angle, int32_t *fx, int32_t *fy)
{ WITH_ITEM(id, { *angle = it->angle; *fx = it->flipx; *fy = it->flipy; }); }
int32_t VideoEdit_SetVideoRotate(int32_t id, int32_t angle, int32_t fx, int32_t fy)
{ WITH_ITEM(id, { it->angle = ((angle % 360) + 360) % 360; it->flipx = fx != 0; it->flipy = fy != 0; }); }
int32_t VideoEdit_GetAjust(int32_t id, int32_t *sat, int32_t *bri, int32_t *con, int32_t *fourth)
{ WITH_ITEM(id, { *sat = it->adjust[0]; *bri = it->adjust[1]; *con = it->adjust[2]; *fourth = it->adjust[3]; }); }
int32_t VideoEdit_SetAjust(int32_t id, int32_t sat, int32_t bri, int32_t con, int32_t fourth)
{ WITH_ITEM(id, { it->adjust[0] = sat; it->adjust[1] = bri; it->adjust[2] = con; it->adjust[3] = fourth; }); }
int32_t VideoEdit_GetAudio(int32_t id, int32_t *vol, int32_t *fin, int32_t *fout, int32_t *mute)
{ WITH_ITEM(id, { *vol = it->volume; *fin = it->fade_in; *fout = it->fade_out; *mute = it->mute; }); }
int32_t VideoEdit_SetAudio(int32_t id, int32_t vol, int32_t fin, int32_t fout, int32_t mute)
{ WITH_ITEM(id, { it->volume = vol; it->fade_in = fin; it->fade_out = fout; it->mute = mute; }); }
int32_t VideoEdit_SetTimelineMute(int32_t mute, int32_t track)
{
    if (track < 0 || track > 2) return 1;
    track_mute[track] = mute != 0; return 0;
}

/* ---- effects ---- */
int32_t VideoEdit_AddEffect(int32_t id, int32_t effect, int64_t start, int64_t stop)
{
    pthread_mutex_lock(&lock); Item *it = find(id); int inst = 0;
    if (it && it->neffects < 64) { inst = next_effect++; it->effects[it->neffects++] = (Effect){ effect, inst }; }
    pthread_mutex_unlock(&lock); return inst;
}
int32_t VideoEdit_DelEffect(int32_t id, int32_t inst)
{
    pthread_mutex_lock(&lock); Item *it = find(id); int rc = 1;
    for (int i = 0; it && i < it->neffects; i++)
        if (it->effects[i].instance == inst) {
            memmove(&it->effects[i], &it->effects[i + 1], sizeof(Effect) * (it->neffects - i - 1));
            it->neffects--; rc = 0; break;
        }
    pthread_mutex_unlock(&lock); return rc;
}
int32_t VideoEdit_GetEffectCount(int32_t id) { pthread_mutex_lock(&lock); Item *it = find(id); int n = it ? it->neffects : 0; pthread_mutex_unlock(&lock); return n; }
int32_t VideoEdit_GetEffectParentID(int32_t id, int32_t index)
{ pthread_mutex_lock(&lock); Item *it = find(id); int v = it && index >= 0 && index < it->neffects ? it->effects[index].parent : -1; pthread_mutex_unlock(&lock); return v; }
int32_t VideoEdit_GetEffectInsanceID(int32_t id, int32_t index)
{ pthread_mutex_lock(&lock); Item *it = find(id); int v = it && index >= 0 && index < it->neffects ? it->effects[index].instance : -1; pthread_mutex_unlock(&lock); return v; }

/* ---- subtitle parameters ---- */
int32_t VideoEdit_getSubtitleEffectParam(int32_t id, SubtitleItem *s)
{
    WITH_ITEM(id, {
        memset(s, 0, sizeof *s);
        s->m_ItemType = 5; s->m_TimeStart = it->start; s->m_TimeStop = it->stop;
        to_utf16(it->text, s->m_Text, 1024); to_utf16(it->font, s->m_FontName, 32);
        s->m_FontSize = it->font_size; s->m_FontStyle = it->font_style;
        s->m_FontColor = it->font_color; s->m_BorderColor = it->border_color; s->m_ShadowColor = it->shadow_color;
        s->m_Left = it->left; s->m_Top = it->top; s->m_Alignment = it->align;
        s->m_LineAlignment = it->line_align; s->m_NoWrap = it->no_wrap;
    });
}
int32_t VideoEdit_setSubtitleEffectText(int32_t id, const char *text) { WITH_ITEM(id, snprintf(it->text, sizeof it->text, "%s", text ? text : "")); }
int32_t VideoEdit_setSubtitleEffectFontName(int32_t id, const char *font) { WITH_ITEM(id, snprintf(it->font, sizeof it->font, "%s", font ? font : "")); }
int32_t VideoEdit_setSubtitleEffectFontSize(int32_t id, int32_t v) { WITH_ITEM(id, it->font_size = v); }
int32_t VideoEdit_setSubtitleEffectFontStyle(int32_t id, uint32_t v) { WITH_ITEM(id, it->font_style = v); }
int32_t VideoEdit_setSubtitleEffectFontColor(int32_t id, uint32_t v) { WITH_ITEM(id, it->font_color = v); }
int32_t VideoEdit_setSubtitleEffectBorderColor(int32_t id, uint32_t v) { WITH_ITEM(id, it->border_color = v); }
int32_t VideoEdit_setSubtitleEffectShadowColor(int32_t id, uint32_t v) { WITH_ITEM(id, it->shadow_color = v); }
int32_t VideoEdit_setSubtitleEffectTextPosition(int32_t id, int32_t l, int32_t t) { WITH_ITEM(id, { it->left = l; it->top = t; }); }
int32_t VideoEdit_setSubtitleEffectTextAlignment(int32_t id, int32_t v) { WITH_ITEM(id, it->align = v); }
int32_t VideoEdit_setSubtitleEffectLineAlignment(int32_t id, int32_t v) { WITH_ITEM(id, it->line_align = v); }
int32_t VideoEdit_setSubtitleEffectNoWrap(int32_t id, int32_t v) { WITH_ITEM(id, it->no_wrap = v); }

/* ---- current frame ---- */
/* The frame shown at the session position, as bgra rows that stay valid until the next call. */
int32_t VideoEditGetCurrentBitmap(uint8_t **data, int32_t *width, int32_t *height, int32_t *line, int32_t *format)
{
    char path[1024] = "", at[32]; int w = 0, h = 0; int64_t t = 0;
    pthread_mutex_lock(&lock);
    if (S.active) {
        int64_t pos = position();
        if (S.file[0]) {
            snprintf(path, sizeof path, "%s", S.file); t = pos; w = S.w; h = S.h;
        } else {
            for (int i = 0; i < nitems; i++) {
                Item *it = items[i];
                if ((it->kind == K_VIDEO || it->kind == K_IMAGE) && it->layer == 0 && pos >= it->start && pos < it->stop) {
                    snprintf(path, sizeof path, "%s", it->path); t = it->kind == K_IMAGE ? 0 : it->media_start + pos - it->start;
                    w = it->info.m_Width; h = it->info.m_Height; break;
                }
            }
        }
    }
    pthread_mutex_unlock(&lock);
    if (!path[0] || !w || !h) return 1;
    char size[64]; snprintf(size, sizeof size, "scale=%d:%d", w, h);
    snprintf(at, sizeof at, "%.3f", t / (double)UNITS);
    char *ff[] = { "ffmpeg", "-v", "error", "-ss", at, "-i", path, "-frames:v", "1", "-vf", size,
                   "-f", "rawvideo", "-pix_fmt", "bgra", "-", NULL };
    uint8_t *buf = NULL; size_t len = 0;
    if (run(ff, NULL, 0, &buf, &len) != 0 || len < (size_t)w * h * 4) { free(buf); return 1; }
    free(frame); frame = buf; frame_size = len;
    *data = frame; *width = w; *height = h; *line = w * 4; *format = 0x26200A;
    return 0;
}

/* ---- encoding ---- */
typedef struct { VideoConvert opt; intptr_t hwnd; } CodecJob;

/* The running encode's length, and the file ffmpeg writes its progress to (-progress). */
static int64_t codec_duration;
static char codec_progress[64];

static int by_start(const void *a, const void *b)
{
    const Item *x = *(Item *const *)a, *y = *(Item *const *)b;
    return x->start < y->start ? -1 : x->start > y->start;
}

static void *codec_main(void *arg)
{
    CodecJob *job = arg;
    post(job->hwnd, CM_CODEC_BEGIN, 0);
    char out[1024]; unix_path(job->opt.outfile, out, sizeof out);
    int w = job->opt.width & ~1, h = job->opt.height & ~1;
    int fn = job->opt.frame_num > 0 ? job->opt.frame_num : 25, fd = job->opt.frame_den > 0 ? job->opt.frame_den : 1;

    pthread_mutex_lock(&lock);
    Item **clips = malloc(sizeof *clips * (nitems + 1)); int n = 0;
    for (int i = 0; i < nitems; i++)
        if ((items[i]->kind == K_VIDEO || items[i]->kind == K_IMAGE) && items[i]->layer == 0 && items[i]->stop > items[i]->start) {
            clips[n] = malloc(sizeof(Item)); *clips[n++] = *items[i];
        }
    pthread_mutex_unlock(&lock);
    qsort(clips, n, sizeof *clips, by_start);
    int64_t total = 0;
    for (int i = 0; i < n; i++) total += clips[i]->stop - clips[i]->start;
    pthread_mutex_lock(&lock);
    codec_duration = total;
    snprintf(codec_progress, sizeof codec_progress, "/tmp/VideoBuilder-%d.progress", (int)getpid());
    pthread_mutex_unlock(&lock);
    if (n > 0 && (!w || !h)) { w = clips[0]->info.m_Width & ~1; h = clips[0]->info.m_Height & ~1; }

    char **argv = calloc(16 + n * 8, sizeof *argv); int a = 0;
    char *strs = calloc(n + 2, 4096), *filter = calloc(1, 256 * (n + 1) + 64), br[32];
    argv[a++] = "ffmpeg"; argv[a++] = "-v"; argv[a++] = "error"; argv[a++] = "-y";
    for (int i = 0; i < n; i++) {
        char *ss = strs + i * 4096, *tt = ss + 32;
        snprintf(ss, 32, "%.3f", clips[i]->media_start / (double)UNITS);
        snprintf(tt, 32, "%.3f", (clips[i]->stop - clips[i]->start) / (double)UNITS);
        if (clips[i]->kind == K_IMAGE) { argv[a++] = "-loop"; argv[a++] = "1"; }
        else { argv[a++] = "-ss"; argv[a++] = ss; }
        argv[a++] = "-t"; argv[a++] = tt; argv[a++] = "-i"; argv[a++] = clips[i]->path;
        sprintf(filter + strlen(filter), "[%d:v]scale=%d:%d,setsar=1,fps=%d/%d,format=yuv420p[v%d];", i, w, h, fn, fd, i);
    }
    /* An unregistered copy's output carries logofile in its lower right corner. */
    char logo[1024]; unix_path(job->opt.logofile, logo, sizeof logo);
    if (job->opt.unregistered) { argv[a++] = "-i"; argv[a++] = logo; }
    for (int i = 0; i < n; i++) sprintf(filter + strlen(filter), "[v%d]", i);
    sprintf(filter + strlen(filter), job->opt.unregistered ? "concat=n=%d:v=1:a=0[cat];[cat][%d:v]overlay=W-w-8:H-h-8[out]" : "concat=n=%d:v=1:a=0[out]", n, n);
    argv[a++] = "-filter_complex"; argv[a++] = filter; argv[a++] = "-map"; argv[a++] = "[out]"; argv[a++] = "-an";
    if (job->opt.video_bitrate > 0) { snprintf(br, sizeof br, "%d", job->opt.video_bitrate); argv[a++] = "-b:v"; argv[a++] = br; }
    argv[a++] = "-progress"; argv[a++] = codec_progress;
    argv[a++] = out; argv[a] = NULL;
    int rc = n > 0 && w > 0 && h > 0 ? run(argv, NULL, 0, NULL, NULL) : 1;
    if (rc == 0 && access(out, R_OK) != 0) rc = 1;

    for (int i = 0; i < n; i++) free(clips[i]);
    free(clips); free(argv); free(strs); free(filter);
    pthread_mutex_lock(&lock);
    codec_duration = 0; unlink(codec_progress);
    pthread_mutex_unlock(&lock);
    post(job->hwnd, CM_CODEC_END, rc != 0);
    free(job);
    return NULL;
}

/* Encodes the video track's clips in timeline order, each trimmed, at opt's size; while
 * opt->unregistered is set, with opt->logofile over every frame. */
void VideoBuilder_Codec(intptr_t hwnd_parent, VideoConvert *opt, intptr_t hwnd_message)
{
    CodecJob *job = malloc(sizeof *job);
    job->opt = *opt; job->hwnd = hwnd_message ? hwnd_message : codec_hwnd;
    pthread_t t; pthread_create(&t, NULL, codec_main, job); pthread_detach(t);
}

/* While encoding: the encode's length and how far ffmpeg has got (its last out_time_us);
 * otherwise the render session's. */
int64_t VideoBuilder_GetDuration(void)
{
    pthread_mutex_lock(&lock);
    int64_t d = codec_duration ? codec_duration : S.end - S.lo;
    pthread_mutex_unlock(&lock);
    return d;
}

int64_t VideoBuilder_GetPosition(void)
{
    pthread_mutex_lock(&lock);
    int64_t p = codec_duration ? 0 : position() - S.lo;
    FILE *f = codec_duration ? fopen(codec_progress, "r") : NULL;
    pthread_mutex_unlock(&lock);
    char line[256]; long long us;
    while (f && fgets(line, sizeof line, f))
        if (sscanf(line, "out_time_us=%lld", &us) == 1 && us > 0) p = us * UNITS / 1000000LL;
    if (f) fclose(f);
    return p;
}
