/*
 * Stand-in for the Windows gdi32.dll calls of ObsaTia's FontInfo (built as libgdi32.so): a font made
 * from a LOGFONT, selected into a device context, and the text width and metrics measured with
 * it. There is no Windows font engine here, so text is measured plainly: every half-width
 * character is half the font height wide (or the LOGFONT's own width), every full-width
 * (East Asian wide) character twice that. Strings are UTF-16 (CharSet.Unicode).
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int32_t cx, cy; } SIZE;

typedef struct {
	int32_t lfHeight, lfWidth, lfEscapement, lfOrientation, lfWeight;
	uint8_t lfItalic, lfUnderline, lfStrikeOut, lfCharSet, lfOutPrecision, lfClipPrecision,
		lfQuality, lfPitchAndFamily;
	uint16_t lfFaceName[32];
} LOGFONTW;

typedef struct {
	int32_t tmHeight, tmAscent, tmDescent, tmInternalLeading, tmExternalLeading, tmAveCharWidth,
		tmMaxCharWidth, tmWeight, tmOverhang, tmDigitizedAspectX, tmDigitizedAspectY;
	uint16_t tmFirstChar, tmLastChar, tmDefaultChar, tmBreakChar;
	uint8_t tmItalic, tmUnderlined, tmStruckOut, tmPitchAndFamily, tmCharSet;
} TEXTMETRICW;

typedef struct { int32_t height, half, weight; } FONT;

/* The font selected into each device context that has one. */
#define MAX_DC 64
static struct { void *hdc; FONT *font; } dcs[MAX_DC];
static FONT system_font = { 16, 8, 400 };

static FONT *selected(void *hdc)
{
	for (int i = 0; i < MAX_DC; i++)
		if (dcs[i].hdc == hdc && hdc)
			return dcs[i].font;
	return &system_font;
}

static int is_wide(uint16_t c)
{
	return (c >= 0x1100 && c <= 0x115F) || (c >= 0x2E80 && c <= 0xA4CF) ||
	       (c >= 0xAC00 && c <= 0xD7A3) || (c >= 0xD800 && c <= 0xDBFF) ||
	       (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFE30 && c <= 0xFE4F) ||
	       (c >= 0xFF00 && c <= 0xFF60) || (c >= 0xFFE0 && c <= 0xFFE6);
}

void *CreateFontIndirectW(const LOGFONTW *lf)
{
	if (!lf)
		return NULL;
	FONT *f = malloc(sizeof *f);
	f->height = lf->lfHeight < 0 ? -lf->lfHeight : lf->lfHeight ? lf->lfHeight : system_font.height;
	f->half = lf->lfWidth > 0 ? lf->lfWidth : (f->height + 1) / 2;
	f->weight = lf->lfWeight ? lf->lfWeight : 400;
	return f;
}

/* Selects a font into hdc and gives back the one it had. */
void *SelectObject(void *hdc, void *obj)
{
	FONT *old = selected(hdc);
	int i, free_slot = -1;
	for (i = 0; i < MAX_DC && dcs[i].hdc != hdc; i++)
		if (!dcs[i].hdc && free_slot < 0)
			free_slot = i;
	if (i == MAX_DC)
		i = free_slot;
	if (i >= 0) {
		dcs[i].hdc = obj == &system_font ? NULL : hdc;
		dcs[i].font = obj;
	}
	return old;
}

int DeleteObject(void *obj)
{
	if (!obj || obj == &system_font)
		return 0;
	for (int i = 0; i < MAX_DC; i++)
		if (dcs[i].font == obj)
			dcs[i].hdc = NULL, dcs[i].font = NULL;
	free(obj);
	return 1;
}

int DeleteDC(void *hdc)
{
	for (int i = 0; i < MAX_DC; i++)
		if (dcs[i].hdc == hdc)
			dcs[i].hdc = NULL, dcs[i].font = NULL;
	return hdc != NULL;
}

int GetTextMetricsW(void *hdc, TEXTMETRICW *tm)
{
	FONT *f = selected(hdc);
	memset(tm, 0, sizeof *tm);
	tm->tmHeight = f->height;
	tm->tmAscent = f->height * 4 / 5;
	tm->tmDescent = f->height - tm->tmAscent;
	tm->tmAveCharWidth = f->half;
	tm->tmMaxCharWidth = f->half * 2;
	tm->tmWeight = f->weight;
	tm->tmFirstChar = 0x20;
	tm->tmLastChar = 0xFFFC;
	tm->tmDefaultChar = 0x1F;
	tm->tmBreakChar = 0x20;
	return 1;
}

int GetTextExtentPoint32W(void *hdc, const uint16_t *str, int count, SIZE *size)
{
	FONT *f = selected(hdc);
	int w = 0;
	for (int i = 0; str && i < count; i++)
		if (str[i] < 0xDC00 || str[i] > 0xDFFF)
			w += is_wide(str[i]) ? f->half * 2 : f->half;
	size->cx = w;
	size->cy = f->height;
	return 1;
}
