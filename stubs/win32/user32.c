/*
 * Stand-in for Windows user32.dll (libuser32.so) under Mono on Linux.
 * SendMessage and PostMessage deliver to the Mono window's WndProc through
 * System.Windows.Forms.XplatUI (found with Mono's embedding API); the window
 * calls (SetWindowPos, SetParent, GetWindowRect, InvalidateRect) go to XplatUI
 * too. The rest do the plain thing: a desktop handle, dummy DCs, no capture.
 */
#include <stdint.h>
#include <string.h>
#include <stdlib.h>
#include <pthread.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>
#include <mono/metadata/threads.h>
#include <mono/metadata/appdomain.h>

typedef intptr_t HWND;
typedef struct { int32_t left, top, right, bottom; } RECT;

static MonoClass *xplatui;

HWND GetDesktopWindow(void) { return 1; }

static void find_swf(MonoAssembly *assembly, void *user_data)
{
    MonoImage *image = mono_assembly_get_image(assembly);
    if (!xplatui && strcmp(mono_image_get_name(image), "System.Windows.Forms") == 0)
        xplatui = mono_class_from_name(image, "System.Windows.Forms", "XplatUI");
}

/* Calls XplatUI.name with the given arguments; 0 when Windows Forms is not loaded or it threw. */
static int xplat_invoke(const char *name, int argc, void **args, MonoObject **out)
{
    if (!mono_get_root_domain())
        return 0;
    int attached = mono_domain_get() != NULL;
    if (!attached)
        mono_thread_attach(mono_get_root_domain());
    if (!xplatui)
        mono_assembly_foreach((MonoFunc)find_swf, NULL);
    MonoMethod *method = xplatui ? mono_class_get_method_from_name(xplatui, name, argc) : NULL;
    MonoObject *exc = NULL;
    MonoObject *result = method ? mono_runtime_invoke(method, NULL, args, &exc) : NULL;
    if (out)
        *out = exc ? NULL : result;
    if (!attached)
        mono_thread_detach(mono_thread_current());
    return method && !exc;
}

static MonoObject *xplat_call(const char *name, int argc, void **args)
{
    MonoObject *result = NULL;
    xplat_invoke(name, argc, args, &result);
    return result;
}

intptr_t SendMessage(HWND hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    void *args[] = { &hwnd, &msg, &wparam, &lparam };
    MonoObject *r = xplat_call("SendMessage", 4, args);
    return r ? *(intptr_t *)mono_object_unbox(r) : 0;
}
intptr_t SendMessageA(HWND h, int32_t m, intptr_t w, intptr_t l) { return SendMessage(h, m, w, l); }
intptr_t SendMessageW(HWND h, int32_t m, intptr_t w, intptr_t l) { return SendMessage(h, m, w, l); }

int32_t PostMessage(HWND hwnd, int32_t msg, intptr_t wparam, intptr_t lparam);

static void *post_main(void *m)
{
    intptr_t *a = m;
    mono_thread_attach(mono_get_root_domain());
    a[4] = PostMessage((HWND)a[0], (int32_t)a[1], a[2], a[3]);
    mono_thread_detach(mono_thread_current());
    return NULL;
}

/* Queues the message for the window's thread and returns at once. XplatUIX11 queues it without
 * waking that thread, which may sleep until its next X event: it is woken as Windows would.
 * A thread Mono does not know (the engine's) posts through a thread that ends after it: one
 * that has called into Mono and then waits in native code holds up Mono's garbage collector. */
int32_t PostMessage(HWND hwnd, int32_t msg, intptr_t wparam, intptr_t lparam)
{
    if (mono_get_root_domain() && !mono_domain_get()) {
        intptr_t a[5] = { hwnd, msg, wparam, lparam, 0 };
        pthread_t t;
        pthread_create(&t, NULL, post_main, a);
        pthread_join(t, NULL);
        return (int32_t)a[4];
    }
    void *args[] = { &hwnd, &msg, &wparam, &lparam };
    int32_t ok = xplat_invoke("PostMessage", 4, args, NULL);
    if (ok) {
        MonoObject *driver = NULL, *exc = NULL;
        mono_field_static_get_value(mono_class_vtable(mono_get_root_domain(), xplatui),
                                    mono_class_get_field_from_name(xplatui, "driver"), &driver);
        MonoMethod *wake = driver ? mono_class_get_method_from_name(mono_object_get_class(driver), "WakeupMain", 0) : NULL;
        if (wake)
            mono_runtime_invoke(wake, driver, NULL, &exc);
    }
    return ok;
}
int32_t PostMessageA(HWND h, int32_t m, intptr_t w, intptr_t l) { return PostMessage(h, m, w, l); }
int32_t PostMessageW(HWND h, int32_t m, intptr_t w, intptr_t l) { return PostMessage(h, m, w, l); }

int32_t SetWindowPos(HWND hwnd, HWND after, int32_t x, int32_t y, int32_t cx, int32_t cy, int32_t flags)
{
    void *args[] = { &hwnd, &x, &y, &cx, &cy };
    if (!(flags & 1) || !(flags & 2)) {          /* SWP_NOSIZE 1, SWP_NOMOVE 2 */
        if (flags & 1 || flags & 2) {
            int32_t ox, oy, ow, oh, cw, ch; uint8_t top = 0;
            void *get[] = { &hwnd, &top, &ox, &oy, &ow, &oh, &cw, &ch };
            xplat_call("GetWindowPos", 8, get);
            if (flags & 1) { cx = ow; cy = oh; }
            if (flags & 2) { x = ox; y = oy; }
        }
        xplat_call("SetWindowPos", 5, args);
    }
    return 1;
}

int32_t GetWindowRect(HWND hwnd, RECT *rect)
{
    int32_t x = 0, y = 0, w = 0, h = 0, cw, ch; uint8_t top = 0;
    void *args[] = { &hwnd, &top, &x, &y, &w, &h, &cw, &ch };
    MonoObject *screen;
    if (hwnd == GetDesktopWindow() && (screen = xplat_call("get_VirtualScreen", 0, NULL))) {
        int32_t *r = mono_object_unbox(screen);          /* Rectangle: x, y, width, height */
        x = r[0]; y = r[1]; w = r[2]; h = r[3];
    } else if (!xplat_invoke("GetWindowPos", 8, args, NULL))
        x = y = w = h = 0;
    rect->left = x; rect->top = y; rect->right = x + w; rect->bottom = y + h;
    return 1;
}

HWND SetParent(HWND child, HWND parent)
{
    void *args[] = { &child, &parent };
    MonoObject *r = xplat_call("SetParent", 2, args);
    return r ? *(HWND *)mono_object_unbox(r) : 0;
}

/* The whole client area is redrawn; lpRect is not read. */
int32_t InvalidateRect(HWND hwnd, void *rect, int32_t erase)
{
    int32_t x, y, w = 0, h = 0, cw = 0, ch = 0; uint8_t top = 0;
    void *get[] = { &hwnd, &top, &x, &y, &w, &h, &cw, &ch };
    if (!xplat_invoke("GetWindowPos", 8, get, NULL))
        return 0;
    /* System.Drawing.Rectangle is four int32 (x, y, width, height) */
    int32_t r[4] = { 0, 0, cw, ch };
    uint8_t clear = erase != 0;
    void *args[] = { &hwnd, r, &clear };
    xplat_call("Invalidate", 3, args);
    return 1;
}

HWND SetCapture(HWND hwnd) { return 0; }
int32_t ReleaseCapture(void) { return 1; }
HWND FindWindow(const char *cls, const char *name) { return 0; }
HWND FindWindowA(const char *cls, const char *name) { return 0; }
HWND FindWindowW(const uint16_t *cls, const uint16_t *name) { return 0; }

/* A DC is a small heap block that the gdi32 stand-in also accepts. */
intptr_t GetDC(HWND hwnd) { return (intptr_t)calloc(1, 64); }
int32_t ReleaseDC(HWND hwnd, intptr_t hdc) { free((void *)hdc); return 1; }
