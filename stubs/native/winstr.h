/*
 * Shared by the native stand-ins in this folder: the string and path conventions of the Windows
 * DLLs they stand in for. Under Mono a CharSet.Unicode string is UTF-16 (wchar_t is 4 bytes here,
 * so UTF-16 text is handled as uint16_t), an Ansi string is UTF-8, and the callers build paths
 * with '\' as Windows does.
 */
#ifndef WINSTR_H
#define WINSTR_H

#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <dirent.h>
#include <sys/stat.h>

typedef uint16_t wchar16;

static inline size_t u16len(const wchar16 *s)
{
	size_t n = 0;
	if (s)
		while (s[n])
			n++;
	return n;
}

/* UTF-16 to a new UTF-8 string (free it); NULL stays NULL. */
static inline char *u16to8(const wchar16 *s)
{
	if (!s)
		return NULL;
	size_t n = u16len(s), o = 0;
	char *d = malloc(n * 3 + 1);
	for (size_t i = 0; i < n; i++) {
		uint32_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
		if (c < 0x80)
			d[o++] = (char)c;
		else if (c < 0x800) {
			d[o++] = (char)(0xC0 | c >> 6);
			d[o++] = (char)(0x80 | (c & 0x3F));
		} else if (c < 0x10000) {
			d[o++] = (char)(0xE0 | c >> 12);
			d[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
			d[o++] = (char)(0x80 | (c & 0x3F));
		} else {
			d[o++] = (char)(0xF0 | c >> 18);
			d[o++] = (char)(0x80 | ((c >> 12) & 0x3F));
			d[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
			d[o++] = (char)(0x80 | (c & 0x3F));
		}
	}
	d[o] = 0;
	return d;
}

/* UTF-8 into a UTF-16 buffer of cap units, always terminated; returns the units written. */
static inline size_t u8to16(const char *s, wchar16 *d, size_t cap)
{
	size_t o = 0;
	if (!d || cap == 0)
		return 0;
	while (s && *s && o + 1 < cap) {
		uint32_t c = (unsigned char)*s++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		if (more)
			c &= 0x3F >> more;
		while (more-- && (*s & 0xC0) == 0x80)
			c = c << 6 | (*s++ & 0x3F);
		if (c >= 0x10000) {
			if (o + 2 >= cap)
				break;
			c -= 0x10000;
			d[o++] = (wchar16)(0xD800 + (c >> 10));
			d[o++] = (wchar16)(0xDC00 + (c & 0x3FF));
		} else
			d[o++] = (wchar16)c;
	}
	d[o] = 0;
	return o;
}

/* A caller's path ('\' separators, any letter case, as MONO_IOMAP=all lets the managed side
 * use) as a new local path (free it): each part that does not exist as spelt is looked up
 * without regard to case. */
static inline char *local_path(const char *p)
{
	if (!p)
		return NULL;
	size_t n = strlen(p);
	char *d = malloc(n + 2);
	for (size_t i = 0; i <= n; i++)
		d[i] = p[i] == '\\' ? '/' : p[i];
	struct stat st;
	if (stat(d, &st) == 0)
		return d;
	for (char *s = d[0] == '/' ? d + 1 : d; *s;) {
		char *e = strchr(s, '/');
		char save = e ? *e : 0;
		if (e)
			*e = 0;
		if (stat(d, &st) != 0) {
			DIR *dp;
			if (s == d)
				dp = opendir(".");
			else if (s == d + 1)
				dp = opendir("/");
			else {
				s[-1] = 0;
				dp = opendir(d);
				s[-1] = '/';
			}
			struct dirent *de;
			while (dp && (de = readdir(dp)) != NULL)
				if (strcasecmp(de->d_name, s) == 0 && strlen(de->d_name) == strlen(s)) {
					memcpy(s, de->d_name, strlen(s));
					break;
				}
			if (dp)
				closedir(dp);
		}
		if (!e)
			break;
		*e = save;
		s = e + 1;
	}
	return d;
}

#endif
