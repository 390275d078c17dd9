/*
 * Stand-in for the Windows kernel32.dll calls the code makes (built as libkernel32.so):
 * the INI-file calls of ObsaTia's INIFileAccesser and TELRINIA's PortSIOControl, really reading
 * and writing the file, the module loading of EditDriver's DriverManager, which has no Windows
 * module to load here, and ROC_ETIP's GetShortPathName. Strings are Ansi declarations, so they
 * arrive as UTF-8.
 */
#include <stdio.h>
#include <ctype.h>
#include "winstr.h"

/* The file as lines (without their ends); *n gets the count. */
static char **read_lines(const char *file, int *n)
{
	char *path = local_path(file);
	FILE *f = path ? fopen(path, "rb") : NULL;
	free(path);
	char **lines = NULL, buf[4096];
	*n = 0;
	while (f && fgets(buf, sizeof buf, f)) {
		buf[strcspn(buf, "\r\n")] = 0;
		lines = realloc(lines, sizeof(char *) * (*n + 1));
		lines[(*n)++] = strdup(buf);
	}
	if (f)
		fclose(f);
	return lines;
}

static void free_lines(char **lines, int n)
{
	for (int i = 0; i < n; i++)
		free(lines[i]);
	free(lines);
}

static char *trim(char *s)
{
	while (isspace((unsigned char)*s))
		s++;
	size_t n = strlen(s);
	while (n && isspace((unsigned char)s[n - 1]))
		s[--n] = 0;
	return s;
}

static int is_header(const char *line)
{
	return line[strspn(line, " \t")] == '[';
}

/* Whether the line opens section app (any case). */
static int is_section(const char *line, const char *app)
{
	char tmp[4096];
	snprintf(tmp, sizeof tmp, "%s", line);
	char *t = trim(tmp);
	if (*t != '[')
		return 0;
	char *e = strchr(t, ']');
	if (!e)
		return 0;
	*e = 0;
	return strcasecmp(trim(t + 1), app) == 0;
}

/* If the line is "key=value" for key (any case), the value's start in line, else NULL. */
static const char *key_value(const char *line, const char *key)
{
	const char *eq = strchr(line, '=');
	if (!eq || line[strspn(line, " \t")] == ';')
		return NULL;
	char tmp[4096];
	snprintf(tmp, sizeof tmp, "%.*s", (int)(eq - line), line);
	return strcasecmp(trim(tmp), key) == 0 ? eq + 1 : NULL;
}

unsigned int GetPrivateProfileStringA(const char *app, const char *key, const char *def,
				      char *ret, unsigned int size, const char *file)
{
	int n, in = 0;
	char **lines = read_lines(file, &n);
	char val[4096];
	const char *found = NULL;
	for (int i = 0; i < n && !found; i++) {
		if (is_header(lines[i]))
			in = app && is_section(lines[i], app);
		else if (in && key)
			found = key_value(lines[i], key);
	}
	snprintf(val, sizeof val, "%s", found ? found : def ? def : "");
	free_lines(lines, n);
	char *v = trim(val);
	size_t len = strlen(v);
	if (found && len >= 2 && (v[0] == '"' || v[0] == '\'') && v[len - 1] == v[0]) {
		v[--len] = 0;
		v++;
		len--;
	}
	if (!ret || size == 0)
		return 0;
	if (len > size - 1)
		len = size - 1;
	memcpy(ret, v, len);
	ret[len] = 0;
	return (unsigned int)len;
}

unsigned int GetPrivateProfileIntA(const char *app, const char *key, int def, const char *file)
{
	char buf[64];
	if (GetPrivateProfileStringA(app, key, "", buf, sizeof buf, file) == 0)
		return (unsigned int)def;
	long v = strtol(buf, NULL, 10);
	return v < 0 ? 0 : (unsigned int)v;
}

/* Sets key=value in section app (value NULL removes the key, key NULL the section). */
int WritePrivateProfileStringA(const char *app, const char *key, const char *value, const char *file)
{
	if (!app || !file)
		return 0;
	int n, sec = -1, end = -1, hit = -1;
	char **lines = read_lines(file, &n);
	for (int i = 0; i < n; i++) {
		int head = is_header(lines[i]);
		if (head && sec >= 0 && end < 0)
			end = i;
		if (head && sec < 0 && is_section(lines[i], app))
			sec = i;
		else if (sec >= 0 && end < 0 && key && hit < 0 && key_value(lines[i], key))
			hit = i;
	}
	if (sec >= 0 && end < 0)
		end = n;
	char *path = local_path(file);
	FILE *f = fopen(path, "wb");
	free(path);
	if (!f) {
		free_lines(lines, n);
		return 0;
	}
	int last = end; /* where a new key goes: after the section's last non-empty line */
	while (sec >= 0 && last - 1 > sec && lines[last - 1][strspn(lines[last - 1], " \t")] == 0)
		last--;
	for (int i = 0; i < n; i++) {
		if (!key && sec >= 0 && i >= sec && i < end)
			continue;
		if (i == hit) {
			if (value)
				fprintf(f, "%s=%s\r\n", key, value);
			continue;
		}
		if (i == last && hit < 0 && key && value)
			fprintf(f, "%s=%s\r\n", key, value);
		fprintf(f, "%s\r\n", lines[i]);
	}
	if (sec >= 0 && last == n && hit < 0 && key && value)
		fprintf(f, "%s=%s\r\n", key, value);
	if (sec < 0 && key && value)
		fprintf(f, "[%s]\r\n%s=%s\r\n", app, key, value);
	free_lines(lines, n);
	return fclose(f) == 0;
}

/* A Windows module (EditDriver keeps EditDriver.w32 resident) cannot be loaded on Linux: handle 0. */
unsigned int LoadLibraryExA(const char *file, unsigned int h, unsigned int flags)
{
	(void)file, (void)h, (void)flags;
	return 0;
}

int FreeLibrary(unsigned int module)
{
	(void)module;
	return 0;
}

/* The 8.3 short form of an existing file's path (ROC_ETIP's CSV import). There are no 8.3 names
 * here, so it is the path as given; 0 when the file does not exist, the size needed when cch is too
 * small. */
unsigned int GetShortPathNameA(const char *lpszLongPath, char *lpszShortPath, unsigned int cch)
{
	char *path = local_path(lpszLongPath);
	struct stat st;
	int exists = path && stat(path, &st) == 0;
	free(path);
	if (!exists)
		return 0;
	size_t n = strlen(lpszLongPath);
	if (n + 1 > cch)
		return (unsigned int)(n + 1);
	memcpy(lpszShortPath, lpszLongPath, n + 1);
	return (unsigned int)n;
}
