/*
 * Stand-in for Windows shell32.dll (libshell32.so) under Mono on Linux.
 * ExtractIcon gives a blank 32x32 icon made by libgdiplus, which Icon.FromHandle
 * accepts. ShellExecute starts the program it is given (a Windows path is read
 * with '/' for '\'; a program missing there is looked up by name on PATH) with
 * the parameters split at spaces, and returns more than 32 when it started.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <spawn.h>
#include <sys/wait.h>

extern char **environ;
extern int GdipCreateBitmapFromScan0(int w, int h, int stride, int format, void *scan0, void **bitmap);
extern int GdipCreateHICONFromBitmap(void *bitmap, void **hicon);
extern int GdipDisposeImage(void *image);

static char *utf16_to_utf8(const uint16_t *s)
{
    if (!s) return NULL;
    size_t n = 0; while (s[n]) n++;
    char *out = malloc(n * 4 + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 63); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 63); *p++ = 0x80 | (c & 63); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 63); *p++ = 0x80 | (c >> 6 & 63); *p++ = 0x80 | (c & 63); }
    }
    *p = 0;
    return out;
}

intptr_t ExtractIcon(intptr_t hinst, const char *file, uint32_t index)
{
    void *bitmap = NULL, *icon = NULL;
    if (GdipCreateBitmapFromScan0(32, 32, 0, 0x26200A /* 32bppARGB */, NULL, &bitmap) != 0)
        return 0;
    GdipCreateHICONFromBitmap(bitmap, &icon);
    GdipDisposeImage(bitmap);
    return (intptr_t)icon;
}
intptr_t ExtractIconA(intptr_t h, const char *f, uint32_t i) { return ExtractIcon(h, f, i); }
intptr_t ExtractIconW(intptr_t h, const uint16_t *f, uint32_t i) { return ExtractIcon(h, NULL, i); }

intptr_t ShellExecute(intptr_t hwnd, const char *op, const char *file, const char *params, const char *dir, int32_t show)
{
    if (!file || !*file) return 2;
    char *prog = strdup(file);
    for (char *c = prog; *c; c++) if (*c == '\\') *c = '/';
    if (access(prog, X_OK) != 0) {            /* not there: the program by name on PATH */
        char *base = strrchr(prog, '/');
        if (base) memmove(prog, base + 1, strlen(base));
    }
    char *line = strdup(params ? params : "");
    char *argv[64]; int argc = 0;
    argv[argc++] = prog;
    for (char *tok = strtok(line, " "); tok && argc < 63; tok = strtok(NULL, " "))
        argv[argc++] = tok;
    argv[argc] = NULL;
    pid_t child = fork();
    if (child == 0) {                          /* the started program is not our child to reap */
        if (dir && access(dir, F_OK) == 0 && chdir(dir) != 0) _exit(1);
        pid_t pid;
        _exit(posix_spawnp(&pid, prog, NULL, NULL, argv, environ) == 0 ? 0 : 1);
    }
    int status = 1;
    if (child > 0) waitpid(child, &status, 0);
    free(prog); free(line);
    return (child > 0 && WIFEXITED(status) && WEXITSTATUS(status) == 0) ? 42 : 2;
}
intptr_t ShellExecuteA(intptr_t h, const char *o, const char *f, const char *p, const char *d, int32_t s) { return ShellExecute(h, o, f, p, d, s); }
intptr_t ShellExecuteW(intptr_t h, const uint16_t *o, const uint16_t *f, const uint16_t *p, const uint16_t *d, int32_t s)
{
    char *of = utf16_to_utf8(o), *ff = utf16_to_utf8(f), *pf = utf16_to_utf8(p), *df = utf16_to_utf8(d);
    intptr_t r = ShellExecute(h, of, ff, pf, df, s);
    free(of); free(ff); free(pf); free(df);
    return r;
}
