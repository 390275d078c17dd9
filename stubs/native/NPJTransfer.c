/*
 * Stand-in for NPJTransfer.dll (built as libNPJTransfer.so), called from ObsaTia's UnManageDLLCaller
 * and PrwImportManager: it transfers a project to the nodes, erases it from them, retrieves a
 * unit's file and checks the connected PLCs. All of these talk to devices on the network, and
 * there is none here. Transfer and erase finish each node they are handed with the result that no
 * device answers; the other calls answer that no device answers and leave their lists as given.
 */
#include <stdint.h>
#include "errors.h"

/* ObsaTia's TransferNodeList (116 bytes): only the two fields the call gives back are named. */
typedef struct {
	uint8_t given[96];
	int32_t transferStatus;	/* m_eTransferStatus: 1, TRANSFER_FINISHED */
	uint32_t result;	/* m_dwResult */
	uint8_t rest[12];
} TransferNodeList;

static unsigned int finish_without_device(int count, TransferNodeList *nodes)
{
	for (int i = 0; i < count; i++) {
		nodes[i].transferStatus = 1;
		nodes[i].result = ERR_NO_DEVICE;
	}
	return 0;
}

unsigned int TransferNPJW(const void *npj, int count, TransferNodeList *nodes, void *parent)
{
	(void)npj, (void)parent;
	return finish_without_device(count, nodes);
}

unsigned int EraseNPJBinW(int count, TransferNodeList *nodes, void *parent)
{
	(void)parent;
	return finish_without_device(count, nodes);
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
