/*
 * Stand-in for user32.dll's GetAsyncKeyState under Mono on Linux/X11 (Mono has no user32).
 * 3DMapEditor asks it whether the right mouse button (VK_RBUTTON, 0x02) is held while the
 * camera is dragged or zoomed. The answer comes from the real pointer state on the program's
 * X display (XQueryPointer): 0x8000 while the button is held, 0 otherwise.
 * Built by 3DMapEditor's build into libuser32.dll.so beside 3DMapEditor.exe, where Mono's
 * DllImport("user32.dll") finds it.
 */
#include <X11/Xlib.h>

#define VK_RBUTTON 0x02

short GetAsyncKeyState(int vKey)
{
    static Display *display = NULL;
    Window root, child;
    int root_x, root_y, x, y;
    unsigned int mask;

    if (vKey != VK_RBUTTON)
        return 0;
    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL)
        return 0;
    if (!XQueryPointer(display, DefaultRootWindow(display), &root, &child, &root_x, &root_y, &x, &y, &mask))
        return 0;
    return (mask & Button3Mask) ? (short)0x8000 : 0;
}
