/*
 * Stand-in for ProEasy.dll (built as libProEasy.so), the maker's PLC runtime library called
 * from ProEasyDotNet, CalcControl, NPJDb, EasyCalcDialog, ObsaTia (DradeVia and CALLEVO through
 * ObsaTia's LibWrap). Only the functions the code calls, doing their work here:
 *  - the extension-file and tag caches: in-process, each entry an image of a 32-byte header
 *    (ul_FileSize counting the header) and the data, CRC-32/AUTOSAR as CalculateCRC32;
 *  - the driver catalogue, read from Protocol/DB/PlcInfo.xml (written by UpdatePlcInfo)
 *    beside this library, and the runtime's own ">PS" and ">AGP" device sets;
 *  - the device-address calls: a device is a device-type prefix and a decimal address, over
 *    the per-driver type lists in ProEasyDevices.txt beside this library (no station or member
 *    parts: no driver list declares any), and the tag paths of a connect point with tag data
 *    or of a model whose tag database the driver keeps in its own file;
 *  - the server runtime: the project it loads is remembered in a state file in the temporary
 *    folder, and the project questions are answered from that project file (an SQLite file, read
 *    through the system's libsqlite3); with nothing loaded it is "not running";
 *  - the devices of the loaded project's machines ("[machine]device" on a node, or a symbol of
 *    the node's sheets; a PC or GP/AGP node's inner device is the machine "#INTERNAL" on the
 *    runtime's own device set): a device memory kept in the process, which the writes and reads share;
 *    backup data, which only a display unit on the network holds, there is none of;
 *  - what needs devices on a network, other programs or the maker's plug-ins answers that there
 *    is none here: node search finds no node, monitors cannot be started, no system variable
 *    is defined;
 *  - the action attachments: the kinds listed in ProEasyActions.txt beside this library (the
 *    plug-ins are not here: a kind's parameter sheet confirms what it is handed);
 *  - the licence calls always answer "not registered".
 * Strings are UTF-16 (CharSet.Unicode) unless the declaration is Ansi (UTF-8 under Mono).
 */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <time.h>
#include <dlfcn.h>
#include <limits.h>
#include <unistd.h>
#include <dirent.h>
#include <signal.h>
#include <errno.h>
#include <ifaddrs.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <pthread.h>
#include <sys/stat.h>
#include <regex.h>
#include "winstr.h"
#include "errors.h"

typedef int BOOL;

/* ------------------------------------------------------------------ where things are */

/* The folder this library was loaded from: the program's folder. */
static const char *install_dir(void)
{
	static char dir[PATH_MAX];
	if (!dir[0]) {
		Dl_info info;
		char real[PATH_MAX];
		if (dladdr((void *)install_dir, &info) && info.dli_fname && realpath(info.dli_fname, real)) {
			char *slash = strrchr(real, '/');
			if (slash)
				*slash = 0;
			snprintf(dir, sizeof dir, "%s", real);
		} else
			snprintf(dir, sizeof dir, ".");
	}
	return dir;
}

/* The runtime's state folder (the loaded project, the Studios' open files). */
static const char *state_dir(void)
{
	static char dir[PATH_MAX];
	if (!dir[0]) {
		const char *tmp = getenv("TMPDIR");
		snprintf(dir, sizeof dir, "%s/ProEasy-%u", tmp && *tmp ? tmp : "/tmp", (unsigned)getuid());
		mkdir(dir, 0700);
	}
	return dir;
}

static void copy16(wchar16 *d, const wchar16 *s, size_t cap)
{
	size_t i = 0;
	for (; s && s[i] && i + 1 < cap; i++)
		d[i] = s[i];
	d[i] = 0;
}

/* ------------------------------------------------------------------ session */

unsigned int InitProEasy(void) { return 0; }
int EndProEasy(void) { return 0; }
unsigned int PSTDLLRunAttach(uint16_t *option) { (void)option; return 0; }

void *CreateProServerHandle(void) { return malloc(1); }

unsigned int DeleteProServerHandle(void *h)
{
	if (!h)
		return 1;
	free(h);
	return 0;
}

/* This machine's IPv4 address (host order), the first that is up and not loopback; 0 if none. */
unsigned int EasyGetMyIPAddress(void)
{
	struct ifaddrs *list, *a;
	unsigned int ip = 0;
	if (getifaddrs(&list) != 0)
		return 0;
	for (a = list; a && !ip; a = a->ifa_next)
		if (a->ifa_addr && a->ifa_addr->sa_family == AF_INET) {
			unsigned int v = ntohl(((struct sockaddr_in *)a->ifa_addr)->sin_addr.s_addr);
			if ((v >> 24) != 127)
				ip = v;
		}
	freeifaddrs(list);
	return ip;
}

/* ------------------------------------------------------------------ CRC and the caches */

unsigned int CalculateCRC32(const uint8_t *data, unsigned int len)
{
	uint32_t crc = 0xFFFFFFFFu;
	for (unsigned int i = 0; i < len; i++) {
		crc ^= data[i];
		for (int b = 0; b < 8; b++)
			crc = crc & 1 ? (crc >> 1) ^ 0xC8DF352Fu : crc >> 1;
	}
	return crc ^ 0xFFFFFFFFu;
}

typedef struct {
	uint32_t ul_SystemID, ul_HeadCRCcode, ul_DataCRCcode, ul_FileSize, aul_Reserve[4];
} CfgHeader;

typedef struct Entry { struct Entry *next; int kind, id; uint8_t by; uint8_t *image; } Entry;
enum { EXT_FILE, TAG_FILE };
static Entry *entries;
static int last_id[2];

/* The caches and the lazily read files may be used from several threads. */
static pthread_mutex_t lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
#define LOCKED(type, expr) do { pthread_mutex_lock(&lock); type r_ = (expr); pthread_mutex_unlock(&lock); return r_; } while (0)

static int regist(int kind, uint8_t by, const uint8_t *data, unsigned int len)
{
	Entry *e = malloc(sizeof *e);
	/* room for the header and at least a pointer more, which ExtFileImage reads with it */
	e->image = calloc(1, sizeof(CfgHeader) + len + sizeof(void *));
	CfgHeader *h = (CfgHeader *)e->image;
	memcpy(e->image + sizeof(CfgHeader), data, len);
	e->kind = kind;
	e->by = by;
	e->id = ++last_id[kind];
	h->ul_SystemID = (uint32_t)e->id;
	h->ul_DataCRCcode = CalculateCRC32(data, len);
	h->ul_FileSize = (uint32_t)(sizeof(CfgHeader) + len);
	h->ul_HeadCRCcode = CalculateCRC32(e->image, sizeof(CfgHeader));
	e->next = entries;
	entries = e;
	return e->id;
}

static Entry **find_entry(int kind, uint8_t by, int id)
{
	Entry **p;
	for (p = &entries; *p; p = &(*p)->next)
		if ((*p)->kind == kind && (*p)->by == by && (*p)->id == id)
			return p;
	return NULL;
}

static int remove_entry(int kind, uint8_t by, int id)
{
	Entry **p = find_entry(kind, by, id);
	if (!p)
		return 1;
	Entry *e = *p;
	*p = e->next;
	free(e->image);
	free(e);
	return 0;
}

static int remove_all(int kind, uint8_t by)
{
	Entry **p = &entries;
	while (*p)
		if ((*p)->kind == kind && (*p)->by == by)
			remove_entry(kind, by, (*p)->id);
		else
			p = &(*p)->next;
	return 0;
}

static int get_image(int kind, uint8_t by, int id, void **image)
{
	Entry **p = find_entry(kind, by, id);
	*image = p ? (*p)->image : NULL;
	return p ? 0 : 1;
}

/* Base64 text to bytes; -1 if it is not Base64. */
static long base64_decode(const char *s, uint8_t *out)
{
	static const char digits[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
	long n = 0;
	int bits = 0, pad = 0;
	uint32_t acc = 0;
	for (; *s; s++) {
		if (isspace((unsigned char)*s))
			continue;
		if (*s == '=') {
			pad++;
			continue;
		}
		const char *d = strchr(digits, *s);
		if (!d || pad)
			return -1;
		acc = acc << 6 | (uint32_t)(d - digits);
		if ((bits += 6) >= 8)
			out[n++] = (uint8_t)(acc >> (bits -= 8));
	}
	return pad > 2 ? -1 : n;
}

/* The extension file arrives as the Base64 text the project keeps it in (ConnectDriver.ExtFile). */
int RegistConnectDriverExtFileW(uint8_t by, const wchar16 *text)
{
	char *s = u16to8(text);
	uint8_t *data = malloc(s ? strlen(s) + 1 : 1);
	long len = s ? base64_decode(s, data) : -1;
	pthread_mutex_lock(&lock);
	int id = len >= 0 ? regist(EXT_FILE, by, data, (unsigned int)len) : 0;
	pthread_mutex_unlock(&lock);
	free(s);
	free(data);
	return id;
}

int RemoveConnectDriverExtFile(uint8_t by, int id) { LOCKED(int, remove_entry(EXT_FILE, by, id)); }
int RemoveAllConnectDriverExtFile(uint8_t by) { LOCKED(int, remove_all(EXT_FILE, by)); }
int IsExistConnectDriverExtFile(uint8_t by, int id) { LOCKED(int, find_entry(EXT_FILE, by, id) != NULL); }
int GetConnectDriverExtFileImage(uint8_t by, int id, void **image) { LOCKED(int, get_image(EXT_FILE, by, id, image)); }

int TAG_RegistTagFile(uint8_t by, const uint8_t *data, unsigned int len) { LOCKED(int, regist(TAG_FILE, by, data, len)); }
int TAG_RemoveTagFile(uint8_t by, int id) { LOCKED(int, remove_entry(TAG_FILE, by, id)); }
int TAG_RemoveAllTagFile(uint8_t by) { LOCKED(int, remove_all(TAG_FILE, by)); }
int TAG_IsExistTagFile(uint8_t by, int id) { LOCKED(int, find_entry(TAG_FILE, by, id) != NULL); }
int TAG_GetTagFileImage(uint8_t by, int id, void **image) { LOCKED(int, get_image(TAG_FILE, by, id, image)); }

/* ------------------------------------------------------------------ driver catalogue */

typedef struct {
	char maker[257], name[257], dll[257];
	uint16_t stringMode, sio, tcp, udp, gmu;
	int soft;
} Driver;

static Driver *drivers;
static int driver_count;

static void xml_text(const char *s, const char *end, char *out, size_t cap)
{
	static const struct { const char *ent; char c; } ents[] = {
		{ "&amp;", '&' }, { "&lt;", '<' }, { "&gt;", '>' }, { "&quot;", '"' }, { "&apos;", '\'' }
	};
	size_t o = 0;
	while (s < end && o + 1 < cap) {
		size_t i;
		for (i = 0; i < 5; i++)
			if (strncmp(s, ents[i].ent, strlen(ents[i].ent)) == 0)
				break;
		if (i < 5) {
			out[o++] = ents[i].c;
			s += strlen(ents[i].ent);
		} else
			out[o++] = *s++;
	}
	out[o] = 0;
}

/* Attribute name of the tag that starts at tag (up to its '>'), or "". */
static void xml_attr(const char *tag, const char *name, char *out, size_t cap)
{
	const char *end = strchr(tag, '>'), *p = tag;
	size_t n = strlen(name);
	out[0] = 0;
	while ((p = strstr(p, name)) && end && p < end) {
		const char *q = p + n;
		while (*q == ' ')
			q++;
		if (isspace((unsigned char)p[-1]) && *q == '=') {
			q++;
			while (*q == ' ')
				q++;
			char quote = *q++;
			const char *close = strchr(q, quote);
			if (close)
				xml_text(q, close, out, cap);
			return;
		}
		p += n;
	}
}

/* A soft PLC keeps its variable files with the node as EXT blocks: its driver declares their header
 * (EDIT_EXT_HEADER_SIZE, PRIVATO's EXTFile), as the driver stand-in takes it (DriverStub). */
static int soft_plc(const char *dll)
{
	char path[PATH_MAX];
	struct stat st;
	snprintf(path, sizeof path, "%s/Protocol/%s/%sGUI.dll", install_dir(), dll, dll);
	FILE *f = stat(path, &st) == 0 ? fopen(path, "rb") : NULL;
	if (!f)
		return 0;
	char *a = malloc((size_t)st.st_size + 1);
	size_t n = fread(a, 1, (size_t)st.st_size, f);
	fclose(f);
	int found = memmem(a, n, "EDIT_EXT_HEADER_SIZE", 21) != NULL;
	free(a);
	return found;
}

/* (Re)reads Protocol/DB/PlcInfo.xml when it changed. */
static void read_catalogue(void)
{
	static time_t loaded_mtime = -1;
	char path[PATH_MAX];
	struct stat st;
	snprintf(path, sizeof path, "%s/Protocol/DB/PlcInfo.xml", install_dir());
	if (stat(path, &st) != 0) {
		driver_count = 0;
		loaded_mtime = -1;
		return;
	}
	if (st.st_mtime == loaded_mtime)
		return;
	FILE *f = fopen(path, "rb");
	if (!f)
		return;
	char *xml = malloc((size_t)st.st_size + 1);
	xml[fread(xml, 1, (size_t)st.st_size, f)] = 0;
	fclose(f);
	loaded_mtime = st.st_mtime;
	free(drivers);
	drivers = NULL;
	driver_count = 0;
	char maker[257] = "", value[257];
	for (char *p = strchr(xml, '<'); p; p = strchr(p + 1, '<')) {
		if (strncmp(p, "<Maker", 6) == 0 && isspace((unsigned char)p[6]))
			xml_attr(p, "name", maker, sizeof maker);
		else if (strncmp(p, "<Driver", 7) == 0 && isspace((unsigned char)p[7])) {
			drivers = realloc(drivers, sizeof(Driver) * (driver_count + 1));
			Driver *d = &drivers[driver_count++];
			memset(d, 0, sizeof *d);
			snprintf(d->maker, sizeof d->maker, "%s", maker);
			xml_attr(p, "name", d->name, sizeof d->name);
			xml_attr(p, "dllName", d->dll, sizeof d->dll);
			d->soft = soft_plc(d->dll);
		} else if (strncmp(p, "<Property", 9) == 0 && driver_count) {
			char *start = strchr(p, '>'), *end = start ? strstr(start, "</Property>") : NULL;
			Driver *d = &drivers[driver_count - 1];
			char pname[64];
			xml_attr(p, "name", pname, sizeof pname);
			if (!end || start[-1] == '/')
				continue;
			xml_text(start + 1, end, value, sizeof value);
			uint16_t v = (uint16_t)strtoul(value, NULL, 0);
			if (!strcmp(pname, "StringMode"))
				d->stringMode = v;
			else if (!strcmp(pname, "PortSIO"))
				d->sio = v;
			else if (!strcmp(pname, "PortTCP"))
				d->tcp = v;
			else if (!strcmp(pname, "PortUDP"))
				d->udp = v;
			else if (!strcmp(pname, "PortGMU"))
				d->gmu = v;
		}
	}
	free(xml);
}

static void load_catalogue(void)
{
	pthread_mutex_lock(&lock);
	read_catalogue();
	pthread_mutex_unlock(&lock);
}

/* Handles: the runtime's own device sets, then catalogue entry i as DRIVER_BASE + i. */
#define HANDLE_PS 1u
#define HANDLE_AGP 2u
#define DRIVER_BASE 0x100u

/* Two DLL names are the same driver, in any case, with or without ".dll". */
static int same_dll(const char *a, const char *b)
{
	size_t na = strlen(a), nb = strlen(b);
	if (na > 4 && !strcasecmp(a + na - 4, ".dll"))
		na -= 4;
	if (nb > 4 && !strcasecmp(b + nb - 4, ".dll"))
		nb -= 4;
	return na == nb && !strncasecmp(a, b, na);
}

unsigned int DllNameToPLCHandleExW(const wchar16 *dll)
{
	char *name = u16to8(dll);
	unsigned int h = 0;
	if (name && !strcmp(name, ">PS"))
		h = HANDLE_PS;
	else if (name && !strcmp(name, ">AGP"))
		h = HANDLE_AGP;
	else if (name && *name) {
		load_catalogue();
		for (int i = 0; i < driver_count && !h; i++)
			if (same_dll(drivers[i].dll, name))
				h = DRIVER_BASE + (unsigned int)i;
	}
	free(name);
	return h;
}

/* The driver name a handle stands for, NULL if none. */
static const char *handle_driver(unsigned int h)
{
	if (h == HANDLE_PS)
		return ">PS";
	if (h == HANDLE_AGP)
		return ">AGP";
	load_catalogue();
	return h >= DRIVER_BASE && h - DRIVER_BASE < (unsigned int)driver_count ? drivers[h - DRIVER_BASE].dll : NULL;
}

typedef struct {
	uint32_t m_hPLCTblforAGP;
	wchar16 *m_wsMakerName, *m_wsDriverName, *m_wsDllName;
	uint16_t m_wStringMode, m_wPortSIO, m_wPortTCP, m_wPortUDP, m_wPortGMU, m_wPortUSB;
	uint8_t m_bIsSoftPLC, m_bUseUSBSIO422, m_bCanExpand, m_bReserve;
	uint16_t m_wPortSIO_EX, m_wPortTCP_EX, m_wPortUDP_EX, m_wPortGMU_EX, m_wPortUSB_EX;
} PLCInfoW;

/* Into the caller's 257-character buffer when it gave one (ObsaTia does), else a new one. */
static void put_name(wchar16 **field, const char *s)
{
	if (!*field)
		*field = malloc(257 * sizeof(wchar16));
	u8to16(s, *field, 257);
}

unsigned int GetPS4_PLCCountW(void)
{
	load_catalogue();
	return (unsigned int)driver_count;
}

unsigned int GetAGP_PLCCountW(void) { return GetPS4_PLCCountW(); }

unsigned int GetPS4_PLCInfoW(unsigned int index, PLCInfoW *info)
{
	load_catalogue();
	if (index >= (unsigned int)driver_count)
		return ERR_NO_DRIVER;
	Driver *d = &drivers[index];
	info->m_hPLCTblforAGP = DRIVER_BASE + index;
	put_name(&info->m_wsMakerName, d->maker);
	put_name(&info->m_wsDriverName, d->name);
	put_name(&info->m_wsDllName, d->dll);
	info->m_wStringMode = d->stringMode;
	info->m_wPortSIO = d->sio;
	info->m_wPortTCP = d->tcp;
	info->m_wPortUDP = d->udp;
	info->m_wPortGMU = d->gmu;
	info->m_bIsSoftPLC = (uint8_t)d->soft;
	return 0;
}

unsigned int GetAGP_PLCInfoW(unsigned int index, PLCInfoW *info) { return GetPS4_PLCInfoW(index, info); }

void GetAGPEditorDriverDirW(wchar16 *dir)
{
	char path[PATH_MAX];
	snprintf(path, sizeof path, "%s/Protocol", install_dir());
	u8to16(path, dir, 8192);
}

/* The catalogue carries no M-to-M or soft-PLC flag: the M-to-M (memory-link) driver is the one
 * ObsaTia names (APSTDef.AGP_MTOM), a soft PLC one whose driver keeps EXT blocks (soft_plc). */
BOOL IsAGPMtoM(unsigned int h)
{
	const char *d = handle_driver(h);
	return d && same_dll(d, "TELRINIA");
}
BOOL IsSoftPLCDriver(unsigned int h)
{
	load_catalogue();
	return h >= DRIVER_BASE && h - DRIVER_BASE < (unsigned int)driver_count && drivers[h - DRIVER_BASE].soft;
}

/* ------------------------------------------------------------------ device addresses */

typedef struct {
	int32_t m_iExtFileID;
	uint16_t m_wModel;
	uint8_t m_bCalledByXXX, m_bDummy;
	int32_t m_iTagFileID;
} PDrvConPoint;

typedef struct { char driver[64]; int code, bit; wchar16 prefix[16]; } DevType;
static DevType *types;
static int type_count = -1;

static void load_types(void)
{
	char path[PATH_MAX], line[256], drv[64], kind[8], prefix[64];
	unsigned int code;
	int count = 0;
	pthread_mutex_lock(&lock);
	if (type_count >= 0) {
		pthread_mutex_unlock(&lock);
		return;
	}
	snprintf(path, sizeof path, "%s/ProEasyDevices.txt", install_dir());
	FILE *f = fopen(path, "r");
	/* An empty prefix is a bare address number. */
	while (f && fgets(line, sizeof line, f))
		if (line[0] != '#' && (prefix[0] = 0, sscanf(line, "%63[^\t]\t%x\t%7[a-z]\t%63[^\t\r\n]", drv, &code, kind, prefix)) >= 3) {
			types = realloc(types, sizeof(DevType) * (count + 1));
			DevType *t = &types[count++];
			snprintf(t->driver, sizeof t->driver, "%s", drv);
			t->code = (int)code;
			t->bit = !strcmp(kind, "bit");
			u8to16(prefix, t->prefix, 16);
		}
	if (f)
		fclose(f);
	type_count = count;
	pthread_mutex_unlock(&lock);
}

/* A device of a driver: its type (index into types), address and address digits as written. */
typedef struct { int type; unsigned long addr; int width; } Dev;

static int is_bit(int type) { return types[type].bit; }

static int prefix_len(int type) { return (int)u16len(types[type].prefix); }

/* Parses dev for the driver of handle h: the longest type prefix (same case first, then any
 * case) followed by 1 to 9 decimal digits. 0 if it is no device of that driver. */
static int parse_dev(unsigned int h, const wchar16 *dev, Dev *out)
{
	const char *drv = handle_driver(h);
	if (!drv || !dev)
		return 0;
	load_types();
	for (int anycase = 0; anycase < 2; anycase++) {
		int best = -1;
		for (int t = 0; t < type_count; t++) {
			if (!same_dll(types[t].driver, drv))
				continue;
			int n = prefix_len(t), i;
			for (i = 0; i < n && dev[i]; i++)
				if (dev[i] != types[t].prefix[i] &&
				    (!anycase || dev[i] >= 128 || types[t].prefix[i] >= 128 ||
				     tolower(dev[i]) != tolower(types[t].prefix[i])))
					break;
			if (i < n || (best >= 0 && prefix_len(best) >= n))
				continue;
			size_t d = 0;
			while (dev[n + d] >= '0' && dev[n + d] <= '9')
				d++;
			if (d >= 1 && d <= 9 && dev[n + d] == 0)
				best = t;
		}
		if (best >= 0) {
			const wchar16 *digits = dev + prefix_len(best);
			out->type = best;
			out->addr = 0;
			out->width = (int)u16len(digits);
			for (const wchar16 *p = digits; *p; p++)
				out->addr = out->addr * 10 + (unsigned long)(*p - '0');
			return 1;
		}
	}
	return 0;
}

/* Whether the cache entry holds data. */
static int holds_data(int kind, uint8_t by, int id)
{
	Entry **e = id ? find_entry(kind, by, id) : NULL;
	return e && ((CfgHeader *)(*e)->image)->ul_FileSize > sizeof(CfgHeader);
}

/* Whether the driver's own file of its models' tag databases, Protocol/<X>/<X>.ext, which the
 * driver stand-in keeps (DriverStub ArchiveExtFile: block count and length, then a block a model,
 * its model at 0 and its data length at 68 of a 72-byte header), holds data for model. */
static int driver_holds_data(unsigned int h, uint16_t model)
{
	const char *drv = handle_driver(h);
	char path[PATH_MAX];
	struct stat st;
	int found = 0;
	if (!drv || *drv == '>')
		return 0;
	snprintf(path, sizeof path, "%s/Protocol/%s/%s.ext", install_dir(), drv, drv);
	FILE *f = stat(path, &st) == 0 ? fopen(path, "rb") : NULL;
	if (!f)
		return 0;
	uint8_t *a = malloc((size_t)st.st_size + 1);
	size_t n = fread(a, 1, (size_t)st.st_size, f);
	fclose(f);
	for (size_t pos = 8; !found && pos + 72 <= n;) {
		uint32_t len;
		memcpy(&len, a + pos + 68, 4);
		found = (a[pos] | a[pos + 1] << 8) == model && len > 0;
		pos += 72 + (size_t)len;
	}
	free(a);
	return found;
}

/* A tag of the connect point's tag data: its extension file or its node's tag file holds data
 * (a tag driver's tag database), or else the driver's own file does for its model, and dev is a
 * tag path in the grammar the driver stand-in takes (DriverStub TagPath). */
static int is_tag(unsigned int h, PDrvConPoint *cp, const wchar16 *dev)
{
	static regex_t re;
	static int compiled;
	pthread_mutex_lock(&lock);
	int data = cp && (holds_data(EXT_FILE, cp->m_bCalledByXXX, cp->m_iExtFileID) ||
			  holds_data(TAG_FILE, cp->m_bCalledByXXX, cp->m_iTagFileID));
	if (!compiled)
		compiled = regcomp(&re, "^[A-Za-z_][A-Za-z0-9_:]*(\\[[0-9]+(,[0-9]+){0,2}\\])?"
				   "(\\.([A-Za-z_][A-Za-z0-9_]*(\\[[0-9]+(,[0-9]+){0,2}\\])?|[0-9]+))*$",
				   REG_EXTENDED | REG_NOSUB) ? -1 : 1;
	pthread_mutex_unlock(&lock);
	data = data || (cp && driver_holds_data(h, cp->m_wModel));
	char *s = data && compiled == 1 ? u16to8(dev) : NULL;
	int ok = s && u16len(dev) < 257 && regexec(&re, s, 0, NULL, 0) == 0;
	free(s);
	return ok;
}

/* Writes the device: a prefix ending in a digit keeps the address digits' width. */
static unsigned int format_dev(const Dev *d, wchar16 *out, size_t cap)
{
	char num[32];
	if (d->addr > 999999999ul)
		return ERR_BAD_DEVICE;
	const wchar16 *p = types[d->type].prefix;
	size_t n = u16len(p);
	int keep = n && p[n - 1] >= '0' && p[n - 1] <= '9';
	snprintf(num, sizeof num, "%0*lu", keep ? d->width : 1, d->addr);
	if (n + strlen(num) + 1 > cap)
		return ERR_BAD_DEVICE;
	copy16(out, p, cap);
	u8to16(num, out + n, cap - n);
	return 0;
}

/* Addresses taken by count items of data type appKind (EasyCalcDialog's DataTypeNumber) from a
 * device. */
static unsigned long item_bits(uint16_t appKind)
{
	switch (appKind) {
	case 1: return 1;                      /* BIT */
	case 6: case 7: case 8: case 9: case 10: return 32; /* DWORD, FLOAT */
	case 11: return 64;                    /* DOUBLE */
	case 12: return 8;                     /* STRING: the count is in bytes */
	default: return 16;                    /* WORD and the rest */
	}
}

static unsigned long addresses(int type, uint16_t appKind, unsigned long count)
{
	unsigned long per = is_bit(type) ? 1 : 16;
	return (count * item_bits(appKind) + per - 1) / per;
}

BOOL IsDeviceStringExW(unsigned int h, PDrvConPoint *cp, uint16_t appKind, const wchar16 *dev)
{
	Dev d;
	(void)appKind;
	return parse_dev(h, dev, &d) || is_tag(h, cp, dev);
}

/* A tag is written as it is. */
BOOL FairDeviceStringExW(unsigned int h, PDrvConPoint *cp, uint16_t appKind, const wchar16 *dev, wchar16 *out)
{
	Dev d;
	(void)appKind;
	if (!parse_dev(h, dev, &d))
		return is_tag(h, cp, dev) && (copy16(out, dev, 257), 1);
	return format_dev(&d, out, 257) == 0;
}

unsigned int PS4_SplitDevAddrW(unsigned int h, PDrvConPoint *cp, uint16_t appKind, const wchar16 *dev,
			       wchar16 *name, wchar16 *addr, wchar16 *mchno, wchar16 *member)
{
	Dev d;
	wchar16 fair[257];
	(void)cp, (void)appKind;
	if (!parse_dev(h, dev, &d) || format_dev(&d, fair, 257) != 0)
		return ERR_BAD_DEVICE;
	copy16(name, types[d.type].prefix, 257);
	copy16(addr, fair + prefix_len(d.type), 257);
	mchno[0] = member[0] = 0;
	return 0;
}

unsigned int PS4_MergeDevAddrW(unsigned int h, PDrvConPoint *cp, uint16_t appKind, wchar16 *out,
			       const wchar16 *name, const wchar16 *addr, const wchar16 *mchno, const wchar16 *member)
{
	wchar16 dev[257];
	Dev d;
	(void)cp, (void)appKind;
	if (u16len(mchno) || u16len(member) || u16len(name) + u16len(addr) + 1 > 257)
		return ERR_BAD_DEVICE;
	copy16(dev, name, 257);
	copy16(dev + u16len(dev), addr, 257 - u16len(dev));
	if (!parse_dev(h, dev, &d) || (size_t)prefix_len(d.type) != u16len(name))
		return ERR_BAD_DEVICE;
	return format_dev(&d, out, 257);
}

unsigned int GetDeviceTypesW(unsigned int h, PDrvConPoint *cp, uint16_t appKind, wchar16 *out)
{
	const char *drv = handle_driver(h);
	size_t o = 0;
	(void)cp, (void)appKind;
	if (!drv)
		return ERR_NO_DRIVER;
	load_types();
	for (int t = 0; t < type_count; t++)
		if (same_dll(types[t].driver, drv) && o + (size_t)prefix_len(t) + 2 < 769) {
			if (o)
				out[o++] = '\t';
			copy16(out + o, types[t].prefix, 769 - o);
			o += (size_t)prefix_len(t);
		}
	out[o] = 0;
	return 0;
}

/* No type in the lists has members. */
unsigned int GetStructMemberNamesW(unsigned int h, const wchar16 *type, wchar16 *out, uint16_t dataType)
{
	(void)type, (void)dataType;
	if (!handle_driver(h))
		return ERR_NO_DRIVER;
	out[0] = 0;
	return 0;
}

/* No driver list declares station (machine) numbers. */
BOOL PS4_IsMachineMode(unsigned int h, PDrvConPoint *cp, int *min, int *max)
{
	(void)h, (void)cp;
	*min = *max = 0;
	return 0;
}

BOOL IsDeviceBetween(unsigned int h, PDrvConPoint *cp, uint16_t appKind, const wchar16 *start,
		     const wchar16 *end, const wchar16 *check)
{
	Dev s, e, c;
	(void)cp, (void)appKind;
	return parse_dev(h, start, &s) && parse_dev(h, end, &e) && parse_dev(h, check, &c) &&
	       s.type == e.type && s.type == c.type && s.addr <= c.addr && c.addr <= e.addr;
}

/* Items of appKind from start to end, both included: rounded down and up. */
unsigned int GetDeviceGapExW(unsigned int h, PDrvConPoint *cp, uint16_t appKind, const wchar16 *start,
			     const wchar16 *end, uint16_t *down, uint16_t *up)
{
	Dev s, e;
	(void)cp;
	*down = *up = 0;
	if (!parse_dev(h, start, &s) || !parse_dev(h, end, &e) || s.type != e.type || e.addr < s.addr)
		return ERR_BAD_DEVICE;
	unsigned long bits = (e.addr - s.addr + 1) * (is_bit(s.type) ? 1 : 16), per = item_bits(appKind);
	if ((bits + per - 1) / per > 0xFFFF)
		return ERR_COUNT;
	*down = (uint16_t)(bits / per);
	*up = (uint16_t)((bits + per - 1) / per);
	return 0;
}

static unsigned int step_dev(unsigned int h, uint16_t appKind, const wchar16 *start, wchar16 *out,
			     unsigned int count, int last)
{
	Dev d;
	if (!parse_dev(h, start, &d))
		return ERR_BAD_DEVICE;
	unsigned long n = addresses(d.type, appKind, count);
	if (last && n == 0)
		return ERR_COUNT;
	d.addr += n - (last ? 1 : 0);
	return format_dev(&d, out, 257);
}

unsigned int GetEndDeviceStringExW(unsigned int h, PDrvConPoint *cp, uint16_t appKind, const wchar16 *start,
				   wchar16 *out, unsigned int count)
{
	(void)cp;
	return step_dev(h, appKind, start, out, count, 1);
}

unsigned int GetNextDeviceStringExW(unsigned int h, PDrvConPoint *cp, uint16_t appKind, const wchar16 *start,
				    wchar16 *out, unsigned int count)
{
	(void)cp;
	return step_dev(h, appKind, start, out, count, 0);
}

/* From dev over a count of items (or up to an end device): the device after them, and each
 * address they take, tab separated. */
unsigned int GetNextDeviceListExW(unsigned int h, PDrvConPoint *cp, uint16_t appKind, const wchar16 *dev,
				  const wchar16 *endOrCount, wchar16 *next, wchar16 *list)
{
	Dev d, e;
	unsigned long n;
	(void)cp;
	list[0] = 0;
	if (!parse_dev(h, dev, &d))
		return ERR_BAD_DEVICE;
	if (parse_dev(h, endOrCount, &e)) {
		if (e.type != d.type || e.addr < d.addr)
			return ERR_BAD_DEVICE;
		n = e.addr - d.addr + 1;
	} else {
		char *s = u16to8(endOrCount), *stop;
		unsigned long count = s ? strtoul(s, &stop, 10) : 0;
		int ok = s && *s && !*stop;
		free(s);
		if (!ok)
			return ERR_COUNT;
		n = addresses(d.type, appKind, count);
	}
	size_t o = 0;
	Dev a = d;
	for (unsigned long i = 0; i < n && o + 40 < 17024; i++, a.addr++) {
		if (o)
			list[o++] = '\t';
		if (format_dev(&a, list + o, 17024 - o) != 0)
			return ERR_BAD_DEVICE;
		o += u16len(list + o);
	}
	d.addr += n;
	return format_dev(&d, next, 266);
}

/* The internal model of a device: its read size (0x0100 one point for a bit device, 0x0300 one
 * word for a word device, see ObsaTia's TdaAT_ReadSize) and its type code; a tag has no type code
 * and is read as words. */
unsigned int GetATHeaderW(unsigned int h, PDrvConPoint *cp, const wchar16 *dev, uint16_t *model, BOOL checkPair)
{
	Dev d;
	(void)checkPair;
	if (!parse_dev(h, dev, &d)) {
		if (!is_tag(h, cp, dev))
			return ERR_BAD_DEVICE;
		*model = 0x0300;
		return 0;
	}
	*model = (uint16_t)((is_bit(d.type) ? 0x0100 : 0x0300) | (types[d.type].code & 0xFF));
	return 0;
}

/* A sort key: the type's place in the driver's list, then the address. */
unsigned int StringToATAdrsHEXW(unsigned int h, PDrvConPoint *cp, uint16_t appKind, const wchar16 *dev, wchar16 *out)
{
	Dev d;
	char hex[32];
	(void)cp, (void)appKind;
	if (!parse_dev(h, dev, &d))
		return ERR_BAD_DEVICE;
	snprintf(hex, sizeof hex, "%04X%08lX", (unsigned int)d.type, d.addr);
	u8to16(hex, out, 257);
	return 0;
}

/* ------------------------------------------------------------------ names and constants */

/* A name: not empty, not starting with a digit, without spaces, control characters or the
 * characters ObsaTia's StringOperator.ProhibitionChar forbids in names. */
BOOL IsName(const wchar16 *name)
{
	static const wchar16 bad[] = { '+', '-', '*', '/', '%', '&', '^', '|', '<', '>', '\\', ':', '@',
				       '.', ',', '"', '\'', '[', ']', '?', '=', 0x7F, 0xFF, 0xFFFE, 0xFFFF, 0 };
	if (!name || !name[0] || (name[0] >= '0' && name[0] <= '9'))
		return 0;
	for (const wchar16 *p = name; *p; p++) {
		if (*p <= ' ' || *p == 0x3000)
			return 0;
		for (const wchar16 *b = bad; *b; b++)
			if (*p == *b)
				return 0;
	}
	return 1;
}

BOOL IsCommentChar(wchar16 c)
{
	return c >= ' ' && c != 0x7F;
}

static int parse_const(const char *s, short type)
{
	char *end;
	switch (type) {
	case 1: return !strcmp(s, "0") || !strcmp(s, "1");
	case 2: case 3: case 6: case 7: {
		long long v = strtoll(s, &end, 10);
		long long lo = type == 2 ? -32768 : type == 6 ? -2147483648LL : 0;
		long long hi = type == 2 ? 32767 : type == 3 ? 65535 : type == 6 ? 2147483647LL : 4294967295LL;
		return *s && !*end && v >= lo && v <= hi && strlen(s) <= 11;
	}
	case 4: case 8: case 5: case 9: {
		size_t n = strlen(s), max = type == 4 || type == 5 ? 4 : 8;
		int hex = type == 4 || type == 8;
		if (n == 0 || n > max)
			return 0;
		for (size_t i = 0; i < n; i++)
			if (hex ? !isxdigit((unsigned char)s[i]) : !isdigit((unsigned char)s[i]))
				return 0;
		return 1;
	}
	case 10: case 11:
		strtod(s, &end);
		return *s && !*end;
	default:
		return 0;
	}
}

/* Checks a constant for a data type: for a string its length in bytes, otherwise the comma
 * separated values, each in the type's range. */
unsigned int EasyCheckStrToBinDataW(const wchar16 *text, short type, short maxCount, short *count)
{
	char *s = u16to8(text);
	unsigned int ret = 0;
	*count = 0;
	if (!s)
		return ERR_CONST_FORMAT;
	if (type == 12)
		*count = (short)(strlen(s) > 32767 ? 32767 : strlen(s));
	else {
		char *save, *item = strtok_r(s, ",", &save);
		if (!item)
			ret = ERR_CONST_FORMAT;
		for (; item && !ret; item = strtok_r(NULL, ",", &save)) {
			while (isspace((unsigned char)*item))
				item++;
			char *e = item + strlen(item);
			while (e > item && isspace((unsigned char)e[-1]))
				*--e = 0;
			if (!parse_const(item, type))
				ret = ERR_CONST_FORMAT;
			else if (*count < 32767)
				(*count)++;
		}
	}
	if (!ret && *count > maxCount)
		ret = ERR_COUNT;
	free(s);
	return ret;
}

unsigned int Time_tToStingW(int t, const wchar16 *fmt, wchar16 *out)
{
	char *f = u16to8(fmt), buf[256];
	time_t tt = t;
	struct tm tm;
	size_t n = localtime_r(&tt, &tm) ? strftime(buf, sizeof buf, f && *f ? f : "%Y/%m/%d %H:%M", &tm) : 0;
	free(f);
	if (n == 0)
		return 1;
	u8to16(buf, out, 256);
	return 0;
}

BOOL EasyLoadErrorMessageExW(int code, wchar16 *out)
{
	char buf[128];
	for (size_t i = 0; i < sizeof error_texts / sizeof error_texts[0]; i++)
		if (error_texts[i].code == (unsigned int)code) {
			u8to16(error_texts[i].text, out, 2048);
			return 1;
		}
	snprintf(buf, sizeof buf, "Error code 0x%08X.", (unsigned int)code);
	u8to16(buf, out, 2048);
	return 0;
}

/* ------------------------------------------------------------------ system variables, attachments */

unsigned int GetCountOfSystemVariable(const wchar16 *sheet, int *count)
{
	(void)sheet;
	*count = 0;
	return 0;
}

unsigned int GetSystemVariableInformation(const wchar16 *sheet, int max, void **info, int *got)
{
	(void)sheet, (void)max;
	*info = NULL;
	*got = 0;
	return 0;
}

unsigned int ClearSystemVariableInformation(void *info) { (void)info; return 0; }

BOOL IsSystemSymbolName(const wchar16 *sheet, const wchar16 *name, short *appKind, short *count)
{
	(void)sheet, (void)name;
	*appKind = *count = 0;
	return 0;
}

/* The action kinds of ProEasyActions.txt beside this library, in its order. */
typedef struct { wchar16 object[257]; wchar16 title[257]; int32_t legacy; uint32_t flags; } AttachmentInfoW;
static AttachmentInfoW *attachments;
static int attachment_count = -1;

static void load_attachments(void)
{
	char path[PATH_MAX], line[1024], name[257], title[257];
	int legacy;
	unsigned int flags;
	int count = 0;
	pthread_mutex_lock(&lock);
	if (attachment_count >= 0) {
		pthread_mutex_unlock(&lock);
		return;
	}
	snprintf(path, sizeof path, "%s/ProEasyActions.txt", install_dir());
	FILE *f = fopen(path, "r");
	while (f && fgets(line, sizeof line, f))
		if (line[0] != '#' && sscanf(line, "%256[^\t]\t%d\t%x\t%256[^\t\r\n]", name, &legacy, &flags, title) == 4) {
			attachments = realloc(attachments, sizeof(AttachmentInfoW) * (count + 1));
			AttachmentInfoW *a = &attachments[count++];
			u8to16(name, a->object, 257);
			u8to16(title, a->title, 257);
			a->legacy = legacy;
			a->flags = flags;
		}
	if (f)
		fclose(f);
	attachment_count = count;
	pthread_mutex_unlock(&lock);
}

static int find_attachment(const wchar16 *object)
{
	load_attachments();
	for (int i = 0; object && i < attachment_count; i++)
		if (u16len(object) == u16len(attachments[i].object) &&
		    memcmp(object, attachments[i].object, u16len(object) * sizeof(wchar16)) == 0)
			return i;
	return -1;
}

unsigned int GetAttachmentCountW(void)
{
	load_attachments();
	return (unsigned int)attachment_count;
}

unsigned int GetAttachmentInfoW(unsigned int index, AttachmentInfoW *info)
{
	load_attachments();
	if (index >= (unsigned int)attachment_count)
		return ERR_NO_ATTACHMENT;
	*info = attachments[index];
	return 0;
}

/* The kind's own parameter sheet is not here: the name and parameter handed in are confirmed
 * unchanged (0, as the sheet's OK). The caller sizes outName to the action-name column's length
 * and a terminator, which the name handed in fits. */
unsigned int ActionParameterSheetW(const wchar16 *object, const wchar16 *inName, wchar16 *outName,
				   const wchar16 *inParam, wchar16 **outParam, uint16_t *appKind)
{
	(void)appKind;
	*outParam = NULL;
	if (find_attachment(object) < 0)
		return ERR_NO_ATTACHMENT;
	copy16(outName, inName, u16len(inName) + 1);
	*outParam = calloc(u16len(inParam) + 1, sizeof(wchar16));
	copy16(*outParam, inParam, u16len(inParam) + 1);
	return 0;
}

void FreeActionParameterWorkW(void *param) { free(param); }

/* The title written for an action: its parameter (the caller's buffer holds 1024 characters). */
unsigned int GetWriteTitleW(const wchar16 *object, const wchar16 *param, wchar16 *title)
{
	if (find_attachment(object) < 0)
		return ERR_NO_ATTACHMENT;
	copy16(title, param, 1025);
	return 0;
}

/* ------------------------------------------------------------------ other programs, devices, licence */

int EasyForkDevMonW(const wchar16 *param) { (void)param; return (int)ERR_NO_PROGRAM; }
int EasyForkSymMonW(const wchar16 *param) { (void)param; return (int)ERR_NO_PROGRAM; }
int EasyForkStsMon(void) { return (int)ERR_NO_PROGRAM; }
int EasyForkLogViewer(void) { return (int)ERR_NO_PROGRAM; }
int EasyForkDevAcsLog(void) { return (int)ERR_NO_PROGRAM; }

unsigned int EasyFindNode3(unsigned int *count, unsigned int *ips, uint16_t *ports)
{
	(void)ips, (void)ports;
	*count = 0;
	return 0;
}

unsigned int EasyFindNode3M(void *server, unsigned int *count, unsigned int *ips, uint16_t *ports)
{
	(void)server;
	return EasyFindNode3(count, ips, ports);
}

unsigned int EasyGetNodePropertyEXW(unsigned int ip, uint16_t local, void *prop)
{
	(void)ip, (void)local, (void)prop;
	return ERR_NO_DEVICE;
}

unsigned int EasyGetNodePropertyEXWM(void *server, unsigned int ip, uint16_t local, void *prop)
{
	(void)server;
	return EasyGetNodePropertyEXW(ip, local, prop);
}

/* No key, setting or date passes: not registered. */
int GetRegInfoW(const wchar16 *mode, wchar16 *guid, wchar16 *serial, wchar16 *key)
{
	(void)mode;
	if (guid)
		guid[0] = 0;
	if (serial)
		serial[0] = 0;
	if (key)
		key[0] = 0;
	return 0;
}

int CheckSerialW(const wchar16 *serial) { (void)serial; return 0; }
int CheckKeyCodeW(const wchar16 *mode, const wchar16 *key) { (void)mode, (void)key; return 0; }

/* ------------------------------------------------------------------ Studios and their open files */

static void studio_file(pid_t pid, char *path, size_t cap)
{
	snprintf(path, cap, "%s/studio-%d", state_dir(), (int)pid);
}

/* Whether another running Studio holds the project file path (NULL: none asked); the files of
 * Studios no longer running are dropped on the way. */
static int held_elsewhere(const char *path)
{
	char file[PATH_MAX], held[PATH_MAX];
	int found = 0, pid;
	struct dirent *de;
	DIR *dp = opendir(state_dir());
	while (dp && (de = readdir(dp)) != NULL) {
		if (sscanf(de->d_name, "studio-%d", &pid) != 1 || pid == (int)getpid())
			continue;
		studio_file(pid, file, sizeof file);
		if (kill(pid, 0) != 0 && errno == ESRCH) {
			unlink(file);
			continue;
		}
		FILE *f = path ? fopen(file, "r") : NULL;
		if (f && fgets(held, sizeof held, f) && !strcmp(held, path))
			found = 1;
		if (f)
			fclose(f);
	}
	if (dp)
		closedir(dp);
	return found;
}

/* This Studio now holds the project file path ("" for none). */
unsigned int EasyChangeStudioNPX(const wchar16 *path)
{
	char file[PATH_MAX], *p = u16to8(path), *local = local_path(p);
	studio_file(getpid(), file, sizeof file);
	if (local && *local) {
		FILE *f = fopen(file, "w");
		if (f) {
			fputs(local, f);
			fclose(f);
		}
	} else
		unlink(file);
	held_elsewhere(NULL);
	free(p);
	free(local);
	return 0;
}

/* 0 when another running Studio holds the project file path. */
unsigned int EasyFindStudioForOpenedNPX(const wchar16 *path, unsigned int setForeground)
{
	char *p = u16to8(path), *local = local_path(p);
	unsigned int ret = local && held_elsewhere(local) ? 0 : 1;
	(void)setForeground;
	free(p);
	free(local);
	return ret;
}

/* ------------------------------------------------------------------ the server runtime */

/* libsqlite3, opened at run time: the few calls used. */
typedef struct sqlite3 sqlite3;
typedef struct sqlite3_stmt sqlite3_stmt;
static struct {
	int (*open_v2)(const char *, sqlite3 **, int, const char *);
	int (*close)(sqlite3 *);
	int (*prepare_v2)(sqlite3 *, const char *, int, sqlite3_stmt **, const char **);
	int (*bind_text)(sqlite3_stmt *, int, const char *, int, void (*)(void *));
	int (*bind_int)(sqlite3_stmt *, int, int);
	int (*step)(sqlite3_stmt *);
	long long (*column_int64)(sqlite3_stmt *, int);
	const unsigned char *(*column_text)(sqlite3_stmt *, int);
	int (*finalize)(sqlite3_stmt *);
} sql;
#define SQLITE_ROW 100
#define SQLITE_OPEN_READONLY 1

static int sql_ready(void)
{
	static void *lib;
	if (!lib && (lib = dlopen("libsqlite3.so.0", RTLD_NOW)) != NULL) {
		sql.open_v2 = dlsym(lib, "sqlite3_open_v2");
		sql.close = dlsym(lib, "sqlite3_close");
		sql.prepare_v2 = dlsym(lib, "sqlite3_prepare_v2");
		sql.bind_text = dlsym(lib, "sqlite3_bind_text");
		sql.bind_int = dlsym(lib, "sqlite3_bind_int");
		sql.step = dlsym(lib, "sqlite3_step");
		sql.column_int64 = dlsym(lib, "sqlite3_column_int64");
		sql.column_text = dlsym(lib, "sqlite3_column_text");
		sql.finalize = dlsym(lib, "sqlite3_finalize");
	}
	return lib && sql.finalize;
}

static sqlite3 *open_project(const char *path)
{
	sqlite3 *db = NULL;
	if (!sql_ready() || sql.open_v2(path, &db, SQLITE_OPEN_READONLY, NULL) != 0) {
		if (db)
			sql.close(db);
		return NULL;
	}
	return db;
}

/* Prepares sql with an optional text parameter and the int ones after it (binding a parameter
 * the statement does not have is refused by SQLite and changes nothing). */
static sqlite3_stmt *query(sqlite3 *db, const char *text, const char *p1, int n1, int n2)
{
	sqlite3_stmt *st = NULL;
	if (sql.prepare_v2(db, text, -1, &st, NULL) != 0)
		return NULL;
	int i = 1;
	if (p1)
		sql.bind_text(st, i++, p1, -1, (void (*)(void *))-1);
	sql.bind_int(st, i++, n1);
	sql.bind_int(st, i, n2);
	return st;
}

static long long query_int(sqlite3 *db, const char *text)
{
	sqlite3_stmt *st = query(db, text, NULL, 0, 0);
	long long v = st && sql.step(st) == SQLITE_ROW ? sql.column_int64(st, 0) : -1;
	if (st)
		sql.finalize(st);
	return v;
}

static void server_file(char *path, size_t cap)
{
	snprintf(path, cap, "%s/server", state_dir());
}

/* The project the runtime has loaded (free it), NULL when it is not running. */
static char *loaded_project(void)
{
	char file[PATH_MAX], path[PATH_MAX];
	server_file(file, sizeof file);
	FILE *f = fopen(file, "r");
	if (!f)
		return NULL;
	char *ret = fgets(path, sizeof path, f) ? strdup(path) : NULL;
	fclose(f);
	return ret;
}

/* Loads the project into the runtime ("" unloads it). */
int EasyLoadNetworkProjectWithErrorMessageW(const wchar16 *path)
{
	char file[PATH_MAX], real[PATH_MAX], *p = u16to8(path), *local = local_path(p);
	int ret = 0;
	server_file(file, sizeof file);
	if (!local || !*local)
		unlink(file);
	else if (!realpath(local, real))
		ret = (int)ERR_NO_FILE;
	else {
		sqlite3 *db = open_project(real);
		if (!db || query_int(db, "SELECT COUNT(*) FROM NodeProperty") < 0)
			ret = (int)ERR_NO_PROJECT;
		else {
			FILE *f = fopen(file, "w");
			if (f) {
				fputs(real, f);
				fclose(f);
			}
		}
		if (db)
			sql.close(db);
	}
	free(p);
	free(local);
	return ret;
}

typedef struct { int32_t m_RunMode; } NPX_ServerInfo;

int NPX_GetProServerInfo(NPX_ServerInfo *info)
{
	char *path = loaded_project();
	info->m_RunMode = path ? 1 : 0; /* 1: running as an application */
	free(path);
	return 0;
}

static long long build_number(sqlite3 *db)
{
	long long b = query_int(db, "SELECT NPJBuildNumber FROM NpjLog ORDER BY ID DESC LIMIT 1");
	return b < 0 ? 0 : b;
}

unsigned int GetProServerLoadedNPJPathW(wchar16 *out, unsigned int *build)
{
	char *path = loaded_project();
	sqlite3 *db = path ? open_project(path) : NULL;
	out[0] = 0;
	*build = 0;
	if (!db) {
		free(path);
		return ERR_NOT_RUNNING;
	}
	u8to16(path, out, 2048);
	*build = (unsigned int)build_number(db);
	sql.close(db);
	free(path);
	return 0;
}

/* The NPX_ structures are Ansi (EasyCalcDialog declares them without a CharSet): UTF-8 text. */
typedef struct {
	char m_sNPXFilePath[522], m_sTitle[512];
	uint8_t m_bMajor, m_bMinor, m_bProvisional;
	uint32_t m_tCompileTime, m_dwNPJBuildNumber, m_dwNodeCount, m_dwGlobalConstCount;
} NPX_NPXInformation;

typedef struct {
	uint32_t m_dwIPAdr;
	uint16_t m_wLocalNumber;
	uint8_t m_bNodeTypeEx;
	char m_staNodeName[66];
	int32_t m_iMachineCount;
} NPX_NodeInformation;

typedef struct { char m_staMachineName[66], m_staProtoclDriverDLLName[66]; } NPX_MachineInformation;

static sqlite3 *open_loaded(char **path)
{
	*path = loaded_project();
	return *path ? open_project(*path) : NULL;
}

static void text_col(sqlite3_stmt *st, int col, char *out, size_t cap)
{
	const unsigned char *t = sql.column_text(st, col);
	snprintf(out, cap, "%s", t ? (const char *)t : "");
}

int NPX_GetNPXInfo(NPX_NPXInformation *info)
{
	char *path;
	sqlite3 *db = open_loaded(&path);
	struct stat stt;
	if (!db) {
		free(path);
		return (int)ERR_NOT_RUNNING;
	}
	memset(info, 0, sizeof *info);
	snprintf(info->m_sNPXFilePath, sizeof info->m_sNPXFilePath, "%s", path);
	sqlite3_stmt *st = query(db, "SELECT Title, Major, Minor, Provisional FROM VersionInfo", NULL, 0, 0);
	if (st && sql.step(st) == SQLITE_ROW) {
		text_col(st, 0, info->m_sTitle, sizeof info->m_sTitle);
		info->m_bMajor = (uint8_t)sql.column_int64(st, 1);
		info->m_bMinor = (uint8_t)sql.column_int64(st, 2);
		info->m_bProvisional = (uint8_t)sql.column_int64(st, 3);
	}
	if (st)
		sql.finalize(st);
	info->m_tCompileTime = stat(path, &stt) == 0 ? (uint32_t)stt.st_mtime : 0;
	info->m_dwNPJBuildNumber = (uint32_t)build_number(db);
	info->m_dwNodeCount = (uint32_t)query_int(db, "SELECT COUNT(*) FROM NodeProperty");
	info->m_dwGlobalConstCount = (uint32_t)query_int(db, "SELECT COUNT(*) FROM GlobalDefinition");
	sql.close(db);
	free(path);
	return 0;
}

int NPX_GetNodeInfoFromIndex(unsigned int start, int max, NPX_NodeInformation *nodes, int *got)
{
	char *path;
	sqlite3 *db = open_loaded(&path);
	*got = 0;
	if (!db) {
		free(path);
		return (int)ERR_NOT_RUNNING;
	}
	sqlite3_stmt *st = query(db, "SELECT IPAdr, LocalNumber, NodeTypeEx, My, "
				 "(SELECT COUNT(*) FROM ConnectPLC c WHERE c.NodeID = n.NodeID) + IFNULL(n.NodeType IN (0, 1), 0) "
				 "FROM NodeProperty n ORDER BY ID LIMIT ? OFFSET ?", NULL, max, (int)start);
	while (st && *got < max && sql.step(st) == SQLITE_ROW) {
		NPX_NodeInformation *n = &nodes[(*got)++];
		memset(n, 0, sizeof *n);
		n->m_dwIPAdr = (uint32_t)sql.column_int64(st, 0);
		n->m_wLocalNumber = (uint16_t)sql.column_int64(st, 1);
		n->m_bNodeTypeEx = (uint8_t)sql.column_int64(st, 2);
		text_col(st, 3, n->m_staNodeName, sizeof n->m_staNodeName);
		n->m_iMachineCount = (int32_t)sql.column_int64(st, 4);
	}
	if (st)
		sql.finalize(st);
	sql.close(db);
	free(path);
	return 0;
}

/* A node's machines: a PC or GP/AGP node's inner device first, as the machine "#INTERNAL"
 * (ObsaTia's APSTDef.RESERVE_MACHINE_NAME_INTERNAL) on the runtime's own device set (USER of ">PS",
 * LS of ">AGP", as ObsaTia's UnManageDLLCaller.GetDLLName gives them), then its PLCs. */
static const char machine_sql[] =
	"SELECT '#INTERNAL', CASE NodeType WHEN 0 THEN '>PS' ELSE '>AGP' END, 0, NULL, 0 FROM NodeProperty "
	"WHERE My = ?1 AND NodeType IN (0, 1) UNION ALL "
	"SELECT c.MachineName, d.ProtoclDriverDLLName, c.MODEL, d.ExtFile, c.ID FROM ConnectPLC c "
	"JOIN NodeProperty n ON n.NodeID = c.NodeID "
	"LEFT JOIN ConnectDriver d ON d.NodeID = c.NodeID AND d.ConnectNumber = c.ConnectNumber "
	"WHERE n.My = ?1 ORDER BY 5 LIMIT ?2 OFFSET ?3";

static int node_exists(sqlite3 *db, const char *node)
{
	sqlite3_stmt *st = query(db, "SELECT COUNT(*) FROM NodeProperty WHERE My = ?", node, 0, 0);
	int n = st && sql.step(st) == SQLITE_ROW ? (int)sql.column_int64(st, 0) : 0;
	if (st)
		sql.finalize(st);
	return n > 0;
}

int NPX_GetMachineInfoFromIndex(const char *node, unsigned int start, int max, NPX_MachineInformation *machines, int *got)
{
	char *path;
	sqlite3 *db = open_loaded(&path);
	int ret = 0;
	*got = 0;
	if (!db) {
		free(path);
		return (int)ERR_NOT_RUNNING;
	}
	if (!node_exists(db, node ? node : ""))
		ret = (int)ERR_NO_NODE;
	sqlite3_stmt *st = ret ? NULL : query(db, machine_sql, node, max, (int)start);
	while (st && *got < max && sql.step(st) == SQLITE_ROW) {
		NPX_MachineInformation *m = &machines[(*got)++];
		memset(m, 0, sizeof *m);
		text_col(st, 0, m->m_staMachineName, sizeof m->m_staMachineName);
		text_col(st, 1, m->m_staProtoclDriverDLLName, sizeof m->m_staProtoclDriverDLLName);
	}
	if (st)
		sql.finalize(st);
	sql.close(db);
	free(path);
	return ret;
}

/* The runtime keeps a machine's extension file in its own cache, under this caller. */
#define CALLED_BY_RUNTIME 1

/* "node.machine" of the loaded project: its driver's handle and connect point. */
unsigned int EasyGetPLCHandle(const char *nodeAndMachine, unsigned int *hDll, PDrvConPoint *cp)
{
	char *path, node[256], dll[257];
	const char *dot = nodeAndMachine ? strchr(nodeAndMachine, '.') : NULL;
	sqlite3 *db = open_loaded(&path);
	unsigned int ret = ERR_NO_MACHINE;
	if (!db) {
		free(path);
		return ERR_NOT_RUNNING;
	}
	snprintf(node, sizeof node, "%.*s", dot ? (int)(dot - nodeAndMachine) : 255, nodeAndMachine ? nodeAndMachine : "");
	if (!node_exists(db, node))
		ret = ERR_NO_NODE;
	sqlite3_stmt *st = ret == ERR_NO_NODE || !dot ? NULL : query(db, machine_sql, node, INT32_MAX, 0);
	while (st && ret == ERR_NO_MACHINE && sql.step(st) == SQLITE_ROW) {
		const unsigned char *name = sql.column_text(st, 0);
		if (!name || strcmp((const char *)name, dot + 1))
			continue;
		text_col(st, 1, dll, sizeof dll);
		wchar16 dll16[257];
		u8to16(dll, dll16, 257);
		*hDll = DllNameToPLCHandleExW(dll16);
		memset(cp, 0, sizeof *cp);
		cp->m_wModel = (uint16_t)sql.column_int64(st, 2);
		cp->m_bCalledByXXX = CALLED_BY_RUNTIME;
		const unsigned char *extFile = sql.column_text(st, 3);
		if (extFile && *extFile) {
			wchar16 *ext16 = malloc((strlen((const char *)extFile) + 1) * sizeof(wchar16));
			u8to16((const char *)extFile, ext16, strlen((const char *)extFile) + 1);
			cp->m_iExtFileID = RegistConnectDriverExtFileW(CALLED_BY_RUNTIME, ext16);
			free(ext16);
		}
		ret = *hDll ? 0 : ERR_NO_DRIVER;
	}
	if (st)
		sql.finalize(st);
	sql.close(db);
	free(path);
	return ret;
}

/* ------------------------------------------------------------------ devices of the loaded project */

/* What the devices of the loaded project's machines hold, kept for this process: a value per
 * address (a bit device's 0 or 1, a word device's word); an address never written holds 0. */
typedef struct Cell { struct Cell *next; char node[66], machine[66]; int type; unsigned long addr; uint16_t value; } Cell;
static Cell *cells;

static Cell *cell(const char *node, const char *machine, int type, unsigned long addr, int make)
{
	Cell *c;
	for (c = cells; c; c = c->next)
		if (c->type == type && c->addr == addr && !strcmp(c->node, node) && !strcmp(c->machine, machine))
			return c;
	if (!make)
		return NULL;
	c = calloc(1, sizeof *c);
	snprintf(c->node, sizeof c->node, "%s", node);
	snprintf(c->machine, sizeof c->machine, "%s", machine);
	c->type = type;
	c->addr = addr;
	c->next = cells;
	return cells = c;
}

/* A device of a machine on a node of the loaded project, written "[machine]device" as ObsaTia
 * writes them (T_CommandList): the node and machine names and the parsed device. */
typedef struct { char node[66], machine[66]; Dev dev; } Place;

static unsigned int find_place(sqlite3 *db, const char *node, const char *dev, Place *at)
{
	const char *close = dev && dev[0] == '[' ? strchr(dev, ']') : NULL;
	unsigned int h = 0;
	if (!node_exists(db, node ? node : ""))
		return ERR_NO_NODE;
	if (!close || close - dev - 1 >= (long)sizeof at->machine)
		return ERR_BAD_DEVICE;
	snprintf(at->node, sizeof at->node, "%s", node);
	snprintf(at->machine, sizeof at->machine, "%.*s", (int)(close - dev - 1), dev + 1);
	sqlite3_stmt *st = query(db, machine_sql, node, INT32_MAX, 0);
	while (st && !h && sql.step(st) == SQLITE_ROW) {
		const unsigned char *name = sql.column_text(st, 0), *dll = sql.column_text(st, 1);
		wchar16 dll16[257];
		if (!name || strcmp((const char *)name, at->machine))
			continue;
		u8to16(dll ? (const char *)dll : "", dll16, 257);
		h = DllNameToPLCHandleExW(dll16);
		if (!h) {
			sql.finalize(st);
			return ERR_NO_DRIVER;
		}
	}
	if (st)
		sql.finalize(st);
	if (!h)
		return ERR_NO_MACHINE;
	wchar16 dev16[257];
	u8to16(close + 1, dev16, 257);
	return parse_dev(h, dev16, &at->dev) ? 0 : ERR_BAD_DEVICE;
}

/* Bit i of the data that starts at the place: a bit device's address, or a bit of a word. */
static void put_bit(const Place *at, unsigned long i, int v)
{
	int bit = is_bit(at->dev.type);
	Cell *c = cell(at->node, at->machine, at->dev.type, at->dev.addr + (bit ? i : i / 16), 1);
	uint16_t mask = (uint16_t)(bit ? 1 : 1u << (i % 16));
	c->value = (uint16_t)(v ? c->value | mask : c->value & ~mask);
}

static int get_bit(const Place *at, unsigned long i)
{
	int bit = is_bit(at->dev.type);
	Cell *c = cell(at->node, at->machine, at->dev.type, at->dev.addr + (bit ? i : i / 16), 0);
	return c && (c->value & (bit ? 1 : 1u << (i % 16)));
}

/* The VARIANT the calls take (oleaut32 layout); it holds one value (Mono makes no SAFEARRAY). */
typedef struct {
	uint16_t vt, reserved[3];
	union { int8_t c; uint8_t b; int16_t i; uint16_t ui; int32_t l; uint32_t ul; int64_t ll; uint64_t ull;
		float f; double d; wchar16 *bstr; void *p[2]; };
} VARIANT;

static unsigned long bcd(unsigned long long v)
{
	unsigned long r = 0;
	for (int shift = 0; v && shift < 32; shift += 4, v /= 10)
		r |= (unsigned long)(v % 10) << shift;
	return r;
}

/* count items of data type appKind (EasyCalcDialog's DataTypeNumber; a string's count in bytes, 0
 * for the VARIANT's own count) from the VARIANT into the device memory. */
static unsigned int write_variant(const Place *at, const VARIANT *data, unsigned int count, uint16_t appKind)
{
	long long n = 0;
	double x = 0;
	char *text = NULL;
	uint8_t bytes[8] = { 0 };
	switch (data ? data->vt : 0) {
	case 2: n = data->i; break;                 /* VT_I2 */
	case 3: case 22: n = data->l; break;        /* VT_I4, VT_INT */
	case 4: x = data->f; n = (long long)x; break; /* VT_R4 */
	case 5: x = data->d; n = (long long)x; break; /* VT_R8 */
	case 8: text = u16to8(data->bstr); break;   /* VT_BSTR */
	case 11: n = data->i ? 1 : 0; break;        /* VT_BOOL */
	case 16: n = data->c; break;                /* VT_I1 */
	case 17: n = data->b; break;                /* VT_UI1 */
	case 18: n = data->ui; break;               /* VT_UI2 */
	case 19: case 23: n = data->ul; break;      /* VT_UI4, VT_UINT */
	case 20: case 21: n = data->ll; break;      /* VT_I8, VT_UI8 */
	default: return ERR_DATA_TYPE;
	}
	if (data->vt != 4 && data->vt != 5)
		x = (double)n;
	if ((appKind == 12) != (text != NULL) || appKind < 1 || appKind > 12) {
		free(text);
		return ERR_DATA_TYPE;
	}
	if (appKind == 12)
		count = count ? count : (unsigned int)strlen(text);
	else if (count > 1)
		return ERR_COUNT;
	else {
		float f = (float)x;
		unsigned long long v = appKind == 5 || appKind == 9 ? bcd((unsigned long long)(n < 0 ? -n : n)) : (unsigned long long)n;
		if (appKind == 10)
			memcpy(bytes, &f, 4);
		else if (appKind == 11)
			memcpy(bytes, &x, 8);
		else
			for (int i = 0; i < 8; i++)
				bytes[i] = (uint8_t)(v >> (8 * i));
		count = 1;
	}
	unsigned long bits = count * item_bits(appKind), len = text ? strlen(text) : 0;
	pthread_mutex_lock(&lock);
	for (unsigned long i = 0; i < bits; i++) {
		uint8_t byte = text ? (i / 8 < len ? (uint8_t)text[i / 8] : 0) : bytes[i / 8];
		put_bit(at, i, byte >> (i % 8) & 1);
	}
	pthread_mutex_unlock(&lock);
	free(text);
	return 0;
}

int WriteDeviceVariant(const char *node, const char *dev, const VARIANT *data, uint16_t count, uint16_t appKind)
{
	char *path;
	Place at;
	sqlite3 *db = open_loaded(&path);
	unsigned int ret = db ? find_place(db, node, dev, &at) : ERR_NOT_RUNNING;
	if (db)
		sql.close(db);
	free(path);
	return (int)(ret ? ret : write_variant(&at, data, count, appKind));
}

/* count words from the device: a word device's words, a bit device's bits sixteen to a word. */
int ReadDevice16(const char *node, const char *dev, uint16_t *buf, uint16_t count)
{
	char *path;
	Place at;
	sqlite3 *db = open_loaded(&path);
	unsigned int ret = db ? find_place(db, node, dev, &at) : ERR_NOT_RUNNING;
	if (db)
		sql.close(db);
	free(path);
	if (ret)
		return (int)ret;
	pthread_mutex_lock(&lock);
	for (unsigned long i = 0; i < count * 16ul; i++) {
		if (i % 16 == 0)
			buf[i / 16] = 0;
		buf[i / 16] |= (uint16_t)(get_bit(&at, i) << (i % 16));
	}
	pthread_mutex_unlock(&lock);
	return 0;
}

/* A symbol of the node's symbol sheets: written to its machine's device (the inner device's for a
 * sheet of MachineID -1) as its data type and count (Symbol.Property, Symbol.SymbolCount) say. */
int WriteSymbolVariant(const char *node, const char *symbol, const VARIANT *data)
{
	char *path, dev[400];
	Place at;
	uint16_t appKind = 0, count = 0;
	sqlite3 *db = open_loaded(&path);
	unsigned int ret = ERR_NO_SYMBOL;
	if (!db) {
		free(path);
		return (int)ERR_NOT_RUNNING;
	}
	if (!node_exists(db, node ? node : ""))
		ret = ERR_NO_NODE;
	sqlite3_stmt *st = query(db, "SELECT s.Symbol, CASE ss.MachineID WHEN -1 THEN '#INTERNAL' ELSE c.MachineName END, "
				 "s.Device, s.Property, s.SymbolCount FROM Symbol s "
				 "JOIN SymbolSheet ss ON ss.SymbolSheetID = s.SymbolSheetID "
				 "JOIN NodeProperty n ON n.NodeID = ss.NodeID "
				 "LEFT JOIN ConnectPLC c ON c.MachineID = ss.MachineID WHERE n.My = ?", node ? node : "", 0, 0);
	while (st && ret == ERR_NO_SYMBOL && sql.step(st) == SQLITE_ROW) {
		const unsigned char *name = sql.column_text(st, 0), *machine = sql.column_text(st, 1), *device = sql.column_text(st, 2);
		if (!name || !symbol || strcmp((const char *)name, symbol))
			continue;
		snprintf(dev, sizeof dev, "[%s]%s", machine ? (const char *)machine : "", device ? (const char *)device : "");
		appKind = (uint16_t)sql.column_int64(st, 3);
		count = (uint16_t)sql.column_int64(st, 4);
		ret = find_place(db, node, dev, &at);
	}
	if (st)
		sql.finalize(st);
	sql.close(db);
	free(path);
	return (int)(ret ? ret : write_variant(&at, data, count, appKind));
}

/* Backup data (filing, log, trend, sampling, alarms) is kept by a display unit on the network:
 * there is none here to read it from. */
int EasyBackupDataReadEx(const char *file, const char *node, int type, int mode, int number, int reserve)
{
	char *path;
	sqlite3 *db = open_loaded(&path);
	unsigned int ret = !db ? ERR_NOT_RUNNING : !node_exists(db, node ? node : "") ? ERR_NO_NODE : ERR_NO_DEVICE;
	(void)file, (void)type, (void)mode, (void)number, (void)reserve;
	if (db)
		sql.close(db);
	free(path);
	return (int)ret;
}

/* Nothing here begins a queued access, so there is none pending to cancel. */
int CancelQueuingAccess(void) { return 0; }

int CancelQueuingAccessM(void *server) { return server ? CancelQueuingAccess() : 1; }
