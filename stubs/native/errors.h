/*
 * Error codes the native stand-ins answer with, and their texts for ProEasy's
 * EasyLoadErrorMessageExW. The first four are codes the managed code itself names (CalcControl,
 * EasyCalcDialog's ProEasyLib, DradeVia's DataSelectorEx); the 0xC0FE00xx ones belong to the
 * stand-ins.
 */
#ifndef ERRORS_H
#define ERRORS_H

#define ERR_NOT_RUNNING   0xC0F50006u /* CalcControl: the server runtime is not running */
#define ERR_NO_NODE       0xC0B00067u /* EasyCalcDialog: no node of that name */
#define ERR_NO_MACHINE    0xC0B00253u /* EasyCalcDialog: no machine of that name on the node */
#define ERR_CONST_FORMAT  0xC0B00225u /* DradeVia: the constant is not in a valid format */
#define ERR_NO_DEVICE     0xC0FE0001u
#define ERR_NO_PROGRAM    0xC0FE0002u
#define ERR_FILE_FORMAT   0xC0FE0003u
#define ERR_NO_FILE       0xC0FE0004u
#define ERR_NO_PROJECT    0xC0FE0005u
#define ERR_NO_ATTACHMENT 0xC0FE0006u
#define ERR_BAD_DEVICE    0xC0FE0007u
#define ERR_COUNT         0xC0FE0008u
#define ERR_NO_DRIVER     0xC0FE0009u
#define ERR_NO_SYMBOL     0xC0FE000Au
#define ERR_DATA_TYPE     0xC0FE000Bu

static const struct { unsigned int code; const char *text; } error_texts[] = {
	{ ERR_NOT_RUNNING, "The server runtime is not running: no project is loaded." },
	{ ERR_NO_NODE, "No node of that name is in the loaded project." },
	{ ERR_NO_MACHINE, "No machine of that name is on the node." },
	{ ERR_CONST_FORMAT, "The constant is not in a valid format for its data type." },
	{ ERR_NO_DEVICE, "No device answers: there is no network of devices here." },
	{ ERR_NO_PROGRAM, "This program cannot be started here." },
	{ ERR_FILE_FORMAT, "Files of this kind cannot be read here." },
	{ ERR_NO_FILE, "The file was not found." },
	{ ERR_NO_PROJECT, "The file is not a project that can be loaded." },
	{ ERR_NO_ATTACHMENT, "No action attachment of that name is installed." },
	{ ERR_BAD_DEVICE, "The device address is not valid for this driver." },
	{ ERR_COUNT, "The data is longer than the count allowed." },
	{ ERR_NO_DRIVER, "The protocol driver is not in the driver catalogue." },
	{ ERR_NO_SYMBOL, "No symbol of that name is on the node." },
	{ ERR_DATA_TYPE, "The data does not fit the data type." },
};

#endif
