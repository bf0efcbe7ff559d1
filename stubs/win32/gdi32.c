/*
 * Stand-in for the Windows gdi32.dll calls the controls make (libgdi32.so).
 * Mono maps gdi32 to libgdiplus, which lacks these; a <dllmap> in the assembly's
 * .config points gdi32.dll here. There is no screen to copy under X11 through
 * these handles: DCs and bitmaps are plain handles, BitBlt copies nothing and
 * reports success.
 */
#include <stdint.h>
#include <stdlib.h>

intptr_t CreateCompatibleDC(intptr_t hdc) { return (intptr_t)calloc(1, 64); }
intptr_t CreateCompatibleBitmap(intptr_t hdc, int32_t w, int32_t h) { return (intptr_t)calloc(1, 64); }
intptr_t SelectObject(intptr_t hdc, intptr_t obj) { return 0; }
int32_t DeleteObject(intptr_t obj) { free((void *)obj); return 1; }
int32_t DeleteDC(intptr_t hdc) { free((void *)hdc); return 1; }
int32_t BitBlt(intptr_t dst, int32_t x, int32_t y, int32_t w, int32_t h, intptr_t src, int32_t sx, int32_t sy, uint32_t rop) { return 1; }
int32_t GdiFlush(void) { return 1; }
