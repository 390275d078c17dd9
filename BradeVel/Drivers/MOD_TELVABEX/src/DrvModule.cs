/*
 * Declares two internal enumerations naming XML check items and function-code kinds, for use
 * within the driver.
 */
using System;

using BradeVel.BaseClasses.EditDriver ;
using BradeVel.BaseClasses.EditDriver.Interface ;
using System.Xml.XPath ;

namespace BradeVel.Drivers.MOD_TELVABEX
{
	internal enum	XMLCheckElement
	{
		XmlDeclaration_Encode = 0,
		ModbusConfiguration,
		ClearBits,
		AddressMode,
		DWORD,
		FunctionCode,
		Mode,
		FrameLength,
		Setting,
		Address,
		Range,
		Read,
		Read_FunCode,
		Read_Boundary,
		Write,
		Write_FunCode,
		Write_Boundary,
		/// <summary>
		/// Values count up from zero, so Max_Check_Item equals 17, the number of items before it.
		/// </summary>
		Max_Check_Item,
	}

	internal enum XMLFunCodeInfor
	{
		FunctionCode,
		ReadFunCode,
		WriteFunCode,
	}
}
