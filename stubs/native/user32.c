/*
 * Stand-in for the Windows user32.dll calls the code makes (built as libuser32.so). They only
 * drive Windows UI that Mono's Windows Forms does not have: the mouse hook of the
 * OutRangeClickPanel pop-ups (ObsaTia, EasyCalcDialog), window flashing
 * (ObsaTia/VeldaLorDialog W32Adapter), beeps (drivers TALSARIX_HETH, PRIVATO), the owner
 * lookup of ObsaTia's MessageManager and the parent rectangle of EasyCalcDialog's
 * EasyMultiCalcDialog. Here no hook is ever called, nothing flashes or beeps, a window has no
 * popup of its own and its rectangle is not known.
 */
#include <stdint.h>
#include <string.h>

typedef struct { int32_t left, top, right, bottom; } RECT;

static int next_hook = 0;

int SetWindowsHookExA(int idHook, void *proc, void *instance, int threadId)
{
	(void)idHook, (void)proc, (void)instance, (void)threadId;
	return ++next_hook;
}

int UnhookWindowsHookEx(int hook)
{
	return hook != 0;
}

int CallNextHookEx(int hook, int code, intptr_t wParam, intptr_t lParam)
{
	(void)hook, (void)code, (void)wParam, (void)lParam;
	return 0;
}

int FlashWindowEx(void *info)
{
	(void)info;
	return 0;
}

int MessageBeep(unsigned int type)
{
	(void)type;
	return 1;
}

void *GetLastActivePopup(void *hWnd)
{
	return hWnd;
}

int GetWindowRect(void *hWnd, RECT *rect)
{
	(void)hWnd;
	memset(rect, 0, sizeof *rect);
	return 0;
}
