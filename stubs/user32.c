/*
 * Stand-in for Windows' user32.dll under Mono on X11 (not Windows code): the five calls that
 * CaptureScreenForm imports, written over Xlib.
 *   FindWindow / IsWindow     walk the X window tree, matching a top-level window's title.
 *   SetForegroundWindow       raises the window and gives it the input focus.
 *   RegisterHotKey            grabs the key on the root window; a thread turns each press into
 *                             WM_HOTKEY (wParam = the id) through Mono's _SWF_PostMessageAtom
 *                             ClientMessage, which Mono hands to the form's WndProc.
 *   UnregisterHotKey          releases the grab.
 * Build: make -C stubs   (gives libuser32.so and libUser32.so; put stubs/ on LD_LIBRARY_PATH)
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/keysym.h>
#include <pthread.h>
#include <string.h>
#include <stdlib.h>
#include <sys/select.h>

#define WM_HOTKEY 0x312
#define MAX_HOTKEYS 64

typedef struct { Window hwnd; int id; KeyCode code; unsigned int mods; } HotKey;

static HotKey hotkeys[MAX_HOTKEYS];
static int count;
static Display *dpy;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
/* Grabs are repeated with Caps Lock and Num Lock, so the key works whatever their state. */
static const unsigned int lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static char *window_title(Window w)
{
    Atom type;
    int format;
    unsigned long n, after;
    unsigned char *data = NULL;
    char *name = NULL;
    XGetWindowProperty(dpy, w, XInternAtom(dpy, "_NET_WM_NAME", False), 0, 1024, False,
                       XInternAtom(dpy, "UTF8_STRING", False), &type, &format, &n, &after, &data);
    if (data != NULL)
        return (char *)data;
    XFetchName(dpy, w, &name);
    return name;
}

/* Depth-first walk from parent: the first window titled title, or target itself if it is found. */
static Window walk(Window parent, const char *title, Window target)
{
    Window root, up, *children = NULL, found = 0;
    unsigned int n, i;
    if (!XQueryTree(dpy, parent, &root, &up, &children, &n))
        return 0;
    for (i = 0; i < n && !found; i++) {
        if (title != NULL) {
            char *name = window_title(children[i]);
            if (name != NULL && strcmp(name, title) == 0)
                found = children[i];
            if (name != NULL)
                XFree(name);
        } else if (children[i] == target) {
            found = target;
        }
        if (!found)
            found = walk(children[i], title, target);
    }
    if (children != NULL)
        XFree(children);
    return found;
}

static int open_display(void)
{
    if (dpy == NULL)
        dpy = XOpenDisplay(NULL);
    return dpy != NULL;
}

void *FindWindow(const char *class_name, const char *window_name)
{
    Window w = 0;
    (void)class_name;
    pthread_mutex_lock(&lock);
    if (window_name != NULL && open_display())
        w = walk(DefaultRootWindow(dpy), window_name, 0);
    pthread_mutex_unlock(&lock);
    return (void *)w;
}

int IsWindow(void *hwnd)
{
    Window w = 0;
    pthread_mutex_lock(&lock);
    if (hwnd != NULL && open_display())
        w = walk(DefaultRootWindow(dpy), NULL, (Window)hwnd);
    pthread_mutex_unlock(&lock);
    return w != 0;
}

int SetForegroundWindow(void *hwnd)
{
    XWindowAttributes attributes;
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (hwnd != NULL && open_display() && XGetWindowAttributes(dpy, (Window)hwnd, &attributes)) {
        XRaiseWindow(dpy, (Window)hwnd);
        if (attributes.map_state == IsViewable)
            XSetInputFocus(dpy, (Window)hwnd, RevertToParent, CurrentTime);
        XFlush(dpy);
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

static void grab(HotKey *k, int on)
{
    size_t i;
    for (i = 0; i < sizeof lock_masks / sizeof lock_masks[0]; i++) {
        if (on)
            XGrabKey(dpy, k->code, k->mods | lock_masks[i], DefaultRootWindow(dpy), False,
                     GrabModeAsync, GrabModeAsync);
        else
            XUngrabKey(dpy, k->code, k->mods | lock_masks[i], DefaultRootWindow(dpy));
    }
    XFlush(dpy);
}

/* Sends each grabbed key press to the window that registered it, as Mono's posted message. */
static void *listen_keys(void *unused)
{
    Atom post = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
    int fd = ConnectionNumber(dpy), i;
    (void)unused;
    for (;;) {
        fd_set fds;
        struct timeval wait = { 0, 50000 };
        FD_ZERO(&fds);
        FD_SET(fd, &fds);
        select(fd + 1, &fds, NULL, NULL, &wait);
        pthread_mutex_lock(&lock);
        while (XPending(dpy)) {
            XEvent e;
            XNextEvent(dpy, &e);
            if (e.type != KeyPress)
                continue;
            for (i = 0; i < count; i++) {
                if (hotkeys[i].code == e.xkey.keycode
                    && hotkeys[i].mods == (e.xkey.state & ~(LockMask | Mod2Mask))) {
                    XEvent m;
                    memset(&m, 0, sizeof m);
                    m.xclient.type = ClientMessage;
                    m.xclient.window = hotkeys[i].hwnd;
                    m.xclient.message_type = post;
                    m.xclient.format = 32;
                    m.xclient.data.l[0] = (long)hotkeys[i].hwnd;
                    m.xclient.data.l[1] = WM_HOTKEY;
                    m.xclient.data.l[2] = hotkeys[i].id;
                    XSendEvent(dpy, hotkeys[i].hwnd, False, NoEventMask, &m);
                    XFlush(dpy);
                    break;
                }
            }
        }
        pthread_mutex_unlock(&lock);
    }
    return NULL;
}

/* Windows virtual-key codes of the keys the settings offer: A to Z and F1 to F24. */
static KeySym keysym_of(int vk)
{
    if (vk >= 'A' && vk <= 'Z')
        return XK_a + (vk - 'A');
    if (vk >= 0x70 && vk <= 0x87)
        return XK_F1 + (vk - 0x70);
    return NoSymbol;
}

static int remove_hotkey(Window hwnd, int id)
{
    int i;
    for (i = 0; i < count; i++) {
        if (hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) {
            grab(&hotkeys[i], 0);
            hotkeys[i] = hotkeys[--count];
            return 1;
        }
    }
    return 0;
}

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, int vk)
{
    static pthread_t thread;
    KeySym sym = keysym_of(vk);
    HotKey k;
    pthread_mutex_lock(&lock);
    if (sym == NoSymbol || count == MAX_HOTKEYS || !open_display()) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    if (thread == 0)
        pthread_create(&thread, NULL, listen_keys, NULL);
    k.hwnd = (Window)hwnd;
    k.id = id;
    k.code = XKeysymToKeycode(dpy, sym);
    k.mods = ((modifiers & 1) ? Mod1Mask : 0) | ((modifiers & 2) ? ControlMask : 0)
           | ((modifiers & 4) ? ShiftMask : 0) | ((modifiers & 8) ? Mod4Mask : 0);
    remove_hotkey(k.hwnd, id);
    hotkeys[count++] = k;
    grab(&k, 1);
    pthread_mutex_unlock(&lock);
    return 1;
}

int UnregisterHotKey(void *hwnd, int id)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (open_display())
        ok = remove_hotkey((Window)hwnd, id);
    pthread_mutex_unlock(&lock);
    return ok;
}
