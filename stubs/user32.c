/* Stand-in for the Windows host's user32.dll, which Linux lacks: only the calls that DpiHelper
   makes. The desktop "DC" is the X display itself. */
#include <X11/Xlib.h>

int SetProcessDPIAware(void)
{
    return 1;
}

void *GetDC(void *hwnd)
{
    return XOpenDisplay(NULL);
}

void *ReleaseDC(void *hwnd, void *hdc)
{
    XCloseDisplay(hdc);
    return (void *)1;
}
