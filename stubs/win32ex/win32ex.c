/* Stand-in for the three Windows calls of Win32Ex.WindowAPI (user32 GetDC/ReleaseDC, gdi32
 * BitBlt) under Mono, where user32 does not exist and gdi32 maps to libgdiplus. Built by
 * SingleChannelECG.csproj on non-Windows and reached through the dllmap in app.config.
 * A window handle here is not a Windows DC: GetDC hands the handle back as the DC of that
 * window, and BitBlt copies nothing and reports failure (FALSE), as Windows does for a DC it
 * cannot read. The caller then draws its image over its own background. */
#include <stdint.h>

void *GetDC(void *hwnd)
{
    return hwnd;
}

int ReleaseDC(void *hwnd, void *hdc)
{
    return hdc == hwnd;
}

int BitBlt(void *hdc, int x, int y, int cx, int cy, void *hdcSrc, int x1, int y1, uint32_t rop)
{
    return 0;
}
