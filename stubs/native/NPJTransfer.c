/*
 * Stand-in for NPJTransfer.dll (built as libNPJTransfer.so), called from 014 UnManageDLLCaller
 * and PrwImportManager: it transfers a project to the nodes, erases it from them, retrieves a
 * unit's file and checks the connected PLCs. All of these talk to devices on the network, and
 * there is none here, so each answers that no device answers and leaves the node lists as given.
 */
#include "errors.h"

unsigned int TransferNPJW(const void *npj, int count, void *nodes, void *parent)
{
	(void)npj, (void)count, (void)nodes, (void)parent;
	return ERR_NO_DEVICE;
}

unsigned int EraseNPJBinW(int count, void *nodes, void *parent)
{
	(void)count, (void)nodes, (void)parent;
	return ERR_NO_DEVICE;
}

unsigned int RetrievePrxW(const void *prxPath, const void *nodeName, unsigned int ip, int getSymbols,
			  void *parent, unsigned char nodeTypeEx)
{
	(void)prxPath, (void)nodeName, (void)ip, (void)getSymbols, (void)parent, (void)nodeTypeEx;
	return ERR_NO_DEVICE;
}

unsigned int CheckPLCStructureW(void *plcs, int count, void *nodes, void *npx, void *parent)
{
	(void)plcs, (void)count, (void)nodes, (void)npx, (void)parent;
	return ERR_NO_DEVICE;
}
