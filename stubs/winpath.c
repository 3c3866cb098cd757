/*
 * Stand-in for Windows path rules in native code under Mono (LD_PRELOAD, see README).
 * MONO_IOMAP=all lets managed file calls take the program's "\" paths; libgdiplus opens image
 * files itself with fopen, so this fopen turns "\" into "/" the same way before opening.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

FILE *fopen(const char *path, const char *mode)
{
	static FILE *(*real_fopen)(const char *, const char *);
	if (!real_fopen)
		real_fopen = (FILE *(*)(const char *, const char *))dlsym(RTLD_NEXT, "fopen");
	if (!path || !strchr(path, '\\'))
		return real_fopen(path, mode);
	char *unix_path = strdup(path);
	for (char *p = unix_path; *p; p++)
		if (*p == '\\')
			*p = '/';
	FILE *f = real_fopen(unix_path, mode);
	free(unix_path);
	return f;
}
