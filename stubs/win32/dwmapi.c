/*
 * Stand-in for Windows dwmapi.dll (libdwmapi.so): X11 here has no desktop
 * window composition, so DwmIsCompositionEnabled reports it off (S_OK, FALSE).
 */
#include <stdint.h>

int32_t DwmIsCompositionEnabled(int32_t *enabled) { *enabled = 0; return 0; }
