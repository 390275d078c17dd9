/*
 * Stand-in for SymbolImport.dll (built as libSymbolImport.so), called from ObsaTia's
 * UnManageDLLCaller: it reads the symbols out of an operator-panel project (.PRW) or a file
 * retrieved from a unit (.PRX) and hands back the node, its drivers, PLCs, symbols and group
 * (GLC) symbols, and for a .PRX its tag file. Those formats belong to outside programs and can't
 * be had, so this stand-in reads a plain text form of its own instead: UTF-8, a record a line,
 * its fields separated by tabs in the order of the structs the caller reads (empty lines and
 * lines that begin with '#' are passed over):
 *   node     dateOfFile dateOfS1File dateOfS100File dateOfS10002File sysAreaStartDevice
 *            sysAreaDevice sysDevMachineID
 *   driver   dllName driverInfo extFile portType comNo connectNumber separateLimit extendedChgAscii
 *            (separateLimit 1-255 and extendedChgAscii 1-8, as the Node page takes them)
 *   plc      machineName machineInfo plcID machineID model connectNumber
 *   symbol   name device machineID arrayCount appKind     (a screen symbol: the import takes it as
 *            a bit when appKind is 1, else as a 16-bit signed word, and reads no arrayCount)
 *   group    name device machineID arrayCount appKind     (a logic symbol of any data type, as a
 *            string, appKind 12, of arrayCount bytes; arrayCount 0 for one item; a member is
 *            named group.member)
 *   tagfile  tagFileID file     (.PRX only: the file, its path taken from this file's folder,
 *            is the tag file's image)
 * A line it can't read (an unknown record, fields missing or too many, a number that isn't one,
 * a second node or tag file, a tag file that can't be read) counts as an error; a line it reads
 * but leaves out (a text longer than its field, a symbol of a machine no plc line names, a tag
 * file of a .PRW) counts as skipped. A file that isn't there answers "the file was not found";
 * one without a node line, or a .PRW without a driver line, "files of this kind cannot be read".
 * A .PRX import asked for no symbols hands back none. The form has no screens and the screen
 * editor is not here: no symbol is reported unused and the editor never as running.
 */
#include <stdint.h>
#include <stddef.h>
#include <stdio.h>
#include "winstr.h"
#include "errors.h"

#define FIELD 257 /* the caller's fixed text fields, ending included */

struct node_info {
	int32_t date, dateS1, dateS100, dateS10002;
	wchar16 sysAreaStartDevice[FIELD], sysAreaDevice[FIELD];
	int32_t sysDevMachineID;
};

struct driver_info {
	wchar16 dllName[FIELD];
	wchar16 *driverInfo, *extFile;
	int32_t portType, comNo, connectNumber, separateLimit;
	uint8_t extendedChgAscii;
};

struct plc_info {
	wchar16 machineName[FIELD];
	wchar16 *machineInfo;
	int32_t plcID, machineID, model, connectNumber;
};

struct sym_data {
	wchar16 name[FIELD], device[FIELD];
	int32_t machineID, arrayCount;
	uint16_t appKind;
};

struct tag_file_info {
	int32_t id, length;
	uint8_t *image;
};

/* What one import hands back, held until its Clear call (or the next import of its kind). */
struct import {
	struct node_info *ni;
	struct driver_info *di;
	struct plc_info *pi;
	struct sym_data *ns, *gs;
	struct tag_file_info *tf;
	int16_t diCount, piCount, nsCount, gsCount, errors, skipped;
};

static struct import prw, prx;

static void release(struct import *im)
{
	for (int i = 0; i < im->diCount; i++)
		free(im->di[i].driverInfo), free(im->di[i].extFile);
	for (int i = 0; i < im->piCount; i++)
		free(im->pi[i].machineInfo);
	if (im->tf)
		free(im->tf->image);
	free(im->ni), free(im->di), free(im->pi), free(im->ns), free(im->gs), free(im->tf);
	memset(im, 0, sizeof *im);
}

static int num(const char *s, int32_t *v)
{
	char *end;
	long n = strtol(s, &end, 10);
	*v = (int32_t)n;
	return *s && !*end;
}

/* A text into a fixed field; 0 when it doesn't fit. */
static int text(const char *s, wchar16 *field)
{
	wchar16 t[FIELD + 1];
	if (u8to16(s, t, FIELD + 1) >= FIELD)
		return 0;
	memcpy(field, t, sizeof t - sizeof *t);
	return 1;
}

static wchar16 *wstr(const char *s)
{
	size_t n = strlen(s) + 1;
	wchar16 *d = malloc(n * sizeof *d);
	u8to16(s, d, n);
	return d;
}

/* One more element of an array of count elements of size. */
static void *grow(void **array, int16_t *count, size_t size)
{
	char *a = realloc(*array, (*count + 1) * size);
	*array = a;
	memset(a + *count * size, 0, size);
	return a + (*count)++ * size;
}

static uint8_t *read_all(const char *path, int32_t *length)
{
	struct stat st;
	FILE *f = stat(path, &st) == 0 && S_ISREG(st.st_mode) ? fopen(path, "rb") : NULL;
	uint8_t *data = f ? malloc(st.st_size + 1) : NULL;
	if (f && fread(data, 1, st.st_size, f) != (size_t)st.st_size)
		free(data), data = NULL;
	if (f)
		fclose(f);
	*length = (int32_t)st.st_size;
	return data;
}

static const char *const kinds[] = { "node", "driver", "plc", "symbol", "group", "tagfile" };
static const int fields[] = { 7, 8, 6, 5, 5, 2 };
enum { NODE, DRIVER, PLC, SYMBOL, GROUP, TAGFILE };

/* Reads one line into im: 1 taken, 0 skipped, -1 an error. */
static int take(struct import *im, char *line, const char *dir, int isPrx)
{
	char *f[10];
	int n = 0, k;
	int32_t v[7];
	for (char *p = line; p && n < 10; n++) {
		f[n] = p;
		if ((p = strchr(p, '\t')) != NULL)
			*p++ = 0;
	}
	for (k = 0; k <= TAGFILE && strcasecmp(f[0], kinds[k]) != 0; k++)
		;
	if (k > TAGFILE || n != fields[k] + 1)
		return -1;
	switch (k) {
	case NODE:
		if (im->ni || !num(f[1], &v[0]) || !num(f[2], &v[1]) || !num(f[3], &v[2]) ||
		    !num(f[4], &v[3]) || !num(f[7], &v[4]))
			return -1;
		im->ni = calloc(1, sizeof *im->ni);
		im->ni->date = v[0], im->ni->dateS1 = v[1], im->ni->dateS100 = v[2];
		im->ni->dateS10002 = v[3], im->ni->sysDevMachineID = v[4];
		if (!text(f[5], im->ni->sysAreaStartDevice) || !text(f[6], im->ni->sysAreaDevice)) {
			free(im->ni), im->ni = NULL;
			return 0;
		}
		return 1;
	case DRIVER: {
		for (int i = 0; i < 5; i++)
			if (!num(f[4 + i], &v[i]))
				return -1;
		struct driver_info *d = grow((void **)&im->di, &im->diCount, sizeof *d);
		if (!text(f[1], d->dllName))
			return im->diCount--, 0;
		d->driverInfo = wstr(f[2]), d->extFile = wstr(f[3]);
		d->portType = v[0], d->comNo = v[1], d->connectNumber = v[2];
		d->separateLimit = v[3], d->extendedChgAscii = (uint8_t)v[4];
		return 1;
	}
	case PLC: {
		for (int i = 0; i < 4; i++)
			if (!num(f[3 + i], &v[i]))
				return -1;
		struct plc_info *p = grow((void **)&im->pi, &im->piCount, sizeof *p);
		if (!text(f[1], p->machineName))
			return im->piCount--, 0;
		p->machineInfo = wstr(f[2]);
		p->plcID = v[0], p->machineID = v[1], p->model = v[2], p->connectNumber = v[3];
		return 1;
	}
	case SYMBOL:
	case GROUP: {
		for (int i = 0; i < 3; i++)
			if (!num(f[3 + i], &v[i]))
				return -1;
		struct sym_data *s = k == SYMBOL ? grow((void **)&im->ns, &im->nsCount, sizeof *s)
						 : grow((void **)&im->gs, &im->gsCount, sizeof *s);
		s->machineID = v[0], s->arrayCount = v[1], s->appKind = (uint16_t)v[2];
		if (text(f[1], s->name) && text(f[2], s->device))
			return 1;
		if (k == SYMBOL)
			im->nsCount--;
		else
			im->gsCount--;
		return 0;
	}
	default: {
		if (im->tf || !num(f[1], &v[0]))
			return -1;
		if (!isPrx)
			return 0;
		char *joined = malloc(strlen(dir) + strlen(f[2]) + 2), *path;
		sprintf(joined, "%s/%s", dir, f[2]);
		path = local_path(f[2][0] == '/' ? f[2] : joined);
		int32_t length;
		uint8_t *image = read_all(path, &length);
		free(joined), free(path);
		if (!image)
			return -1;
		im->tf = malloc(sizeof *im->tf);
		im->tf->id = v[0], im->tf->length = length, im->tf->image = image;
		return 1;
	}
	}
}

/* Reads the file at the caller's path into im; 0 or the error code. */
static unsigned int import(struct import *im, const wchar16 *path, int isPrx, int symbolImport)
{
	release(im);
	char *p8 = u16to8(path), *p = local_path(p8), *line = NULL;
	FILE *f = p ? fopen(p, "r") : NULL;
	size_t cap = 0;
	free(p8);
	if (!f) {
		free(p);
		return ERR_NO_FILE;
	}
	char *slash = strrchr(p, '/');
	if (slash)
		*slash = 0;
	for (int first = 1; getline(&line, &cap, f) >= 0; first = 0) {
		char *s = line + (first && strncmp(line, "\xEF\xBB\xBF", 3) == 0 ? 3 : 0);
		s[strcspn(s, "\r\n")] = 0;
		if (*s == 0 || *s == '#')
			continue;
		int r = take(im, s, slash ? p : ".", isPrx);
		if (r < 0)
			im->errors++;
		else if (r == 0)
			im->skipped++;
	}
	free(line);
	free(p);
	fclose(f);
	/* A symbol of a machine that no plc line names is left out. */
	for (int i = 0; i < im->nsCount; i++) {
		int found = im->ns[i].machineID == -1;
		for (int j = 0; j < im->piCount && !found; j++)
			found = im->pi[j].machineID == im->ns[i].machineID;
		if (!found) {
			memmove(&im->ns[i], &im->ns[i + 1], (im->nsCount - i - 1) * sizeof *im->ns);
			im->nsCount--, i--, im->skipped++;
		}
	}
	if (!symbolImport)
		im->nsCount = im->gsCount = 0;
	if (!im->ni || (!isPrx && im->diCount == 0)) {
		release(im);
		return ERR_FILE_FORMAT;
	}
	return 0;
}

unsigned int ImportSymbolFromPRW(const wchar16 *path, void **ni, void **di, int16_t *diCount,
				 void **pi, int16_t *piCount, void **ns, int16_t *nsCount, void **gs,
				 int16_t *gsCount, int16_t *errors, int16_t *unused, int16_t *skipped,
				 int32_t *proPBBooting)
{
	unsigned int ret = import(&prw, path, 0, 1);
	*ni = prw.ni, *di = prw.di, *pi = prw.pi, *ns = prw.ns, *gs = prw.gs;
	*diCount = prw.diCount, *piCount = prw.piCount, *nsCount = prw.nsCount;
	*gsCount = prw.gsCount, *errors = prw.errors, *skipped = prw.skipped;
	*unused = 0;
	*proPBBooting = 0;
	return ret;
}

unsigned int ClearSymbolFromPRW(void)
{
	release(&prw);
	return 0;
}

unsigned int ImportSymbolFromPRX(const wchar16 *path, int maxMachineID, void **ni, void **di,
				 int16_t *diCount, void **pi, int16_t *piCount, void **ns,
				 int16_t *nsCount, void **gs, int16_t *gsCount, int16_t *errors,
				 int16_t *skipped, void **tagFileInfo, int symbolImport, int mode)
{
	(void)maxMachineID, (void)mode;
	unsigned int ret = import(&prx, path, 1, symbolImport);
	*ni = prx.ni, *di = prx.di, *pi = prx.pi, *ns = prx.ns, *gs = prx.gs, *tagFileInfo = prx.tf;
	*diCount = prx.diCount, *piCount = prx.piCount, *nsCount = prx.nsCount;
	*gsCount = prx.gsCount, *errors = prx.errors, *skipped = prx.skipped;
	return ret;
}

unsigned int ClearSymbolFromPRX(void)
{
	release(&prx);
	return 0;
}
