/* Stand-in for the Windows screen saver preview pane: a small window that starts
 * "mono FloraScreensaver.exe /p <its window id>" and stays open until it is closed.
 * Ended by SIGTERM or SIGINT, it ends its /p child, as Windows closes the preview with its parent.
 * Usage: preview-host [path of FloraScreensaver.exe] */
#include <X11/Xlib.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

static pid_t child;

static void end(int sig)
{
	kill(child, SIGTERM);
	_exit(0);
}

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
	child = fork();
	if (child == 0) {
		execlp("mono", "mono", argc > 1 ? argv[1] : "FloraScreensaver.exe", "/p", id, (char *)NULL);
		_exit(127);
	}
	signal(SIGTERM, end);
	signal(SIGINT, end);
	printf("preview window %s\n", id);
	fflush(stdout);
	for (;;) {
		XEvent e;
		XNextEvent(d, &e);
	}
}
