/* Stand-in for the Windows host's gdi32.dll, which Linux lacks: only GetDeviceCaps, for the DC
   that the user32 stand-in's GetDC gives (an X display). The logical DPI is the desktop's Xft.dpi
   resource, else 96 as on Windows. */
#include <stdlib.h>
#include <X11/Xlib.h>
#include <X11/Xresource.h>

#define LOGPIXELSX 88
#define LOGPIXELSY 90

int GetDeviceCaps(void *hdc, int index)
{
    int dpi = 96;
    char *resources = XResourceManagerString(hdc);
    char *type;
    XrmValue value;

    if (index != LOGPIXELSX && index != LOGPIXELSY)
    {
        return 0;
    }
    if (resources != NULL)
    {
        XrmDatabase db;

        XrmInitialize();
        db = XrmGetStringDatabase(resources);
        if (XrmGetResource(db, "Xft.dpi", "Xft.Dpi", &type, &value) && value.addr != NULL)
        {
            dpi = (int)(atof(value.addr) + 0.5);
        }
        XrmDestroyDatabase(db);
    }
    return dpi;
}
