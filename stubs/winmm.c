/*
 * Stand-in for winmm.dll's PlaySound (the Windows sound API), built as libwinmm.so for Mono on
 * Linux, which has no sound device here. It plays nothing: it prints "PlaySound <name> <mode>" to
 * stderr and returns 1 when the named file exists (a backslash in the name read as "/"), else 0.
 */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

int PlaySound(const char *filename, int handle, int mode)
{
	char path[4096];
	size_t i;

	(void) handle;
	fprintf(stderr, "PlaySound %s %d\n", filename, mode);
	strncpy(path, filename, sizeof(path) - 1);
	path[sizeof(path) - 1] = '\0';
	for (i = 0; path[i] != '\0'; i++)
		if (path[i] == '\\')
			path[i] = '/';
	return access(path, F_OK) == 0 ? 1 : 0;
}
