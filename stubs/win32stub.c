/*
 * Stand-in for the Windows API (user32.dll, gdi32.dll) that ScreenPen calls, for Mono on X11.
 * Windows is not here, so this library answers those calls on the X display; ScreenPen.exe.config
 * maps user32.dll and gdi32.dll to it (stubs/app.config, used only off Windows).
 *
 * - Screen DC: GetDC hands out a libgdiplus graphics over a screen-sized canvas, so that
 *   Graphics.FromHdc accepts it. What GDI+ paints there is put on the screen at ReleaseDC, and the
 *   GDI line calls draw on the screen straight away, both with an IncludeInferiors GC, so that they
 *   land over every window, as a Windows screen DC does.
 * - BitBlt copies the screen into a memory graphics; UpdateLayeredWindow shows a bitmap in a window
 *   of its own inside the form; RedrawWindow makes the windows in a rectangle repaint.
 * - Low-level hooks: the X RECORD extension captures every pointer and key event of the display on a
 *   connection of its own; HookPump (Win32Stub.dll, loaded into the program through Mono's embedding
 *   API) calls DeliverHookEvents on the thread that set the hook, from a WinForms Timer and before
 *   each input message, to read them there and hand them to the hook procs as Windows messages and
 *   structs, before the message reaches its window.
 * The requests go through Mono's own X connection, which HookPump finds, so that they reach the
 * server in the order in which the program makes them.
 */
#define _GNU_SOURCE
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/Xatom.h>
#include <X11/XKBlib.h>
#include <X11/keysym.h>
#include <X11/extensions/record.h>
#include <X11/extensions/shape.h>
#include <dlfcn.h>
#include <libgen.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* libgdiplus, the GDI+ that Mono's System.Drawing runs on */
typedef struct { int x, y, width, height; } GpRect;
typedef struct { unsigned width, height; int stride, format; unsigned char *scan0; char rest[96]; } GpBitmapData;
#define FORMAT_32RGB 0x22009
#define FORMAT_32ARGB 0x26200A
int GdipCreateBitmapFromScan0(int w, int h, int stride, int format, void *scan0, void **bitmap);
int GdipGetImageGraphicsContext(void *image, void **graphics);
int GdipDeleteGraphics(void *graphics);
int GdipDisposeImage(void *image);
int GdipBitmapLockBits(void *bitmap, const GpRect *rect, unsigned flags, int format, GpBitmapData *data);
int GdipBitmapUnlockBits(void *bitmap, GpBitmapData *data);
int GdipBitmapGetPixel(void *bitmap, int x, int y, unsigned *argb);
int GdipBitmapSetPixel(void *bitmap, int x, int y, unsigned argb);
int GdipGetDC(void *graphics, void **hdc);
int GdipReleaseDC(void *graphics, void *hdc);
int GdipDrawImageRectI(void *graphics, void *image, int x, int y, int w, int h);
int GdipCreateSolidFill(unsigned argb, void **brush);
int GdipFillRectangleI(void *graphics, void *brush, int x, int y, int w, int h);
int GdipDeleteBrush(void *brush);
int GdipGetCompositingMode(void *graphics, int *mode);
int GdipSetCompositingMode(void *graphics, int mode);

/* Mono's embedding API, found in the running program */
typedef void *(*DomainGet)(void);
typedef void *(*AssemblyOpen)(void *domain, const char *path);
typedef void *(*AssemblyImage)(void *assembly);
typedef void *(*ClassFromName)(void *image, const char *space, const char *name);
typedef void *(*MethodFromName)(void *klass, const char *name, int params);
typedef void *(*RuntimeInvoke)(void *method, void *obj, void **params, void **exc);
typedef void *(*Unbox)(void *obj);

typedef intptr_t (*HOOKPROC)(int code, intptr_t wParam, intptr_t lParam);
typedef struct { int x, y; } POINT;
typedef struct { int cx, cy; } SIZE;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int x, y; unsigned mouseData, flags, time; uintptr_t extra; } MSLLHOOKSTRUCT;
typedef struct { unsigned vkCode, scanCode, flags, time; uintptr_t extra; } KBDLLHOOKSTRUCT;

enum { OBJ_PEN = 1, OBJ_BITMAP = 7 };
typedef struct GdiObject { int type; struct GdiObject *next; int width; unsigned color; } GdiObject;
/* A DC: the screen DC and memory DCs are made here; a graphics that Mono made over one is
 * found here the first time a GDI call names it. */
typedef struct Dc { void *handle; struct Dc *next; int own, screen, rop, x, y; GdiObject *pen; void *bitmap; } Dc;

static Display *dpy;
static Window root;
static GC screenGc;
static void *canvas;
static Dc *dcs;
static GdiObject *objects;
static GdiObject stockPen = { OBJ_PEN, NULL, 1, 0 };
static GdiObject stockBitmap = { OBJ_BITMAP, NULL, 0, 0 };
static int xError;

static void *callPump(const char *method);

static int trapError(Display *d, XErrorEvent *e)
{
    xError = e->error_code;
    return 0;
}

/* Runs one X request batch with errors caught, so that a window Mono has destroyed is no fault. */
static int (*beginTrap(void))(Display *, XErrorEvent *)
{
    XSync(dpy, False);
    xError = 0;
    return XSetErrorHandler(trapError);
}

static int endTrap(int (*old)(Display *, XErrorEvent *))
{
    XSync(dpy, False);
    XSetErrorHandler(old);
    return xError == 0;
}

static void openDisplay(void)
{
    if (dpy)
        return;
    void *display = callPump("Display");
    dpy = display ? *(Display **)((Unbox)dlsym(RTLD_DEFAULT, "mono_object_unbox"))(display) : NULL;
    if (!dpy)
        dpy = XOpenDisplay(NULL);
    root = DefaultRootWindow(dpy);
    XGCValues v;
    v.subwindow_mode = IncludeInferiors;
    screenGc = XCreateGC(dpy, root, GCSubwindowMode, &v);
    GdipCreateBitmapFromScan0(DisplayWidth(dpy, 0), DisplayHeight(dpy, 0), 0, FORMAT_32ARGB, NULL, &canvas);
}

static unsigned long pixelOf(unsigned colorref)
{
    return ((colorref & 0xFF) << 16) | (colorref & 0xFF00) | ((colorref >> 16) & 0xFF);
}

static Dc *newDc(void *handle, int own, int screen)
{
    Dc *dc = calloc(1, sizeof(Dc));
    dc->handle = handle ? handle : dc;
    dc->own = own;
    dc->screen = screen;
    dc->rop = 13; /* R2_COPYPEN */
    dc->pen = &stockPen;
    dc->bitmap = &stockBitmap;
    dc->next = dcs;
    dcs = dc;
    return dc;
}

static void freeDc(Dc *dc)
{
    for (Dc **p = &dcs; *p; p = &(*p)->next)
    {
        if (*p == dc)
        {
            *p = dc->next;
            free(dc);
            return;
        }
    }
}

/* Tells whether a graphics that Mono made paints the screen canvas, by painting one pixel of it. */
static int paintsCanvas(void *graphics)
{
    unsigned before, after;
    int mode, busy = GdipReleaseDC(graphics, graphics) == 0;
    void *brush, *hdc;
    GdipBitmapGetPixel(canvas, 0, 0, &before);
    GdipBitmapSetPixel(canvas, 0, 0, 0);
    GdipGetCompositingMode(graphics, &mode);
    GdipSetCompositingMode(graphics, 1);
    GdipCreateSolidFill(0xFF010203, &brush);
    GdipFillRectangleI(graphics, brush, 0, 0, 1, 1);
    GdipDeleteBrush(brush);
    GdipSetCompositingMode(graphics, mode);
    GdipBitmapGetPixel(canvas, 0, 0, &after);
    GdipBitmapSetPixel(canvas, 0, 0, before);
    if (busy)
        GdipGetDC(graphics, &hdc);
    return after != 0;
}

static Dc *lookupDc(void *handle)
{
    for (Dc *dc = dcs; dc; dc = dc->next)
    {
        if (dc->handle == handle)
            return dc;
    }
    return NULL;
}

static Dc *findDc(void *handle)
{
    Dc *dc = lookupDc(handle);
    openDisplay();
    return dc ? dc : newDc(handle, 0, paintsCanvas(handle));
}

static GdiObject *findObject(void *handle)
{
    for (GdiObject *o = objects; o; o = o->next)
    {
        if (o == handle)
            return o;
    }
    return handle == &stockPen || handle == &stockBitmap ? handle : NULL;
}

/* Puts on the screen what GDI+ painted on the canvas, and clears the canvas. */
static void flushCanvas(void)
{
    GpRect all = { 0, 0, DisplayWidth(dpy, 0), DisplayHeight(dpy, 0) };
    GpBitmapData data;
    if (GdipBitmapLockBits(canvas, &all, 3, FORMAT_32ARGB, &data) != 0)
        return;
    int left = all.width, top = all.height, right = -1, bottom = -1;
    for (int y = 0; y < all.height; y++)
    {
        uint32_t *row = (uint32_t *)(data.scan0 + y * data.stride);
        for (int x = 0; x < all.width; x++)
        {
            if (row[x] >> 24)
            {
                if (x < left) left = x;
                if (x > right) right = x;
                if (y < top) top = y;
                bottom = y;
            }
        }
    }
    if (right >= 0)
    {
        XImage *img = XGetImage(dpy, root, left, top, right - left + 1, bottom - top + 1, AllPlanes, ZPixmap);
        for (int y = top; y <= bottom; y++)
        {
            uint32_t *row = (uint32_t *)(data.scan0 + y * data.stride);
            for (int x = left; x <= right; x++)
            {
                if (row[x] >> 24)
                    XPutPixel(img, x - left, y - top, row[x] & 0xFFFFFF);
                row[x] = 0;
            }
        }
        XPutImage(dpy, root, screenGc, img, 0, 0, left, top, img->width, img->height);
        XDestroyImage(img);
        XFlush(dpy);
    }
    GdipBitmapUnlockBits(canvas, &data);
}

void *GetDesktopWindow(void)
{
    openDisplay();
    return (void *)root;
}

/* Every window shares the screen DC here: the program asks only for the screen's. */
void *GetDC(void *hwnd)
{
    void *graphics;
    openDisplay();
    GdipGetImageGraphicsContext(canvas, &graphics);
    return newDc(graphics, 1, 1)->handle;
}

int ReleaseDC(void *hwnd, void *hdc)
{
    Dc *dc = lookupDc(hdc);
    if (!dc || !dc->screen)
        return 0;
    flushCanvas();
    GdipDeleteGraphics(hdc);
    freeDc(dc);
    /* Graphics made over this DC may be freed by now, and their addresses reused. */
    for (Dc *d = dcs, *next; d; d = next)
    {
        next = d->next;
        if (!d->own)
            freeDc(d);
    }
    return 1;
}

void *CreateCompatibleDC(void *hdc)
{
    return newDc(NULL, 1, 0)->handle;
}

int DeleteDC(void *hdc)
{
    freeDc(lookupDc(hdc));
    return 1;
}

void *CreatePen(int style, int width, unsigned color)
{
    GdiObject *pen = calloc(1, sizeof(GdiObject));
    pen->type = OBJ_PEN;
    pen->width = width;
    pen->color = color;
    pen->next = objects;
    objects = pen;
    return pen;
}

/* A handle that is not one of the pens made here is a bitmap that libgdiplus made (GetHbitmap). */
void *SelectObject(void *hdc, void *object)
{
    Dc *dc = findDc(hdc);
    GdiObject *o = findObject(object);
    void *old;
    if (o && o->type == OBJ_PEN)
    {
        old = dc->pen;
        dc->pen = o;
    }
    else
    {
        old = dc->bitmap;
        dc->bitmap = object;
    }
    return old;
}

int DeleteObject(void *object)
{
    GdiObject *o = findObject(object);
    if (o == &stockPen || o == &stockBitmap)
        return 1;
    if (!o)
        return GdipDisposeImage(object) == 0;
    for (GdiObject **p = &objects; *p; p = &(*p)->next)
    {
        if (*p == o)
        {
            *p = o->next;
            break;
        }
    }
    free(o);
    return 1;
}

int SetROP2(void *hdc, int mode)
{
    Dc *dc = findDc(hdc);
    int old = dc->rop;
    dc->rop = mode;
    return old;
}

int MoveToEx(void *hdc, int x, int y, int point)
{
    Dc *dc = findDc(hdc);
    dc->x = x;
    dc->y = y;
    return 1;
}

/* Draws on the screen with the DC's pen; R2_MASKPEN (9) ANDs the pen into the screen. */
int LineTo(void *hdc, int x, int y)
{
    Dc *dc = findDc(hdc);
    if (!dc->screen)
        return 0;
    XSetForeground(dpy, screenGc, pixelOf(dc->pen->color));
    XSetFunction(dpy, screenGc, dc->rop == 9 ? GXand : GXcopy);
    XSetLineAttributes(dpy, screenGc, dc->pen->width, LineSolid, CapRound, JoinRound);
    XDrawLine(dpy, root, screenGc, dc->x, dc->y, x, y);
    XSetFunction(dpy, screenGc, GXcopy);
    XFlush(dpy);
    dc->x = x;
    dc->y = y;
    return 1;
}

/* Copies the screen (the source DC) into the graphics that Mono handed out as the target DC. */
int BitBlt(void *dest, int x, int y, int width, int height, void *src, int srcX, int srcY, int rop)
{
    if (!findDc(src)->screen)
        return 0;
    int left = srcX < 0 ? 0 : srcX, top = srcY < 0 ? 0 : srcY;
    int right = srcX + width, bottom = srcY + height;
    if (right > DisplayWidth(dpy, 0)) right = DisplayWidth(dpy, 0);
    if (bottom > DisplayHeight(dpy, 0)) bottom = DisplayHeight(dpy, 0);
    if (right <= left || bottom <= top)
        return 1;
    XImage *img = XGetImage(dpy, root, left, top, right - left, bottom - top, AllPlanes, ZPixmap);
    void *shot, *hdc;
    GdipCreateBitmapFromScan0(img->width, img->height, img->bytes_per_line, FORMAT_32RGB, img->data, &shot);
    int busy = GdipReleaseDC(dest, dest) == 0;
    GdipDrawImageRectI(dest, shot, x + left - srcX, y + top - srcY, img->width, img->height);
    if (busy)
        GdipGetDC(dest, &hdc);
    GdipDisposeImage(shot);
    XDestroyImage(img);
    return 1;
}

/* The top-level X window of a form: Mono's handle is its client window, inside it. */
static Window topLevel(Window w)
{
    Window rootReturn, parent, *children;
    unsigned count;
    Atom wmState = XInternAtom(dpy, "WM_STATE", False), type;
    int format;
    unsigned long items, after;
    unsigned char *prop;
    while (XQueryTree(dpy, w, &rootReturn, &parent, &children, &count))
    {
        if (children)
            XFree(children);
        if (parent == rootReturn)
            return w;
        if (XGetWindowProperty(dpy, w, wmState, 0, 1, False, AnyPropertyType, &type, &format, &items, &after, &prop) == Success && prop)
        {
            XFree(prop);
            if (type != None)
                return w;
        }
        w = parent;
    }
    return w;
}

/* The window that shows a layered window's bitmap, made the first time and kept as a property of
 * the window, so that it goes when Mono destroys the window. */
static Window layerOf(Window window, int width, int height)
{
    Atom name = XInternAtom(dpy, "WIN32STUB_LAYER", False), type;
    int format;
    unsigned long items, after;
    unsigned char *prop = NULL;
    Window layer = 0;
    if (XGetWindowProperty(dpy, window, name, 0, 1, False, XA_WINDOW, &type, &format, &items, &after, &prop) == Success && prop)
    {
        if (items)
            layer = *(Window *)prop;
        XFree(prop);
    }
    if (!layer)
    {
        layer = XCreateSimpleWindow(dpy, window, 0, 0, width, height, 0, 0, 0);
        XShapeCombineRectangles(dpy, layer, ShapeInput, 0, 0, NULL, 0, ShapeSet, Unsorted);
        XChangeProperty(dpy, window, name, XA_WINDOW, 32, PropModeReplace, (unsigned char *)&layer, 1);
    }
    return layer;
}

/* The window takes the bitmap's size at the given position and shows the bitmap, blended on black
 * where it is not opaque, in a child window that lets the pointer through to the form's controls. */
int UpdateLayeredWindow(void *hwnd, void *hdcDst, POINT *dst, SIZE *size, void *hdcSrc, POINT *src, unsigned key, unsigned char *blend, unsigned flags)
{
    Dc *dc = findDc(hdcSrc);
    GpRect rect = { src->x, src->y, size->cx, size->cy };
    GpBitmapData data;
    if (dc->bitmap == &stockBitmap || GdipBitmapLockBits(dc->bitmap, &rect, 1, FORMAT_32ARGB, &data) != 0)
        return 0;
    XImage *img = XCreateImage(dpy, DefaultVisual(dpy, 0), 24, ZPixmap, 0, malloc(size->cx * size->cy * 4), size->cx, size->cy, 32, 0);
    for (int y = 0; y < size->cy; y++)
    {
        uint32_t *row = (uint32_t *)(data.scan0 + y * data.stride);
        for (int x = 0; x < size->cx; x++)
        {
            unsigned alpha = (row[x] >> 24) * blend[2] / 255;
            unsigned r = (row[x] >> 16 & 0xFF) * alpha / 255, g = (row[x] >> 8 & 0xFF) * alpha / 255, b = (row[x] & 0xFF) * alpha / 255;
            XPutPixel(img, x, y, r << 16 | g << 8 | b);
        }
    }
    GdipBitmapUnlockBits(dc->bitmap, &data);

    int (*old)(Display *, XErrorEvent *) = beginTrap();
    Window layer = layerOf((Window)hwnd, size->cx, size->cy);
    /* The window manager is to show the window where the program puts it, at the bitmap's size (so
     * below Mono's minimum size too). */
    Window top = topLevel((Window)hwnd);
    XSizeHints hints;
    long supplied;
    if (!XGetWMNormalHints(dpy, top, &hints, &supplied))
        hints.flags = 0;
    hints.flags = (hints.flags | USPosition | USSize) & ~PMinSize;
    XSetWMNormalHints(dpy, top, &hints);
    XMoveResizeWindow(dpy, top, dst->x, dst->y, size->cx, size->cy);
    Pixmap pixmap = XCreatePixmap(dpy, layer, size->cx, size->cy, 24);
    GC gc = XCreateGC(dpy, pixmap, 0, NULL);
    XPutImage(dpy, pixmap, gc, img, 0, 0, 0, 0, size->cx, size->cy);
    XResizeWindow(dpy, layer, size->cx, size->cy);
    XSetWindowBackgroundPixmap(dpy, layer, pixmap);
    XClearWindow(dpy, layer);
    XMapRaised(dpy, layer);
    XFreeGC(dpy, gc);
    XFreePixmap(dpy, pixmap);
    XDestroyImage(img);
    return endTrap(old);
}

int LockWindowUpdate(void *hwnd)
{
    return 1;
}

/* An icon handle from Bitmap.GetHicon is a bitmap that libgdiplus made. */
int DestroyIcon(void *icon)
{
    return GdipDisposeImage(icon) == 0;
}

/* Makes the windows in the rectangle repaint, by showing a window with no background over it and
 * taking it away again. */
int RedrawWindow(void *hwnd, RECT *rect, void *region, unsigned flags)
{
    openDisplay();
    if (hwnd && (Window)hwnd != root)
    {
        XClearArea(dpy, (Window)hwnd, 0, 0, 0, 0, True);
        XFlush(dpy);
        return 1;
    }
    XSetWindowAttributes a;
    a.override_redirect = True;
    a.background_pixmap = None;
    Window cover = XCreateWindow(dpy, root, rect->left, rect->top, rect->right - rect->left, rect->bottom - rect->top, 0, CopyFromParent, InputOutput, CopyFromParent, CWOverrideRedirect | CWBackPixmap, &a);
    XMapRaised(dpy, cover);
    XDestroyWindow(dpy, cover);
    XSync(dpy, False);
    return 1;
}

/* ---- low-level hooks ---- */

typedef struct { int type, detail, x, y; unsigned state, time; } InputEvent;
static InputEvent queue[4096];
static int head, tail;
static Display *control, *data;
static HOOKPROC keyboardProc, mouseProc;
static unsigned char keyState[256];

/* Called inside XRecordProcessReplies: only queues the event, as a hook proc may run a message loop. */
static void recordEvent(XPointer unused, XRecordInterceptData *d)
{
    if (d->category == XRecordFromServer && (tail + 1) % 4096 != head)
    {
        unsigned char *e = d->data;
        InputEvent *q = &queue[tail];
        q->type = e[0] & 0x7F;
        q->detail = e[1];
        q->time = *(uint32_t *)(e + 4);
        q->x = *(int16_t *)(e + 20);
        q->y = *(int16_t *)(e + 22);
        q->state = *(uint16_t *)(e + 28);
        tail = (tail + 1) % 4096;
    }
    XRecordFreeData(d);
}

/* Records every pointer and key event of the display on a connection of its own, whose data the
 * thread that sets the hooks reads (DeliverHookEvents). */
static int recordInput(void)
{
    control = XOpenDisplay(NULL);
    data = XOpenDisplay(NULL);
    if (!control || !data)
        return 0;
    XRecordClientSpec clients = XRecordAllClients;
    XRecordRange *range = XRecordAllocRange();
    range->device_events.first = KeyPress;
    range->device_events.last = MotionNotify;
    XRecordContext context = XRecordCreateContext(control, 0, &clients, 1, &range, 1);
    XFree(range);
    XSync(control, False);
    return XRecordEnableContextAsync(data, context, recordEvent, NULL);
}

/* Calls a static method of HookPump, in Win32Stub.dll beside this library, on this thread. */
static void *callPump(const char *method)
{
    Dl_info info;
    char library[4096], path[4096];
    dladdr((void *)callPump, &info);
    snprintf(path, sizeof path, "%s/Win32Stub.dll", dirname(strcpy(library, info.dli_fname)));
    void *assembly = ((AssemblyOpen)dlsym(RTLD_DEFAULT, "mono_domain_assembly_open"))(((DomainGet)dlsym(RTLD_DEFAULT, "mono_domain_get"))(), path);
    if (!assembly)
    {
        fprintf(stderr, "win32stub: %s not loaded\n", path);
        return NULL;
    }
    void *klass = ((ClassFromName)dlsym(RTLD_DEFAULT, "mono_class_from_name"))(((AssemblyImage)dlsym(RTLD_DEFAULT, "mono_assembly_get_image"))(assembly), "Win32Stub", "HookPump");
    void *exc = NULL;
    return ((RuntimeInvoke)dlsym(RTLD_DEFAULT, "mono_runtime_invoke"))(((MethodFromName)dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name"))(klass, method, 0), NULL, NULL, &exc);
}

typedef struct { HOOKPROC *slot; HOOKPROC proc; } Hook;

/* One hook of each kind is called: the one set last. */
void *SetWindowsHookEx(int id, HOOKPROC proc, void *module, unsigned thread)
{
    static int started;
    Hook *hook = malloc(sizeof(Hook));
    openDisplay();
    if (id == 13)
        hook->slot = &keyboardProc;
    else if (id == 14)
        hook->slot = &mouseProc;
    else
    {
        free(hook);
        return NULL;
    }
    hook->proc = *hook->slot = proc;
    if (!started)
    {
        started = recordInput();
        callPump("Start");
    }
    return hook;
}

int UnhookWindowsHookEx(void *handle)
{
    Hook *hook = handle;
    if (*hook->slot == hook->proc)
        *hook->slot = NULL;
    free(hook);
    return 1;
}

intptr_t CallNextHookEx(void *hook, int code, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

static const unsigned keyTable[][2] = {
    { XK_Escape, 0x1B }, { XK_Tab, 0x09 }, { XK_Return, 0x0D }, { XK_BackSpace, 0x08 }, { XK_space, 0x20 },
    { XK_Delete, 0x2E }, { XK_Left, 0x25 }, { XK_Up, 0x26 }, { XK_Right, 0x27 }, { XK_Down, 0x28 },
    { XK_Shift_L, 0xA0 }, { XK_Shift_R, 0xA1 }, { XK_Control_L, 0xA2 }, { XK_Control_R, 0xA3 },
    { XK_Alt_L, 0xA4 }, { XK_Alt_R, 0xA5 }, { XK_ISO_Level3_Shift, 0xA5 }, { XK_Caps_Lock, 0x14 },
};

/* The virtual-key code that Windows reports for an X key. */
static unsigned virtualKey(int keycode, unsigned state)
{
    KeySym sym = XkbKeycodeToKeysym(dpy, keycode, 0, 0), keypad = XkbKeycodeToKeysym(dpy, keycode, 0, 1);
    if (sym >= XK_a && sym <= XK_z)
        return 'A' + (sym - XK_a);
    if (sym >= XK_0 && sym <= XK_9)
        return sym;
    if (sym >= XK_F1 && sym <= XK_F24)
        return 0x70 + (sym - XK_F1);
    if ((state & Mod2Mask) && keypad >= XK_KP_0 && keypad <= XK_KP_9)
        return 0x60 + (keypad - XK_KP_0);
    for (unsigned i = 0; i < sizeof keyTable / sizeof keyTable[0]; i++)
    {
        if (keyTable[i][0] == sym)
            return keyTable[i][1];
    }
    return 0;
}

static void setKeyState(unsigned vk, int down)
{
    keyState[vk] = down ? keyState[vk] | 0x80 : keyState[vk] & ~0x80;
    if (vk == 0x14 && down)
        keyState[vk] ^= 1;
    /* VK_SHIFT, VK_CONTROL and VK_MENU follow their left and right keys */
    for (unsigned generic = 0x10; generic <= 0x12; generic++)
        keyState[generic] = (keyState[0xA0 + 2 * (generic - 0x10)] | keyState[0xA1 + 2 * (generic - 0x10)]) & 0x80;
}

/* Called by HookPump on the thread that set the hooks: hands every recorded event to the procs.
 * With inputFirst, an input message of the program's windows is waiting: the server sends the
 * recorded copy of an event no later than the event itself, so once a round trip on the control
 * connection is done, the copy is there to read, and the procs see it before the window, as on
 * Windows. */
void DeliverHookEvents(int inputFirst)
{
    static const int downs[] = { 0, 0x201, 0x207, 0x204 }, ups[] = { 0, 0x202, 0x208, 0x205 };
    if (!data)
        return;
    if (inputFirst)
        XSync(control, False);
    XRecordProcessReplies(data);
    while (head != tail)
    {
        InputEvent e = queue[head];
        head = (head + 1) % 4096;

        if (e.type == KeyPress || e.type == KeyRelease)
        {
            unsigned vk = virtualKey(e.detail, e.state);
            if (!vk)
                continue;
            int down = e.type == KeyPress;
            setKeyState(vk, down);
            int alt = (keyState[0x12] & 0x80) && !(keyState[0x11] & 0x80);
            KBDLLHOOKSTRUCT k = { vk, e.detail - 8, (down ? 0 : 0x80) | (alt ? 0x20 : 0), e.time, 0 };
            if (keyboardProc)
                keyboardProc(0, (down ? 0x100 : 0x101) + (alt ? 4 : 0), (intptr_t)&k);
            continue;
        }
        MSLLHOOKSTRUCT m = { e.x, e.y, 0, 0, e.time, 0 };
        int message = 0x200;
        if (e.type == ButtonPress && (e.detail == 4 || e.detail == 5))
        {
            message = 0x20A;
            m.mouseData = (unsigned)(e.detail == 4 ? 120 : -120) << 16;
        }
        else if (e.type != MotionNotify)
        {
            if (e.detail > 3)
                continue;
            message = e.type == ButtonPress ? downs[e.detail] : ups[e.detail];
        }
        if (mouseProc)
            mouseProc(0, message, (intptr_t)&m);
    }
}

int GetKeyboardState(unsigned char *state)
{
    memcpy(state, keyState, 256);
    return 1;
}

/* The character that the key types with the given key state, from the X keymap. */
int ToAscii(unsigned vk, unsigned scanCode, const unsigned char *state, unsigned short *chars, unsigned flags)
{
    KeySym sym = XkbKeycodeToKeysym(dpy, scanCode + 8, 0, (state[0x10] & 0x80) ? 1 : 0);
    if ((state[0x14] & 1) && sym >= XK_a && sym <= XK_z)
        sym -= XK_a - XK_A;
    else if ((state[0x14] & 1) && sym >= XK_A && sym <= XK_Z)
        sym += XK_a - XK_A;
    if (sym == XK_BackSpace || sym == XK_Tab || sym == XK_Return || sym == XK_Escape)
        sym &= 0x7F;
    else if (sym < 0x20 || sym > 0xFF || (sym >= 0x7F && sym < 0xA0))
        return 0;
    if ((state[0x11] & 0x80) && ((sym >= XK_a && sym <= XK_z) || (sym >= XK_A && sym <= XK_Z)))
        sym &= 0x1F;
    chars[0] = (unsigned short)sym;
    return 1;
}
