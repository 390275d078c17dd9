/*
 * Stand-in for the Windows oleaut32.dll calls the code makes (built as liboleaut32.so):
 * VariantInit and VariantClear around the VARIANTs ProEasyDotNet hands to the runtime.
 * The VARIANTs are filled by Mono's Marshal.GetNativeVariantForObject, whose BSTRs are Mono's
 * own (malloc'd, the length in the four bytes before the text), so clearing one frees that block.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { uint16_t vt, reserved[3]; void *value[2]; } VARIANT;

#define VT_EMPTY 0
#define VT_BSTR 8

void VariantInit(VARIANT *v)
{
	v->vt = VT_EMPTY;
}

int VariantClear(VARIANT *v)
{
	if (v->vt == VT_BSTR && v->value[0])
		free((char *)v->value[0] - 4);
	memset(v, 0, sizeof *v);
	return 0;
}
