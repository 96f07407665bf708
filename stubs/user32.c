/* Stand-in for Windows' clipboard-viewer chain (user32.dll), for Mono on X11.
   SetClipboardViewer remembers the window; from then on each change of the X clipboard's owner (XFixes)
   is sent to that window as WM_DRAWCLIPBOARD, a ClientMessage that Mono's X11 driver hands to its WndProc.
   The chain here never has a next viewer. */
#include <X11/Xlib.h>
#include <X11/extensions/Xfixes.h>
#include <pthread.h>

#define WM_DRAWCLIPBOARD 0x0308

static volatile Window viewer;
static int watching;

static void *Watch(void *unused)
{
    Display *display = XOpenDisplay(NULL);
    int eventBase;
    int errorBase;

    if (display == NULL || !XFixesQueryExtension(display, &eventBase, &errorBase))
    {
        return NULL;
    }

    Atom post = XInternAtom(display, "_SWF_PostMessageAtom", False);
    XFixesSelectSelectionInput(display, DefaultRootWindow(display), XInternAtom(display, "CLIPBOARD", False),
        XFixesSetSelectionOwnerNotifyMask);
    for (;;)
    {
        XEvent event;
        XNextEvent(display, &event);
        if (event.type != eventBase + XFixesSelectionNotify || viewer == 0)
        {
            continue;
        }

        XEvent message = { 0 };
        message.xclient.type = ClientMessage;
        message.xclient.window = viewer;
        message.xclient.message_type = post;
        message.xclient.format = 32;
        message.xclient.data.l[0] = viewer;
        message.xclient.data.l[1] = WM_DRAWCLIPBOARD;
        XSendEvent(display, viewer, False, 0, &message);
        XFlush(display);
    }
}

void *SetClipboardViewer(void *window)
{
    pthread_t watcher;

    viewer = (Window)window;
    if (!watching)
    {
        watching = 1;
        pthread_create(&watcher, NULL, Watch, NULL);
    }

    return NULL;
}

int ChangeClipboardChain(void *remove, void *next)
{
    if ((Window)remove == viewer)
    {
        viewer = (Window)next;
    }

    return 1;
}

void *SendMessage(void *window, int message, void *wParam, void *lParam)
{
    return NULL;
}
