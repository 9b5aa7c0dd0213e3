/* Stand-in for the Windows user32 functions that the preview calls (SetParent, SetWindowLong,
 * GetWindowLong, GetClientRect), written over Xlib. Mono loads it for "user32.dll" through the
 * dllmap in FloraScreensaver.exe.config. On Windows it is not used. */
#include <X11/Xlib.h>
#include <stdint.h>

typedef struct { int32_t left, top, right, bottom; } RECT;

static Display *display(void)
{
	static Display *d;
	if (!d)
		d = XOpenDisplay(NULL);
	return d;
}

/* A Mono form's handle is an X window inside its top-level window: the child of the root. */
static Window toplevel(Window w)
{
	Window root, parent, *children;
	unsigned int n;
	while (XQueryTree(display(), w, &root, &parent, &children, &n)) {
		if (children)
			XFree(children);
		if (parent == root)
			break;
		w = parent;
	}
	return w;
}

intptr_t SetParent(intptr_t child, intptr_t parent)
{
	XReparentWindow(display(), toplevel((Window)child), (Window)parent, 0, 0);
	XFlush(display());
	return 0;
}

/* Window styles are only kept and given back, one value per window and index. */
static struct { intptr_t hwnd; int index; int32_t value; } styles[64];
static int nstyles;

int32_t GetWindowLong(intptr_t hwnd, int index)
{
	for (int i = 0; i < nstyles; i++)
		if (styles[i].hwnd == hwnd && styles[i].index == index)
			return styles[i].value;
	return 0;
}

int32_t SetWindowLong(intptr_t hwnd, int index, intptr_t value)
{
	int32_t old = GetWindowLong(hwnd, index);
	int i = 0;
	while (i < nstyles && !(styles[i].hwnd == hwnd && styles[i].index == index))
		i++;
	if (i == 64)
		return 0;
	if (i == nstyles)
		nstyles++;
	styles[i].hwnd = hwnd;
	styles[i].index = index;
	styles[i].value = (int32_t)value;
	return old;
}

int GetClientRect(intptr_t hwnd, RECT *rect)
{
	Window root;
	int x, y;
	unsigned int width, height, border, depth;
	if (!XGetGeometry(display(), (Window)hwnd, &root, &x, &y, &width, &height, &border, &depth))
		return 0;
	rect->left = rect->top = 0;
	rect->right = (int32_t)width;
	rect->bottom = (int32_t)height;
	return 1;
}
