/*
 * Stand-in for the Windows API (user32, gdi32, kernel32, winmm, shell32) under Mono.
 * KP.exe.config maps the program's own DllImports to this library (libkpwin.so).
 * Screen copies read the X display (DISPLAY) and draw through libgdiplus; memory figures come
 * from /proc/meminfo; sound is a device stand-in that only keeps each MCI alias's state; the
 * window manager and the shell are the host and are answered with "nothing found".
 */
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

/* ---- user32 ---- */

#define SCREEN_DC ((void *)0x5c)	/* the DC of the whole screen */

void *GetDC(void *hwnd) { return SCREEN_DC; }
void *GetWindowDC(void *hwnd) { return SCREEN_DC; }
void *ReleaseDC(void *hwnd, void *hdc) { return (void *)1; }
void *GetForegroundWindow(void) { return NULL; }
void *GetWindow(void *hwnd, unsigned int cmd) { return NULL; }
int IsWindowVisible(void *hwnd) { return 0; }
int IsIconic(void *hwnd) { return 0; }
int BringWindowToTop(void *hwnd) { return 0; }
int SetForegroundWindow(void *hwnd) { return 0; }
int GetDoubleClickTime(void) { return 500; }
int DestroyIcon(void *icon) { return icon != NULL; }

int GetWindowText(void *hwnd, char *text, int max)
{
	if (text && max > 0)
		text[0] = 0;
	return 0;
}

/* ---- gdi32 ---- */

/* Under Mono the HDC of Graphics.GetHdc() is the libgdiplus graphics itself. */
typedef int (*create_bitmap_fn)(int, int, int, int, unsigned char *, void **);
typedef int (*draw_image_fn)(void *, void *, int, int, int, int, int, int, int, int, int, void *, void *, void *);
typedef int (*dispose_image_fn)(void *);
typedef int (*dc_fn)(void *, void *);

int BitBlt(void *hdc_dst, int x_dst, int y_dst, int width, int height,
	void *hdc_src, int x_src, int y_src, int rop)
{
	static Display *display;
	static void *gdiplus;
	if (hdc_src != SCREEN_DC || width <= 0 || height <= 0)
		return 0;
	if (!display && !(display = XOpenDisplay(NULL)))
		return 0;
	if (!gdiplus && !(gdiplus = dlopen("libgdiplus.so.0", RTLD_NOW)))
		return 0;
	create_bitmap_fn create_bitmap = (create_bitmap_fn)dlsym(gdiplus, "GdipCreateBitmapFromScan0");
	draw_image_fn draw_image = (draw_image_fn)dlsym(gdiplus, "GdipDrawImageRectRectI");
	dispose_image_fn dispose_image = (dispose_image_fn)dlsym(gdiplus, "GdipDisposeImage");
	dc_fn get_dc = (dc_fn)dlsym(gdiplus, "GdipGetDC");
	dc_fn release_dc = (dc_fn)dlsym(gdiplus, "GdipReleaseDC");
	if (!create_bitmap || !draw_image || !dispose_image || !get_dc || !release_dc)
		return 0;

	/* Only the part of the rectangle that lies on the root window can be read. */
	Window root = DefaultRootWindow(display);
	XWindowAttributes attr;
	XGetWindowAttributes(display, root, &attr);
	int left = x_src < 0 ? 0 : x_src;
	int top = y_src < 0 ? 0 : y_src;
	int right = x_src + width > attr.width ? attr.width : x_src + width;
	int bottom = y_src + height > attr.height ? attr.height : y_src + height;
	if (right <= left || bottom <= top)
		return 1;
	int w = right - left, h = bottom - top;
	XImage *image = XGetImage(display, root, left, top, w, h, AllPlanes, ZPixmap);
	if (!image)
		return 0;

	/* 32bpp RGB rows for GDI+: bytes B, G, R, X. */
	unsigned char *pixels = malloc((size_t)w * h * 4);
	for (int y = 0; y < h; y++) {
		for (int x = 0; x < w; x++) {
			unsigned long p = XGetPixel(image, x, y);
			unsigned char *q = pixels + ((size_t)y * w + x) * 4;
			q[0] = p & 0xff;
			q[1] = (p >> 8) & 0xff;
			q[2] = (p >> 16) & 0xff;
			q[3] = 0xff;
		}
	}
	XDestroyImage(image);

	void *bitmap = NULL;
	int ok = create_bitmap(w, h, w * 4, 0x00022009 /* 32bppRGB */, pixels, &bitmap) == 0;
	if (ok) {
		/* The graphics is busy while its HDC is out: it is released for the drawing and then
		 * handed out again, as the caller still holds it. */
		void *hdc = NULL;
		release_dc(hdc_dst, hdc_dst);
		ok = draw_image(hdc_dst, bitmap, x_dst + left - x_src, y_dst + top - y_src, w, h,
			0, 0, w, h, 2 /* UnitPixel */, NULL, NULL, NULL) == 0;
		get_dc(hdc_dst, &hdc);
		dispose_image(bitmap);
	}
	free(pixels);
	return ok;
}

/* ---- kernel32 ---- */

typedef struct {
	int dwLength;
	int dwMemoryLoad;
	long long dwTotalPhys;
	long long dwAvailPhys;
	long long dwTotalPageFile;
	long long dwAvailPageFile;
	long long dwTotalVirtual;
	long long dwAvailVirtual;
	long long ullAvailExtendedVirtual;
} MEMORYSTATUSEX;

static long long meminfo_bytes(const char *all, const char *key)
{
	const char *p = strstr(all, key);
	return p ? atoll(p + strlen(key)) * 1024 : 0;
}

int GlobalMemoryStatusEx(MEMORYSTATUSEX *ms)
{
	char all[8192];
	FILE *f = fopen("/proc/meminfo", "r");
	if (!f)
		return 0;
	size_t n = fread(all, 1, sizeof all - 1, f);
	fclose(f);
	all[n] = 0;
	long long total = meminfo_bytes(all, "MemTotal:");
	long long avail = meminfo_bytes(all, "MemAvailable:");
	long long swap_total = meminfo_bytes(all, "SwapTotal:");
	long long swap_free = meminfo_bytes(all, "SwapFree:");
	ms->dwTotalPhys = total;
	ms->dwAvailPhys = avail;
	ms->dwMemoryLoad = total ? (int)((total - avail) * 100 / total) : 0;
	/* Windows counts the page file as RAM plus swap. */
	ms->dwTotalPageFile = total + swap_total;
	ms->dwAvailPageFile = avail + swap_free;
	return 1;
}

/* There are no 8.3 names here. */
int GetShortPathName(const char *path, char *short_path, int len) { return 0; }

/* ---- winmm: MCI without audio ---- */

#define MCI_ERR 263	/* MCIERR_INVALID_DEVICE_NAME */
#define MCI_BAD_COMMAND 261	/* MCIERR_UNRECOGNIZED_COMMAND */

static struct { char alias[128]; char mode[16]; } devices[64];

static int find_alias(const char *alias)
{
	for (int i = 0; i < 64; i++)
		if (devices[i].alias[0] && strcmp(devices[i].alias, alias) == 0)
			return i;
	return -1;
}

static void reply(char *ret, int len, const char *text)
{
	if (ret && len > 0)
		snprintf(ret, len, "%s", text);
}

int mciSendString(const char *command, char *ret, int len, void *hwnd)
{
	char verb[32] = "", alias[128] = "", item[32] = "", file[1024] = "";
	reply(ret, len, "");
	if (strncmp(command, "open \"", 6) == 0) {
		const char *end = strchr(command + 6, '"');
		if (!end || end - command - 6 >= (int)sizeof file
			|| sscanf(end + 1, " alias %127s", alias) != 1)
			return MCI_BAD_COMMAND;
		memcpy(file, command + 6, end - command - 6);
		if (access(file, R_OK) != 0)
			return 275;	/* MCIERR_FILE_NOT_FOUND */
		int i = find_alias(alias);
		for (int j = 0; i < 0 && j < 64; j++)
			if (!devices[j].alias[0])
				i = j;
		if (i < 0)
			return MCI_ERR;
		strcpy(devices[i].alias, alias);
		strcpy(devices[i].mode, "stopped");
		return 0;
	}
	if (sscanf(command, "%31s %127s %31s", verb, alias, item) < 2)
		return MCI_BAD_COMMAND;
	int i = find_alias(alias);
	if (i < 0)
		return MCI_ERR;
	if (strcmp(verb, "play") == 0 || strcmp(verb, "resume") == 0)
		strcpy(devices[i].mode, "playing");
	else if (strcmp(verb, "pause") == 0)
		strcpy(devices[i].mode, "paused");
	else if (strcmp(verb, "stop") == 0)
		strcpy(devices[i].mode, "stopped");
	else if (strcmp(verb, "close") == 0)
		devices[i].alias[0] = 0;
	else if (strcmp(verb, "status") == 0 && strcmp(item, "mode") == 0)
		reply(ret, len, devices[i].mode);
	else if (strcmp(verb, "status") == 0 && (strcmp(item, "position") == 0 || strcmp(item, "length") == 0))
		reply(ret, len, "0");
	else
		return MCI_BAD_COMMAND;
	return 0;
}

/* ---- shell32 ---- */

/* No file icons here: the program shows its own "not found" picture. */
void *SHGetFileInfo(const char *path, unsigned int attributes, void *info, unsigned int size, unsigned int flags)
{
	return NULL;
}
