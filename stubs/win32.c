/* Stand-in for the user32.dll and gdi32.dll functions that VideoSkins calls, for Mono on X11.
   Under Mono a control's Handle is the X11 id of its client window, whose parent is the
   control's outer window. Built and loaded by stubs/run through stubs/mono.config. */
#include <stdint.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/Xregion.h>
#include <X11/extensions/shape.h>

int GdipCreateFromXDrawable_linux(Drawable drawable, Display *display, void **graphics);
int GdipDeleteGraphics(void *graphics);

typedef struct { int32_t left, top, right, bottom; } RECT;

static Display *display;

static Display *Dpy(void)
{
	if (!display)
		display = XOpenDisplay(NULL);
	return display;
}

static Window Outer(Window w)
{
	Window root, parent, *children;
	unsigned int n;
	XQueryTree(Dpy(), w, &root, &parent, &children, &n);
	if (children)
		XFree(children);
	return parent;
}

/* RGNDATA: a 32-byte header (dwSize, iType, nCount, nRgnSize, rcBound), then nCount RECTs. */
Region ExtCreateRegion(int xform, int size, const uint8_t *data)
{
	Region region = XCreateRegion();
	int32_t count;
	memcpy(&count, data + 8, 4);
	for (int i = 0; i < count && 32 + 16 * (i + 1) <= size; i++)
	{
		RECT r;
		memcpy(&r, data + 32 + 16 * i, 16);
		XRectangle x = { r.left, r.top, r.right - r.left, r.bottom - r.top };
		XUnionRectWithRegion(&x, region, region);
	}
	return region;
}

/* Returns NULLREGION (1), SIMPLEREGION (2) or COMPLEXREGION (3). */
int GetRgnBox(Region region, RECT *rect)
{
	XRectangle box;
	XClipBox(region, &box);
	rect->left = box.x;
	rect->top = box.y;
	rect->right = box.x + box.width;
	rect->bottom = box.y + box.height;
	return region->numRects == 0 ? 1 : region->numRects == 1 ? 2 : 3;
}

int SetWindowRgn(Window w, Region region, int redraw)
{
	XShapeCombineRegion(Dpy(), w, ShapeBounding, 0, 0, region, ShapeSet);
	XShapeCombineRegion(Dpy(), Outer(w), ShapeBounding, 0, 0, region, ShapeSet);
	XFlush(Dpy());
	return 1;
}

#define SWP_NOSIZE 0x1
#define SWP_SHOWWINDOW 0x40

int SetWindowPos(Window w, Window after, int x, int y, int cx, int cy, unsigned flags)
{
	Window outer = Outer(w);
	if (flags & SWP_NOSIZE)
		XMoveWindow(Dpy(), outer, x, y);
	else
		XMoveResizeWindow(Dpy(), outer, x, y, cx, cy);
	if (flags & SWP_SHOWWINDOW)
	{
		XMapWindow(Dpy(), w);
		XMapRaised(Dpy(), outer);
	}
	XFlush(Dpy());
	return 1;
}

int GetWindowRect(Window w, RECT *rect)
{
	XWindowAttributes a;
	Window child;
	XGetWindowAttributes(Dpy(), w, &a);
	XTranslateCoordinates(Dpy(), w, a.root, 0, 0, &rect->left, &rect->top, &child);
	rect->right = rect->left + a.width;
	rect->bottom = rect->top + a.height;
	return 1;
}

void *GetWindowDC(Window w)
{
	void *graphics = NULL;
	GdipCreateFromXDrawable_linux(w, Dpy(), &graphics);
	return graphics;
}

int ReleaseDC(Window w, void *dc)
{
	GdipDeleteGraphics(dc);
	XSync(Dpy(), False);
	return 1;
}

/* Clearing with exposures makes Mono paint the window again. */
int InvalidateRect(Window w, const RECT *rect, int erase)
{
	XClearArea(Dpy(), w, 0, 0, 0, 0, True);
	XFlush(Dpy());
	return 1;
}

int UpdateWindow(Window w)
{
	XSync(Dpy(), False);
	return 1;
}

int RedrawWindow(Window w, const RECT *update, Region region, unsigned flags)
{
	return InvalidateRect(w, update, 1);
}

int ReleaseCapture(void)
{
	XUngrabPointer(Dpy(), CurrentTime);
	XFlush(Dpy());
	return 1;
}

/* No window manager runs to take the drag (WM_NCLBUTTONDOWN, HT_CAPTION). */
long SendMessage(Window w, int msg, long wparam, long lparam)
{
	return 0;
}
