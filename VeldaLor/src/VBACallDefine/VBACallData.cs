/*
 * Holds one .xla file name and five strings that each start with Run. All are public static fields
 * without readonly, so an assignment anywhere changes them for every reader.
 */
namespace VeldaLor.VBACallDefine
{
	public class VBACallData
	{
		public VBACallData()
		{
		}

		public static string xlaFilename					= "ProEasyExcel.xla";
		public static string RecipeNumberingFunctionName	= "RunRecipeNumberingMacro";
		public static string TriggerButtonFunctionName		= "RunCreateTriggerBtn";
		public static string OCXAreaVisibleFunctionName		= "RunOCXAreaVisibleMacro";
		public static string TriggerButtonReloadFunctionName = "RunTriggerButtonReloadMacro";
		public static string SelectedObjectOnOffFor2010FunctionName = "RunSelectedObjectOnOffMacroFor2010";
	}
}
