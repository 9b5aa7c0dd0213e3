/* Stand-in for the Windows screen saver preview pane: a small window that starts
 * "mono FloraScreensaver.exe /p <its window id>" and stays open until it is closed.
 * Usage: preview-host [path of FloraScreensaver.exe] */
#include <X11/Xlib.h>
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

int main(int argc, char **argv)
{
	Display *d = XOpenDisplay(NULL);
	if (!d) {
		fprintf(stderr, "preview-host: no display\n");
		return 1;
	}
	Window w = XCreateSimpleWindow(d, DefaultRootWindow(d), 20, 20, 152, 112, 1, BlackPixel(d, 0), WhitePixel(d, 0));
	XStoreName(d, w, "Preview");
	XMapWindow(d, w);
	XSync(d, False);

	char id[32];
	snprintf(id, sizeof id, "%lu", (unsigned long)w);
	if (fork() == 0) {
		execlp("mono", "mono", argc > 1 ? argv[1] : "FloraScreensaver.exe", "/p", id, (char *)NULL);
		_exit(127);
	}
	printf("preview window %s\n", id);
	fflush(stdout);
	for (;;) {
		XEvent e;
		XNextEvent(d, &e);
	}
}
