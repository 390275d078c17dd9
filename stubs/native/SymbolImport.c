/*
 * Stand-in for SymbolImport.dll (built as libSymbolImport.so), called from 014
 * UnManageDLLCaller: it reads the symbols out of an operator-panel project (.PRW) or a file
 * retrieved from a unit (.PRX). Those formats belong to outside programs and cannot be read
 * here, so an import finds the file the user picked, hands back no tables and answers with an
 * error code (the file is missing, or its kind cannot be read here).
 */
#include <stdint.h>
#include <stddef.h>
#include <unistd.h>
#include "winstr.h"
#include "errors.h"

static unsigned int check_file(const wchar16 *path)
{
	char *p8 = u16to8(path), *p = local_path(p8);
	int found = p && access(p, R_OK) == 0;
	free(p8);
	free(p);
	return found ? ERR_FILE_FORMAT : ERR_NO_FILE;
}

unsigned int ImportSymbolFromPRW(const wchar16 *path, void **ni, void **di, int16_t *diCount,
				 void **pi, int16_t *piCount, void **ns, int16_t *nsCount, void **gs,
				 int16_t *gsCount, int16_t *errors, int16_t *unused, int16_t *skipped,
				 int32_t *proPBBooting)
{
	*ni = *di = *pi = *ns = *gs = NULL;
	*diCount = *piCount = *nsCount = *gsCount = *errors = *unused = *skipped = 0;
	*proPBBooting = 0;
	return check_file(path);
}

unsigned int ClearSymbolFromPRW(void)
{
	return 0;
}

unsigned int ImportSymbolFromPRX(const wchar16 *path, int maxMachineID, void **ni, void **di,
				 int16_t *diCount, void **pi, int16_t *piCount, void **ns,
				 int16_t *nsCount, void **gs, int16_t *gsCount, int16_t *errors,
				 int16_t *skipped, void **tagFileInfo, int symbolImport, int mode)
{
	(void)maxMachineID, (void)symbolImport, (void)mode;
	*ni = *di = *pi = *ns = *gs = *tagFileInfo = NULL;
	*diCount = *piCount = *nsCount = *gsCount = *errors = *skipped = 0;
	return check_file(path);
}

unsigned int ClearSymbolFromPRX(void)
{
	return 0;
}
