/*
 * Gathers one key object for each string the program refers to by name, stored as public static
 * fields of SMK, so callers write SMK.Field instead of repeating a literal. Each field is built
 * once by its own initializer from a single string literal. That literal is the only thing passed
 * to the KeyString or KeyStringWithArg constructor; the C# field name never reaches it. Most field
 * names are the literal with every dot turned into an underscore. Regions sort the keys by screen,
 * menu, dialog, file column or message, and no initializer reads another field, so their textual
 * order does not change any value.
 */
using System;



namespace APSTEnv
{
	/// <summary>
	/// シンボルマネージャクラス
	/// プロジェクトから使われる可能性ある全ての文字列を管理
	/// 
	/// 使っているキーを一元管理することにより、意味合いを明確にしたり、
	/// 抜けによるエラーを出さないように防ぐための措置です。
	/// </summary>
	public class SMK
	{
		/// <summary>
		/// The constructor has an empty body and SMK declares no instance fields, so an instance
		/// carries nothing and callers read keys as SMK.Name. Every field is static and not
		/// readonly. Its initializer runs once, before the first use of any static field of SMK,
		/// and an assignment anywhere else would replace that key for every later reader.
		/// </summary>
		public SMK()
		{
			
		}
		
		#region シンボル関連
		/// <summary>
		/// A hyphen cannot appear in a C# identifier, so the field uses an underscore where the
		/// literal "Pro-Studio" keeps its hyphen. The literal, not the field name, is the key, so
		/// the two spellings are not meant to match.
		/// </summary>
		public static KeyString Pro_Studio = new KeyString("Pro-Studio");
		/// <summary>
		/// The seven AdvanceMenu keys share the prefix "AdvanceMenu." and differ only in an
		/// uppercase tail: START, NODE, SYMBOL, ACTION, SAVE, FORWARD and STATUS. Each field name
		/// is its literal with the one dot replaced by an underscore, so "AdvanceMenu.SAVE" gives
		/// AdvanceMenu_SAVE. A new entry needs a new field here with a new tail.
		/// </summary>
		public static KeyString AdvanceMenu_START = new KeyString("AdvanceMenu.START");
		public static KeyString AdvanceMenu_NODE = new KeyString("AdvanceMenu.NODE");
		public static KeyString AdvanceMenu_SYMBOL = new KeyString("AdvanceMenu.SYMBOL");
		public static KeyString AdvanceMenu_ACTION = new KeyString("AdvanceMenu.ACTION");
		/// <summary>
		/// AdvanceMenu.SAVE is a separate string from the general SAVE key and from
		/// "APST.MainMenu.FILE.SAVE". The three fields are independent, so changing one literal
		/// leaves the other two untouched.
		/// </summary>
		public static KeyString AdvanceMenu_SAVE = new KeyString("AdvanceMenu.SAVE");
		public static KeyString AdvanceMenu_FORWARD = new KeyString("AdvanceMenu.FORWARD");
		public static KeyString AdvanceMenu_STATUS = new KeyString("AdvanceMenu.STATUS");
		#endregion

		#region プロジェクト関連
		/// <summary>
		/// 参照ファイル名
		/// </summary>
		public static KeyString REFERENCEFILENAME = new KeyString("REFERENCEFILENAME");

		/// <summary>
		/// シナリオ
		/// </summary>
		public static KeyString SCENARIO = new KeyString("SCENARIO");
		#endregion

		#region <<<<<ステーション設定画面関連>>>>>
		#region ノード種類
		/// <summary>
		/// The bare "NodeType" key is the prefix that the twelve keys after it extend with a dot
		/// and a model or series tail. It is a string of its own, so a caller that wants the group
		/// heading and one that wants a single model read different fields.
		/// </summary>
		public static KeyString NodeType = new KeyString("NodeType");
		public static KeyString NodeType_PC = new KeyString("NodeType.PC");
		public static KeyString NodeType_GP = new KeyString("NodeType.GP");
		public static KeyString NodeType_AGP = new KeyString("NodeType.AGP");
		public static KeyString NodeType_HMI = new KeyString("NodeType.HMI");
		/// <summary>
		/// This literal does not follow the field-with-dots pattern of its neighbours: its tail
		/// repeats "NodeType" and keeps an underscore. Use the field as written; rebuilding the
		/// string from "NodeType." and a model name gives a different key.
		/// </summary>
		public static KeyString NodeType_PreviousPC_HMI = new KeyString("NodeType.NodeType_PreviousPC_HMI");
		public static KeyString NodeType_LT = new KeyString("NodeType.LT");
		public static KeyString NodeType_GP4000 = new KeyString("NodeType.GP4000");
		/// <summary>
		/// From GP4000 on, each current model key is followed by a "Previous...Series" key for the
		/// same model line. Each pair is two unrelated literals, so a model line needs two fields
		/// when both forms are wanted.
		/// </summary>
		public static KeyString NodeType_PreviousGP4000Series = new KeyString("NodeType.PreviousGP4000Series");
		public static KeyString NodeType_SP5000 = new KeyString("NodeType.SP5000");
		public static KeyString NodeType_PreviousSP5000Series = new KeyString("NodeType.PreviousSP5000Series");
		public static KeyString NodeType_ST6000 = new KeyString("NodeType.ST6000");
		public static KeyString NodeType_PreviousST6000Series = new KeyString("NodeType.PreviousST6000Series");
		#endregion

		/// <summary>
		/// STATION and IPADDRESS contain no dot, so the field name and the literal are the same
		/// characters. A rename has to change both, or the field names one key and carries another.
		/// </summary>
		public static KeyString STATION = new KeyString("STATION");
		public static KeyString IPADDRESS = new KeyString("IPADDRESS");

		#region 機器追加削除
		/// <summary>
		/// In this region the plain keys keep their mixed casing exactly in the literal (NodeAdd,
		/// FINDNODE, NODE_PASTE). The ToolTip keys use the control-name-dot-property form, so
		/// btnNodeAdd_ToolTip carries "btnNodeAdd.ToolTip".
		/// </summary>
		public static KeyString NodeAdd = new KeyString("NodeAdd");
		/// <summary>
		/// NodeRegist sits between NodeAdd and its tooltip but is a key of its own. Nothing ties it
		/// to NodeAdd beyond the region they share.
		/// </summary>
		public static KeyString NodeRegist = new KeyString("NodeRegist");
		public static KeyString btnNodeAdd_ToolTip = new KeyString("btnNodeAdd.ToolTip");	// ステーション設定画面：追加ボタンのツールチップ
		public static KeyString NodeDelete = new KeyString("NodeDelete");
		public static KeyString btnNodeDelete_ToolTip = new KeyString("btnNodeDelete.ToolTip"); // ステーション設定画面：削除ボタンのツールチップ
		/// <summary>
		/// FINDNODE is all capitals, while its tooltip key is "btnNodeSearch.ToolTip". The two
		/// literals share no part, so searching the code for one will not find the other.
		/// </summary>
		public static KeyString FINDNODE = new KeyString("FINDNODE");
		public static KeyString btnNodeSearch_ToolTip = new KeyString("btnNodeSearch.ToolTip"); // ステーション設定画面：検索ボタンのツールチップ
		/// <summary>
		/// NodeCopy and NODE_PASTE use different casing styles. Each literal has to be written
		/// exactly as here, since "NodePaste" or "NODE_COPY" would be different keys.
		/// </summary>
		public static KeyString NodeCopy = new KeyString("NodeCopy");
		public static KeyString NODE_PASTE = new KeyString("NODE_PASTE");
		/// <summary>
		/// PLCDelete is a device-level delete key, separate from NodeDelete and from the generic
		/// DELETE key. The three share no literal.
		/// </summary>
		public static KeyString PLCDelete = new KeyString("PLCDelete");	// 機器削除
		#endregion

		#region ノードプロパティ
		/// <summary>
		/// These three node property keys are separate from export column keys such as
		/// "Exp.NodeProperty.SubnetMask". GATEWAY and "Exp.NodeProperty.DefaultRoute" are different
		/// literals with no link in this class.
		/// </summary>
		public static KeyString NODE_NAME = new KeyString("NODE_NAME");
		public static KeyString SUBNETMASK = new KeyString("SUBNETMASK");
		public static KeyString GATEWAY = new KeyString("GATEWAY");
		#endregion

		#region シンボル関連
		/// <summary>
		/// SYMBOLSHEET and SYMBOL differ from the numbered "SymbolSheet.N" and "Symbol.N" keys
		/// declared with the file items in case and in the numeric tail. One family cannot stand in
		/// for the other.
		/// </summary>
		public static KeyString SYMBOLSHEET = new KeyString("SYMBOLSHEET");
		public static KeyString SYMBOL = new KeyString("SYMBOL");
		public static KeyString SYMBOL_OR_DEVICE = new KeyString("SYMBOL_OR_DEVICE");	// シンボル名または、デバイス名
		/// <summary>
		/// DIMENSION and DEVICE_ENDADDRESS are plain uppercase keys whose field names equal their
		/// literals character for character.
		/// </summary>
		public static KeyString DIMENSION = new KeyString("DIMENSION");
		public static KeyString DEVICE_ENDADDRESS = new KeyString("DEVICE_ENDADDRESS");	// デバイス表（終端）
		#endregion

		#region システムエリア関連
		/// <summary>
		/// The two SYSTEM_START keys pair a machine key with a device key as two independent
		/// strings. The export keys "Exp.NodeProperty.SystemMachine" and
		/// "Exp.NodeProperty.SystemDevice" are two more keys, with no link in this class.
		/// </summary>
		public static KeyString SYSTEM_START_MACHINE = new KeyString("SYSTEM_START_MACHINE");
		public static KeyString SYSTEM_START_DEVICE = new KeyString("SYSTEM_START_DEVICE");
		public static KeyString SYMBOL_BLANK = new KeyString("SYMBOL_BLANK");	// シンボルなし
		/// <summary>
		/// NO_NAME_SYMBOL and the SYMBOL_BLANK key just above are two separate keys, even though
		/// both concern a symbol without a name. Code has to pick the one it means.
		/// </summary>
		public static KeyString NO_NAME_SYMBOL = new KeyString("NO_NAME_SYMBOL");
		public static KeyString SYMBOL_CHECK = new KeyString("SYMBOL_CHECK");	// シンボルチェック
		/// <summary>
		/// GROUP_SOURCE and GROUP_TARGET form a pair with mirrored tails. Each is its own literal,
		/// so renaming one leaves the other unchanged.
		/// </summary>
		public static KeyString GROUP_SOURCE = new KeyString("GROUP_SOURCE");
		public static KeyString GROUP_TARGET = new KeyString("GROUP_TARGET");
		#endregion

		#region 大域定数関連
		/// <summary>
		/// 大域定数編集画面（タイトル）
		/// </summary>
		public static KeyString GLOBALDEFINITION = new KeyString("GLOBALDEFINITION");
		#endregion

		#region 一般操作
		/// <summary>
		/// The eleven keys in this region (OPEN, DELETE, INSERT, UNDO, CUT, COPY, PASTE, ADD, EDIT,
		/// CLOSE, SAVE) are single words with no prefix, so any screen may use them. The main menu
		/// has its own keys such as "APST.MainMenu.EDIT.CUT", and changing one set does not change
		/// the other.
		/// </summary>
		public static KeyString OPEN = new KeyString("OPEN");
		public static KeyString DELETE = new KeyString("DELETE");
		public static KeyString INSERT = new KeyString("INSERT");	// 挿入
		public static KeyString UNDO = new KeyString("UNDO");
		public static KeyString CUT = new KeyString("CUT");
		public static KeyString COPY = new KeyString("COPY");
		/// <summary>
		/// PASTE here and NODE_PASTE in the device region are unrelated literals; code that pastes
		/// nodes refers to the latter.
		/// </summary>
		public static KeyString PASTE = new KeyString("PASTE");
		public static KeyString ADD = new KeyString("ADD");
		public static KeyString EDIT = new KeyString("EDIT");
		public static KeyString CLOSE = new KeyString("CLOSE");
		public static KeyString SAVE = new KeyString("SAVE");
		#endregion

		#region 汎用
		/// <summary>
		/// Maker and PLCType keep mixed case, while CONNECTDRIVER is all capitals. Each literal is
		/// exactly its field name, so any match has to be case for case.
		/// </summary>
		public static KeyString Maker = new KeyString("Maker");
		public static KeyString PLCType = new KeyString("PLCType");
		/// <summary>
		/// CONNECTDRIVER is a different key from the numbered "ConnectDriver.N" file items and from
		/// the "Exp.ConnectDriver." keys. Case and the dotted tail keep the three apart.
		/// </summary>
		public static KeyString CONNECTDRIVER = new KeyString("CONNECTDRIVER");
		#endregion

		#region マクロソース保存サンプル
		/// <summary>
		/// The five keys in this region name items of saved macro source. MACHINE and MACHINE_NAME
		/// are two separate strings, as are MACHINENUMBER and GLOBALSYMBOL.
		/// </summary>
		public static KeyString MACHINE = new KeyString("MACHINE");
		public static KeyString MACHINE_NAME = new KeyString("MACHINE_NAME");
		/// <summary>
		/// The tail EXTENDED_CHG_ASCI reappears in "Exp.ConnectDriver.EXTENDED_CHG_ASCI". The two
		/// literals are distinct keys, so changing one spelling does not carry over to the other.
		/// </summary>
		public static KeyString EXTENDED_CHG_ASCI = new KeyString("EXTENDED_CHG_ASCI");
		public static KeyString MACHINENUMBER = new KeyString("MACHINENUMBER");
		public static KeyString GLOBALSYMBOL = new KeyString("GLOBALSYMBOL");
		#endregion

		#region デバイス一括編集
		/// <summary>
		/// InnerDevice and MtMDevice are the two device kinds listed for bulk device editing. Their
		/// literals equal their field names.
		/// </summary>
		public static KeyString InnerDevice = new KeyString("InnerDevice");
		public static KeyString MtMDevice = new KeyString("MtMDevice");
		#endregion
		#endregion

		#region <<<<<シンボルシート設定画面関連>>>>>
		/// <summary>
		/// The nine keys in this region use no prefix and no dots, so each field name is its own
		/// literal. GROUPNAME and "DradeVia.Symbol.GroupingDialog.lblName.Text" are unrelated
		/// strings.
		/// </summary>
		public static KeyString SHEETNAME = new KeyString("SHEETNAME");
		public static KeyString SYMBOLNAME = new KeyString("SYMBOLNAME");
		public static KeyString GROUPNAME = new KeyString("GROUPNAME");
		public static KeyString NumberSize = new KeyString("NumberSize");
		public static KeyString Grouping = new KeyString("Grouping");
		public static KeyString EditGrouping = new KeyString("EditGrouping");
		public static KeyString GroupRelease = new KeyString("GroupRelease");
		/// <summary>
		/// LinkInsert and LinkRelease are generic keys. The dialog keys under
		/// "DradeVia.Symbol.LinkInsertDialog." form a separate family for that dialog's controls.
		/// </summary>
		public static KeyString LinkInsert = new KeyString("LinkInsert");	// リンク挿入
		public static KeyString LinkRelease = new KeyString("LinkRelease");	// リンク解除
		#endregion

		#region <<<<<アクション設定画面関連>>>>>
		#region アクション画面左メニュー（新規アクション画面）
		/// <summary>
		/// Action, Trigger, DataForward and DeviceCache name the left-menu items. The same four
		/// words end the "DradeVia.Action.MessageMain.htmlMessage.Html." keys, but this class links
		/// them only by name.
		/// </summary>
		public static KeyString Action = new KeyString("Action");	// アクション設定
		public static KeyString Trigger = new KeyString("Trigger");
		/// <summary>
		/// TRIGGER_NAME is a separate key from Trigger above and from the numbered "Trigger.N" file
		/// items; the three differ in case or tail.
		/// </summary>
		public static KeyString TRIGGER_NAME = new KeyString("TRIGGER_NAME");
		public static KeyString ORDER = new KeyString("ORDER");		// 命令
		public static KeyString DataForward = new KeyString("DataForward");
		public static KeyString DeviceCache = new KeyString("DeviceCache");
		#endregion

		#region アクションリストカラム説明
		/// <summary>
		/// ExecNode and Device label action list columns and share no prefix, so the column set is
		/// just what this region lists.
		/// </summary>
		public static KeyString ExecNode = new KeyString("ExecNode");
		public static KeyString Device = new KeyString("Device");
		#endregion

		#region アクション入力画面画面「条件モード」
		/// <summary>
		/// The two attribute keys differ only in the tail after "SymbolSheetAttribute.", Local or
		/// Global. The dot becomes an underscore in each field name.
		/// </summary>
		public static KeyString SymbolSheetAttribute_Local = new KeyString("SymbolSheetAttribute.Local");
		public static KeyString SymbolSheetAttribute_Global = new KeyString("SymbolSheetAttribute.Global");
		#endregion
		#endregion

		#region <<<<<ボタンで使われるテキスト>>>>>
		/// <summary>
		/// The eight generic button keys follow "btnName.Text" with no form prefix, so one key
		/// serves every form that uses it. Form-specific keys such as
		/// "APST.OptionForm.btnCancel.Text" are separate strings.
		/// </summary>
		public static KeyString btnRef_Text = new KeyString("btnRef.Text");
		public static KeyString btnUpdate_Text = new KeyString("btnUpdate.Text");
		public static KeyString btnRegister_Text = new KeyString("btnRegister.Text");
		/// <summary>
		/// The option form's cancel button has its own key, so editing the text for one does not
		/// change the other.
		/// </summary>
		public static KeyString btnCancel_Text = new KeyString("btnCancel.Text");
		public static KeyString btnOK_Text = new KeyString("btnOK.Text");
		public static KeyString btnNext_Text = new KeyString("btnNext.Text");
		public static KeyString btnBack_Text = new KeyString("btnBack.Text");
		/// <summary>
		/// btnCreate_Text, declared with the cache import keys near the end, uses the same
		/// "btnName.Text" form as these eight but sits outside this region.
		/// </summary>
		public static KeyString btnFinish_Text = new KeyString("btnFinish.Text");
		#endregion

		#region <<<<<新規アクションウィザード関連>>>>>
		#region ウィザードステップ1「名称設定」
		/// <summary>
		/// ForwardData.Add and ForwardData.Edit differ only in the last segment; both are plain
		/// KeyString fields.
		/// </summary>
		public static KeyString ForwardData_Add = new KeyString("ForwardData.Add");
		public static KeyString ForwardData_Edit = new KeyString("ForwardData.Edit");
		#endregion
		#endregion

		#region <<<<<ファイルダイアログ関連>>>>>
		/// <summary>
		/// NPJ files have separate open and save filter keys, while CSV and TXT each have one. Code
		/// saving CSV or TXT reads the same key it opens with.
		/// </summary>
		public static KeyString NPJ_FILE_FILTER = new KeyString("NPJ_FILE_FILTER");
		public static KeyString NPJ_SAVE_FILE_FILTER = new KeyString("NPJ_SAVE_FILE_FILTER");
		public static KeyString CSV_FILE_FILTER = new KeyString("CSV_FILE_FILTER");
		public static KeyString TXT_FILE_FILTER = new KeyString("TXT_FILE_FILTER");
		#endregion

		#region <<<<<トリガーの種類（中身）>>>>>
		#region トリガー条件
		/// <summary>
		/// The fourteen trigger condition keys all start with "TRIGGER_" and contain no dot, so
		/// each field name equals its literal.
		/// </summary>
		public static KeyString TRIGGER_POWER_ON = new KeyString("TRIGGER_POWER_ON");
		public static KeyString TRIGGER_SPECIFY_TIME = new KeyString("TRIGGER_SPECIFY_TIME");
		/// <summary>
		/// TRIGGER_UNIFORM_CYCLE has no partner with the same tail among the list-box keys below.
		/// The closest is TRIGGER_STRING_CYCLE_TIME, so code that pairs the two sets by tail has to
		/// handle this one separately.
		/// </summary>
		public static KeyString TRIGGER_UNIFORM_CYCLE = new KeyString("TRIGGER_UNIFORM_CYCLE");
		public static KeyString TRIGGER_DEVICE_THROUGH_ON = new KeyString("TRIGGER_DEVICE_THROUGH_ON");
		public static KeyString TRIGGER_DEVICE_THROUGH_OFF = new KeyString("TRIGGER_DEVICE_THROUGH_OFF");
		public static KeyString TRIGGER_DEVICE_CHANGE = new KeyString("TRIGGER_DEVICE_CHANGE");
		public static KeyString TRIGGER_DEVICE_BECOME_ON = new KeyString("TRIGGER_DEVICE_BECOME_ON");
		public static KeyString TRIGGER_DEVICE_BECOME_OFF = new KeyString("TRIGGER_DEVICE_BECOME_OFF");
		public static KeyString TRIGGER_CONDITION_THROUGH = new KeyString("TRIGGER_CONDITION_THROUGH");
		public static KeyString TRIGGER_CONDITION_BECOME = new KeyString("TRIGGER_CONDITION_BECOME");
		public static KeyString TRIGGER_NODE_CONNECT = new KeyString("TRIGGER_NODE_CONNECT");
		public static KeyString TRIGGER_NODE_DISCONNECT = new KeyString("TRIGGER_NODE_DISCONNECT");
		/// <summary>
		/// The AND and OR keys have no TRIGGER_STRING_ counterpart. Of the fourteen condition keys,
		/// eleven have a list-box key with the same tail, UNIFORM_CYCLE has one with a related
		/// tail, and these two have none.
		/// </summary>
		public static KeyString TRIGGER_CONDITION_AND = new KeyString("TRIGGER_CONDITION_AND");
		public static KeyString TRIGGER_CONDITION_OR = new KeyString("TRIGGER_CONDITION_OR");
		#endregion

		#region リストボックスに出る文字列
		/// <summary>
		/// The thirteen list-box keys are KeyStringWithArg, so their declared type differs from the
		/// condition keys above. Eleven share a tail with a TRIGGER_ key, for example
		/// TRIGGER_STRING_POWER_ON and TRIGGER_POWER_ON; CYCLE_TIME and LIMITED_TIME_OFFER do not.
		/// </summary>
		public static KeyStringWithArg TRIGGER_STRING_POWER_ON = new KeyStringWithArg("TRIGGER_STRING_POWER_ON");
		public static KeyStringWithArg TRIGGER_STRING_SPECIFY_TIME = new KeyStringWithArg("TRIGGER_STRING_SPECIFY_TIME");
		public static KeyStringWithArg TRIGGER_STRING_CYCLE_TIME = new KeyStringWithArg("TRIGGER_STRING_CYCLE_TIME");
		/// <summary>
		/// LIMITED_TIME_OFFER has no TRIGGER_ condition key. The trigger editor's
		/// checkLimitedTimeOffer key and its start and end hour and minute labels are the other
		/// keys that carry the same words.
		/// </summary>
		public static KeyStringWithArg TRIGGER_STRING_LIMITED_TIME_OFFER = new KeyStringWithArg("TRIGGER_STRING_LIMITED_TIME_OFFER");
		public static KeyStringWithArg TRIGGER_STRING_DEVICE_THROUGH_ON = new KeyStringWithArg("TRIGGER_STRING_DEVICE_THROUGH_ON");
		public static KeyStringWithArg TRIGGER_STRING_DEVICE_THROUGH_OFF = new KeyStringWithArg("TRIGGER_STRING_DEVICE_THROUGH_OFF");
		public static KeyStringWithArg TRIGGER_STRING_DEVICE_CHANGE = new KeyStringWithArg("TRIGGER_STRING_DEVICE_CHANGE");
		public static KeyStringWithArg TRIGGER_STRING_DEVICE_BECOME_ON = new KeyStringWithArg("TRIGGER_STRING_DEVICE_BECOME_ON");
		public static KeyStringWithArg TRIGGER_STRING_DEVICE_BECOME_OFF = new KeyStringWithArg("TRIGGER_STRING_DEVICE_BECOME_OFF");
		public static KeyStringWithArg TRIGGER_STRING_CONDITION_THROUGH = new KeyStringWithArg("TRIGGER_STRING_CONDITION_THROUGH");
		public static KeyStringWithArg TRIGGER_STRING_CONDITION_BECOME = new KeyStringWithArg("TRIGGER_STRING_CONDITION_BECOME");
		public static KeyStringWithArg TRIGGER_STRING_NODE_CONNECT = new KeyStringWithArg("TRIGGER_STRING_NODE_CONNECT");
		public static KeyStringWithArg TRIGGER_STRING_NODE_DISCONNECT = new KeyStringWithArg("TRIGGER_STRING_NODE_DISCONNECT");
		#endregion
		#endregion
		
		#region <<<<<メインメニュー関連>>>>>
		/// <summary>
		/// Main menu keys follow "APST.MainMenu.&lt;MENU&gt;.&lt;ITEM&gt;", where MENU is FILE,
		/// EDIT, PROGRAM, CONFIGURE, TOOLS or HELP. A key with no ITEM segment, such as
		/// "APST.MainMenu.FILE", names the top menu itself. The fields are not in menu order, so
		/// find an item by its literal.
		/// </summary>
		public static KeyString APST_MainMenu_FILE = new KeyString("APST.MainMenu.FILE");
		/// <summary>
		/// Each menu field name replaces every dot, so "APST.MainMenu.FILE.HISTORY", with three
		/// dots, gives APST_MainMenu_FILE_HISTORY.
		/// </summary>
		public static KeyString APST_MainMenu_FILE_HISTORY = new KeyString("APST.MainMenu.FILE.HISTORY");
		public static KeyString APST_MainMenu_PROGRAM = new KeyString("APST.MainMenu.PROGRAM");
		public static KeyString APST_MainMenu_CONFIGURE = new KeyString("APST.MainMenu.CONFIGURE");
		public static KeyString APST_MainMenu_EDIT_CUT = new KeyString("APST.MainMenu.EDIT.CUT");
		public static KeyString APST_MainMenu_TOOLS_DEVICERESTORE = new KeyString("APST.MainMenu.TOOLS.DEVICERESTORE");
		public static KeyString APST_MainMenu_HELP_MANUAL = new KeyString("APST.MainMenu.HELP.MANUAL");
		public static KeyString APST_MainMenu_TOOLS_REMOTELOGOFF = new KeyString("APST.MainMenu.TOOLS.REMOTELOGOFF");
		/// <summary>
		/// The PROGRAM menu holds one key per language tail: VB, VC, CSNET, VBNET and EXCEL. The
		/// four tails other than EXCEL recur in the FILEPATH and METHOD keys near the end, as
		/// separate literals.
		/// </summary>
		public static KeyString APST_MainMenu_PROGRAM_VB = new KeyString("APST.MainMenu.PROGRAM.VB");
		public static KeyString APST_MainMenu_PROGRAM_VC = new KeyString("APST.MainMenu.PROGRAM.VC");
		public static KeyString APST_MainMenu_PROGRAM_CSNET = new KeyString("APST.MainMenu.PROGRAM.CSNET");
		public static KeyString APST_MainMenu_PROGRAM_EXCEL = new KeyString("APST.MainMenu.PROGRAM.EXCEL");
		public static KeyString APST_MainMenu_PROGRAM_VBNET = new KeyString("APST.MainMenu.PROGRAM.VBNET");
		public static KeyString APST_MainMenu_HELP_REGIST = new KeyString("APST.MainMenu.HELP.REGIST");
		public static KeyString APST_MainMenu_CONFIGURE_NETWORK = new KeyString("APST.MainMenu.CONFIGURE.NETWORK");
		/// <summary>
		/// EXCEL.MONITORING, and EXCEL.NEW below, add a fourth segment under PROGRAM.EXCEL, so they
		/// sit one level deeper than the other menu items.
		/// </summary>
		public static KeyString APST_MainMenu_PROGRAM_EXCEL_MONITORING = new KeyString("APST.MainMenu.PROGRAM.EXCEL.MONITORING");
		public static KeyString APST_MainMenu_TOOLS_NPJCHECK = new KeyString("APST.MainMenu.TOOLS.NPJCHECK");
		public static KeyString APST_MainMenu_FILE_NEW = new KeyString("APST.MainMenu.FILE.NEW");
		public static KeyString APST_MainMenu_TOOLS_DEVICEBACKUP = new KeyString("APST.MainMenu.TOOLS.DEVICEBACKUP");
		public static KeyString APST_MainMenu_PROGRAM_EXCEL_NEW = new KeyString("APST.MainMenu.PROGRAM.EXCEL.NEW");
		public static KeyString APST_MainMenu_FILE_PRINT = new KeyString("APST.MainMenu.FILE.PRINT");
		public static KeyString APST_MainMenu_EDIT_PASTE = new KeyString("APST.MainMenu.EDIT.PASTE");

		/// <summary>
		/// The EDIT keys are spread through this list: CUT and PASTE come earlier, COPY, UNDO and
		/// REDO here, and the EDIT menu key itself later.
		/// </summary>
		public static KeyString APST_MainMenu_EDIT_COPY = new KeyString("APST.MainMenu.EDIT.COPY");
		public static KeyString APST_MainMenu_EDIT_UNDO = new KeyString("APST.MainMenu.EDIT.UNDO");
		public static KeyString APST_MainMenu_EDIT_REDO = new KeyString("APST.MainMenu.EDIT.REDO");
		/// <summary>
		/// "APST.MainMenu.TOOLS" is the top-level tools entry. Its items, such as DEVICERESTORE and
		/// SRAMBACKUP, are separate keys with a fourth segment.
		/// </summary>
		public static KeyString APST_MainMenu_TOOLS = new KeyString("APST.MainMenu.TOOLS");
		public static KeyString APST_MainMenu_TOOLS_SRAMBACKUP = new KeyString("APST.MainMenu.TOOLS.SRAMBACKUP");
		public static KeyString APST_MainMenu_TOOLS_REMOTELOGIN = new KeyString("APST.MainMenu.TOOLS.REMOTELOGIN");
		public static KeyString APST_MainMenu_CONFIGURE_PROSERVER = new KeyString("APST.MainMenu.CONFIGURE.PROSERVER");
		/// <summary>
		/// CONFIGURE.TOOLTIP is a menu item key, not the tooltip of another control. It has the
		/// same menu-item form as CONFIGURE.NETWORK.
		/// </summary>
		public static KeyString APST_MainMenu_CONFIGURE_TOOLTIP = new KeyString("APST.MainMenu.CONFIGURE.TOOLTIP");
		public static KeyString APST_MainMenu_TOOLS_GPSCREENSAVE = new KeyString("APST.MainMenu.TOOLS.GPSCREENSAVE");
		public static KeyString APST_MainMenu_PROGRAM_DECLARE = new KeyString("APST.MainMenu.PROGRAM.DECLARE");
		public static KeyString APST_MainMenu_PROGRAM_HEADER = new KeyString("APST.MainMenu.PROGRAM.HEADER");
		public static KeyString APST_MainMenu_TOOLS_FACTORYGATEWAY = new KeyString("APST.MainMenu.TOOLS.FACTORYGATEWAY");
		public static KeyString APST_MainMenu_FILE_SAVEAS = new KeyString("APST.MainMenu.FILE.SAVEAS");
		public static KeyString APST_MainMenu_FILE_IMPORT = new KeyString("APST.MainMenu.FILE.IMPORT");
		public static KeyString APST_MainMenu_HELP_VERSION = new KeyString("APST.MainMenu.HELP.VERSION");
		public static KeyString APST_MainMenu_PROGRAM_WRITER = new KeyString("APST.MainMenu.PROGRAM.WRITER");
		public static KeyString APST_MainMenu_HELP_NEWVERSION = new KeyString("APST.MainMenu.HELP.NEWVERSION");
		public static KeyString APST_MainMenu_FILE_EXPORT = new KeyString("APST.MainMenu.FILE.EXPORT");
		public static KeyString APST_MainMenu_PROGRAM_READER = new KeyString("APST.MainMenu.PROGRAM.READER");
		public static KeyString APST_MainMenu_TOOLS_READTIMETEST = new KeyString("APST.MainMenu.TOOLS.READTIMETEST");
		public static KeyString APST_MainMenu_FILE_SAVE = new KeyString("APST.MainMenu.FILE.SAVE");
		public static KeyString APST_MainMenu_FILE_OPEN = new KeyString("APST.MainMenu.FILE.OPEN");
		public static KeyString APST_MainMenu_FILE_EXIT = new KeyString("APST.MainMenu.FILE.EXIT");
		/// <summary>
		/// The EDIT and HELP top-level keys are declared after most of their items. Their order
		/// does not matter, because no initializer refers to another field.
		/// </summary>
		public static KeyString APST_MainMenu_EDIT = new KeyString("APST.MainMenu.EDIT");
		public static KeyString APST_MainMenu_HELP = new KeyString("APST.MainMenu.HELP");
		/// <summary>
		/// HELP.HOMEPAGE is the menu text key; URL_HOMEPAGE near the end is a separate key with no
		/// prefix.
		/// </summary>
		public static KeyString APST_MainMenu_HELP_HOMEPAGE = new KeyString("APST.MainMenu.HELP.HOMEPAGE");
		#endregion

		#region 各フォームのキー
		/// <summary>
		/// Form keys follow "Area.Form.Control.Property": "APST.Start.NpjOpenDialog.btnNew.Text"
		/// names the Text of btnNew on NpjOpenDialog in the Start area. A key that ends with
		/// ".Text" right after the form name, as here, names the form itself.
		/// </summary>
		public static KeyString APST_AboutDialog_Text = new KeyString("APST.AboutDialog.Text");

		/// <summary>
		/// NpjOpenDialog's own title key has one segment fewer than its controls' keys. Its three
		/// controls each end in ".Text".
		/// </summary>
		public static KeyString APST_Start_NpjOpenDialog_Text = new KeyString("APST.Start.NpjOpenDialog.Text");
		public static KeyString APST_Start_NpjOpenDialog_btnNew_Text = new KeyString("APST.Start.NpjOpenDialog.btnNew.Text");
		public static KeyString APST_Start_NpjOpenDialog_btnOpen_Text = new KeyString("APST.Start.NpjOpenDialog.btnOpen.Text");
		public static KeyString APST_Start_NpjOpenDialog_lblRecentlyFile_Text = new KeyString("APST.Start.NpjOpenDialog.lblRecentlyFile.Text");


		/// <summary>
		/// The two lblInfo keys add a number after the property, giving "lblInfo.Text.1" and
		/// "lblInfo.Text.2". This series starts at 1 and has no ".Text.0".
		/// </summary>
		public static KeyString APST_Start_StartMenu_lblInfo_Text_1 = new KeyString("APST.Start.StartMenu.lblInfo.Text.1");
		public static KeyString APST_Start_StartMenu_lblInfo_Text_2 = new KeyString("APST.Start.StartMenu.lblInfo.Text.2");

		/// <summary>
		/// The gbEasy group box key comes first. Its four buttons, btnReport, btnRecipe, btnLogging
		/// and btnMail, follow in the same "StartMenu.&lt;control&gt;.Text" form.
		/// </summary>
		public static KeyString APST_Start_StartMenu_gbEasy_Text = new KeyString("APST.Start.StartMenu.gbEasy.Text");
		public static KeyString APST_Start_StartMenu_btnReport_Text = new KeyString("APST.Start.StartMenu.btnReport.Text");
		public static KeyString APST_Start_StartMenu_btnRecipe_Text = new KeyString("APST.Start.StartMenu.btnRecipe.Text");
		public static KeyString APST_Start_StartMenu_btnLogging_Text = new KeyString("APST.Start.StartMenu.btnLogging.Text");
		public static KeyString APST_Start_StartMenu_btnMail_Text = new KeyString("APST.Start.StartMenu.btnMail.Text");

		/// <summary>
		/// gbProgram is a second group box on the start menu. Its key has no numbered or InfoDialog
		/// companion.
		/// </summary>
		public static KeyString APST_Start_StartMenu_gbProgram_Text = new KeyString("APST.Start.StartMenu.gbProgram.Text");

		/// <summary>
		/// Each of the four label keys is followed by an "InfoDialog.&lt;word&gt;" key for the same
		/// word: Communication, Watch, Application and Debug. The InfoDialog keys have no property
		/// segment.
		/// </summary>
		public static KeyString APST_Start_StartMenu_lblCommunication_Text = new KeyString("APST.Start.StartMenu.lblCommunication.Text");
		public static KeyString APST_Start_StartMenu_InfoDialog_Communication = new KeyString("APST.Start.StartMenu.InfoDialog.Communication");
		public static KeyString APST_Start_StartMenu_lblWatch_Text = new KeyString("APST.Start.StartMenu.lblWatch.Text");
		public static KeyString APST_Start_StartMenu_InfoDialog_Watch = new KeyString("APST.Start.StartMenu.InfoDialog.Watch");
		public static KeyString APST_Start_StartMenu_lblApplication_Text = new KeyString("APST.Start.StartMenu.lblApplication.Text");
		public static KeyString APST_Start_StartMenu_InfoDialog_Application = new KeyString("APST.Start.StartMenu.InfoDialog.Application");
		public static KeyString APST_Start_StartMenu_lblDebug_Text = new KeyString("APST.Start.StartMenu.lblDebug.Text");
		public static KeyString APST_Start_StartMenu_InfoDialog_Debug = new KeyString("APST.Start.StartMenu.InfoDialog.Debug");

		/// <summary>
		/// btnGuid keeps the same spelling in this text key and in its tooltip key
		/// "APST.Start.MenuBox.btnGuid.ToolTip", which sits under MenuBox rather than StartMenu.
		/// </summary>
		public static KeyString APST_Start_StartMenu_btnGuid_Text = new KeyString("APST.Start.StartMenu.btnGuid.Text");

		/// <summary>
		/// htmlMessage keys add a tail after "htmlMessage.Html.". ProServer stands alone here,
		/// while the eight below take their tails from control names.
		/// </summary>
		public static KeyString APST_Start_StartMenu_htmlMessage_Html_ProServer = new KeyString("APST.Start.StartMenu.htmlMessage.Html.ProServer");

		/// <summary>
		/// The eight htmlMessage keys reuse the names of the four buttons and four labels above as
		/// tails, for example "htmlMessage.Html.btnReport". A start menu control that needs both a
		/// text and an htmlMessage key needs two fields.
		/// </summary>
		public static KeyString APST_Start_StartMenu_htmlMessage_Html_btnReport = new KeyString("APST.Start.StartMenu.htmlMessage.Html.btnReport");
		public static KeyString APST_Start_StartMenu_htmlMessage_Html_btnRecipe = new KeyString("APST.Start.StartMenu.htmlMessage.Html.btnRecipe");
		public static KeyString APST_Start_StartMenu_htmlMessage_Html_btnLogging = new KeyString("APST.Start.StartMenu.htmlMessage.Html.btnLogging");
		public static KeyString APST_Start_StartMenu_htmlMessage_Html_btnMail = new KeyString("APST.Start.StartMenu.htmlMessage.Html.btnMail");
		public static KeyString APST_Start_StartMenu_htmlMessage_Html_lblCommunication = new KeyString("APST.Start.StartMenu.htmlMessage.Html.lblCommunication");
		public static KeyString APST_Start_StartMenu_htmlMessage_Html_lblWatch = new KeyString("APST.Start.StartMenu.htmlMessage.Html.lblWatch");
		public static KeyString APST_Start_StartMenu_htmlMessage_Html_lblApplication = new KeyString("APST.Start.StartMenu.htmlMessage.Html.lblApplication");
		public static KeyString APST_Start_StartMenu_htmlMessage_Html_lblDebug = new KeyString("APST.Start.StartMenu.htmlMessage.Html.lblDebug");

		/// <summary>
		/// MenuBox tooltip keys end in ".ToolTip". flvNpjFile and rlvNpjFile are two different
		/// controls whose names differ only in the first letter.
		/// </summary>
		public static KeyString APST_Start_MenuBox_flvNpjFile_ToolTip = new KeyString("APST.Start.MenuBox.flvNpjFile.ToolTip");
		public static KeyString APST_Start_MenuBox_btnRef_ToolTip = new KeyString("APST.Start.MenuBox.btnRef.ToolTip");
		public static KeyString APST_Start_MenuBox_rlvNpjFile_ToolTip = new KeyString("APST.Start.MenuBox.rlvNpjFile.ToolTip");
		public static KeyString APST_Start_MenuBox_btnGuid_ToolTip = new KeyString("APST.Start.MenuBox.btnGuid.ToolTip");


		/// <summary>
		/// Three save menu keys end in a property, but btnSaveAndReload ends at the control name
		/// with no ".Text". Its field name likewise has no trailing _Text.
		/// </summary>
		public static KeyString APST_Save_MenuBox_chkBackFile_Text = new KeyString("APST.Save.MenuBox.chkBackFile.Text");
		public static KeyString APST_Save_MenuBox_chkPassWord_Text = new KeyString("APST.Save.MenuBox.chkPassWord.Text");
		public static KeyString APST_Save_MenuBox_btnPassWord_Text = new KeyString("APST.Save.MenuBox.btnPassWord.Text");
		public static KeyString APST_Save_MenuBox_btnSaveAndReload = new KeyString("APST.Save.MenuBox.btnSaveAndReload");

		/// <summary>
		/// The first key is the dialog title and the six after it name its labels and buttons.
		/// NowPassWord, NewPassWord and SurePassWord are three separate labels.
		/// </summary>
		public static KeyString APST_Save_SavePassWordEditDialog_Text = new KeyString("APST.Save.SavePassWordEditDialog.Text");
		public static KeyString APST_Save_SavePassWordEditDialog_lblInfo_Text = new KeyString("APST.Save.SavePassWordEditDialog.lblInfo.Text");
		public static KeyString APST_Save_SavePassWordEditDialog_lblNowPassWord_Text = new KeyString("APST.Save.SavePassWordEditDialog.lblNowPassWord.Text");
		public static KeyString APST_Save_SavePassWordEditDialog_lblNewPassWord_Text = new KeyString("APST.Save.SavePassWordEditDialog.lblNewPassWord.Text");
		public static KeyString APST_Save_SavePassWordEditDialog_lblSurePassWord_Text = new KeyString("APST.Save.SavePassWordEditDialog.lblSurePassWord.Text");
		public static KeyString APST_Save_SavePassWordEditDialog_btnChange_Text = new KeyString("APST.Save.SavePassWordEditDialog.btnChange.Text");
		public static KeyString APST_Save_SavePassWordEditDialog_btnCommit_Text = new KeyString("APST.Save.SavePassWordEditDialog.btnCommit.Text");

		/// <summary>
		/// The input dialog follows the edit dialog's pattern on a smaller scale: a title, lblInfo
		/// and a single password label.
		/// </summary>
		public static KeyString APST_Save_SavePassWordInputDialog_Text = new KeyString("APST.Save.SavePassWordInputDialog.Text");
		public static KeyString APST_Save_SavePassWordInputDialog_lblInfo_Text = new KeyString("APST.Save.SavePassWordInputDialog.lblInfo.Text");
		public static KeyString APST_Save_SavePassWordInputDialog_lblPassWord_Text = new KeyString("APST.Save.SavePassWordInputDialog.lblPassWord.Text");

		/// <summary>
		/// SaveMain has two tab keys, tpBasic and tpHistory; the keys after them belong to the
		/// controls on those tabs.
		/// </summary>
		public static KeyString APST_Save_SaveMain_tpBasic_Text = new KeyString("APST.Save.SaveMain.tpBasic.Text");
		public static KeyString APST_Save_SaveMain_tpHistory_Text = new KeyString("APST.Save.SaveMain.tpHistory.Text");
		public static KeyString APST_Save_SaveMain_lblFolder_Text = new KeyString("APST.Save.SaveMain.lblFolder.Text");
		public static KeyString APST_Save_SaveMain_lblFile_Text = new KeyString("APST.Save.SaveMain.lblFile.Text");
		public static KeyString APST_Save_SaveMain_lblFullPath_Text = new KeyString("APST.Save.SaveMain.lblFullPath.Text");
		public static KeyString APST_Save_SaveMain_lblTitle_Text = new KeyString("APST.Save.SaveMain.lblTitle.Text");
		/// <summary>
		/// Grid keys use CaptionText for the grid (dg...) and HeaderText for each column (dgc...).
		/// The document grid has three column keys here: Relation, DocFile and DocFolder.
		/// </summary>
		public static KeyString APST_Save_SaveMain_dgDocument_CaptionText = new KeyString("APST.Save.SaveMain.dgDocument.CaptionText");
		public static KeyString APST_Save_SaveMain_dgcRelation_HeaderText = new KeyString("APST.Save.SaveMain.dgcRelation.HeaderText");
		public static KeyString APST_Save_SaveMain_dgcDocFile_HeaderText = new KeyString("APST.Save.SaveMain.dgcDocFile.HeaderText");
		public static KeyString APST_Save_SaveMain_dgcDocFolder_HeaderText = new KeyString("APST.Save.SaveMain.dgcDocFolder.HeaderText");


		/// <summary>
		/// The history tab labels ManageNumber, Comment, Company, Charge and Build also appear
		/// under HistoryInputDialog. The two sets are different literals, so editing one leaves the
		/// other unchanged.
		/// </summary>
		public static KeyString APST_Save_SaveMain_lblManageNumber_Text = new KeyString("APST.Save.SaveMain.lblManageNumber.Text");
		public static KeyString APST_Save_SaveMain_lblComment_Text = new KeyString("APST.Save.SaveMain.lblComment.Text");
		public static KeyString APST_Save_SaveMain_lblCompany_Text = new KeyString("APST.Save.SaveMain.lblCompany.Text");
		public static KeyString APST_Save_SaveMain_lblCharge_Text = new KeyString("APST.Save.SaveMain.lblCharge.Text");
		public static KeyString APST_Save_SaveMain_lblBuild_Text = new KeyString("APST.Save.SaveMain.lblBuild.Text");
		/// <summary>
		/// The history grid has eight column keys, each ending in ".HeaderText": No, Number, Date,
		/// Comment, Company, Charge, File and Folder.
		/// </summary>
		public static KeyString APST_Save_SaveMain_dgHistory_CaptionText = new KeyString("APST.Save.SaveMain.dgHistory.CaptionText");
		public static KeyString APST_Save_SaveMain_dgcNo_HeaderText = new KeyString("APST.Save.SaveMain.dgcNo.HeaderText");
		public static KeyString APST_Save_SaveMain_dgcNumber_HeaderText = new KeyString("APST.Save.SaveMain.dgcNumber.HeaderText");
		public static KeyString APST_Save_SaveMain_dgcDate_HeaderText = new KeyString("APST.Save.SaveMain.dgcDate.HeaderText");
		public static KeyString APST_Save_SaveMain_dgcComment_HeaderText = new KeyString("APST.Save.SaveMain.dgcComment.HeaderText");
		public static KeyString APST_Save_SaveMain_dgcCompany_HeaderText = new KeyString("APST.Save.SaveMain.dgcCompany.HeaderText");
		public static KeyString APST_Save_SaveMain_dgcCharge_HeaderText = new KeyString("APST.Save.SaveMain.dgcCharge.HeaderText");
		public static KeyString APST_Save_SaveMain_dgcFile_HeaderText = new KeyString("APST.Save.SaveMain.dgcFile.HeaderText");
		public static KeyString APST_Save_SaveMain_dgcFolder_HeaderText = new KeyString("APST.Save.SaveMain.dgcFolder.HeaderText");


		/// <summary>
		/// HistoryInputDialog has chkHistory besides the five labels it shares by name with the
		/// history tab.
		/// </summary>
		public static KeyString APST_Save_HistoryInputDialog_Text = new KeyString("APST.Save.HistoryInputDialog.Text");
		public static KeyString APST_Save_HistoryInputDialog_lblManageNumber_Text = new KeyString("APST.Save.HistoryInputDialog.lblManageNumber.Text");
		public static KeyString APST_Save_HistoryInputDialog_lblComment_Text = new KeyString("APST.Save.HistoryInputDialog.lblComment.Text");
		public static KeyString APST_Save_HistoryInputDialog_lblCompany_Text = new KeyString("APST.Save.HistoryInputDialog.lblCompany.Text");
		public static KeyString APST_Save_HistoryInputDialog_lblCharge_Text = new KeyString("APST.Save.HistoryInputDialog.lblCharge.Text");
		public static KeyString APST_Save_HistoryInputDialog_lblBuild_Text = new KeyString("APST.Save.HistoryInputDialog.lblBuild.Text");
		public static KeyString APST_Save_HistoryInputDialog_chkHistory_Text = new KeyString("APST.Save.HistoryInputDialog.chkHistory.Text");


		/// <summary>
		/// These are the transfer menu keys for three buttons. btnErase also has DeleteText and
		/// TollTipMessage keys, declared near the end in other forms.
		/// </summary>
		public static KeyString APST_Transfer_MenuBox_btnTransfer_Text = new KeyString("APST.Transfer.MenuBox.btnTransfer.Text");
		public static KeyString APST_Transfer_MenuBox_btnErase_Text = new KeyString("APST.Transfer.MenuBox.btnErase.Text");
		public static KeyString APST_Transfer_MenuBox_btnOnLineCheck_Text = new KeyString("APST.Transfer.MenuBox.btnOnLineCheck.Text");
		/// <summary>
		/// TransferMain labels come first, then chkAll, then the column headers Node, IPAddress,
		/// Status, FileName, Number and Build.
		/// </summary>
		public static KeyString APST_Transfer_TransferMain_lblNpj_Text = new KeyString("APST.Transfer.TransferMain.lblNpj.Text");
		public static KeyString APST_Transfer_TransferMain_lblFileTitle_Text = new KeyString("APST.Transfer.TransferMain.lblFileTitle.Text");
		public static KeyString APST_Transfer_TransferMain_lblNumberTitle_Text = new KeyString("APST.Transfer.TransferMain.lblNumberTitle.Text");
		public static KeyString APST_Transfer_TransferMain_lblBuildTitle_Text = new KeyString("APST.Transfer.TransferMain.lblBuildTitle.Text");
		public static KeyString APST_Transfer_TransferMain_chkAll_Text = new KeyString("APST.Transfer.TransferMain.chkAll.Text");
		public static KeyString APST_Transfer_TransferMain_chNode_Text = new KeyString("APST.Transfer.TransferMain.chNode.Text");
		public static KeyString APST_Transfer_TransferMain_chIPAddress_Text = new KeyString("APST.Transfer.TransferMain.chIPAddress.Text");
		public static KeyString APST_Transfer_TransferMain_chStatus_Text = new KeyString("APST.Transfer.TransferMain.chStatus.Text");
		public static KeyString APST_Transfer_TransferMain_chFileName_Text = new KeyString("APST.Transfer.TransferMain.chFileName.Text");
		public static KeyString APST_Transfer_TransferMain_chNumber_Text = new KeyString("APST.Transfer.TransferMain.chNumber.Text");
		public static KeyString APST_Transfer_TransferMain_chBuild_Text = new KeyString("APST.Transfer.TransferMain.chBuild.Text");
		/// <summary>
		/// The two checkbox keys use "chk" while the column keys around them use "ch". The prefix
		/// is part of the literal, so chkPASV and a "chPASV" would be different keys.
		/// </summary>
		public static KeyString APST_Transfer_TransferMain_chkPASV_Text = new KeyString("APST.Transfer.TransferMain.chkPASV.Text");
		public static KeyString APST_Transfer_TransferMain_chkVerifyConnectStructure_Text = new KeyString("APST.Transfer.TransferMain.chkVerifyConnectStructure.Text");

		// ★2008/04/08：右クリックポップアップメニューに加えたい文字列
		public static KeyString APST_Transfer_TransferMain_chStatusOrFileName_Text = new KeyString("APST.Transfer.TransferMain.chStatusOrFileName.Text");
		/// <summary>
		/// chLastTrDate and chConnectionConstruction extend the column header set after
		/// chStatusOrFileName. All three follow the "TransferMain.&lt;control&gt;.Text" form.
		/// </summary>
		public static KeyString APST_Transfer_TransferMain_chLastTrDate_Text = new KeyString("APST.Transfer.TransferMain.chLastTrDate.Text");
		public static KeyString APST_Transfer_TransferMain_chConnectionConstruction_Text = new KeyString("APST.Transfer.TransferMain.chConnectionConstruction.Text");

		/// <summary>
		/// The status menu has four button keys here. btnDevAcsLog, declared near the end, is a
		/// fifth in the same form.
		/// </summary>
		public static KeyString APST_Status_MenuBox_btnStatusMonitor_Text = new KeyString("APST.Status.MenuBox.btnStatusMonitor.Text");
		public static KeyString APST_Status_MenuBox_btnDeviceMonitor_Text = new KeyString("APST.Status.MenuBox.btnDeviceMonitor.Text");
		public static KeyString APST_Status_MenuBox_btnSymbolMonitor_Text = new KeyString("APST.Status.MenuBox.btnSymbolMonitor.Text");
		public static KeyString APST_Status_MenuBox_btnLogViewer_Text = new KeyString("APST.Status.MenuBox.btnLogViewer.Text");
		public static KeyString APST_Status_StatusMain_lblTitle_Text = new KeyString("APST.Status.StatusMain.lblTitle.Text");
		/// <summary>
		/// lblStatus.Text.0 to .2 number the status label texts from 0. ".Text.3" continues the
		/// series among the server state keys near the end, so the series is split.
		/// </summary>
		public static KeyString APST_Status_StatusMain_lblStatus_Text_0 = new KeyString("APST.Status.StatusMain.lblStatus.Text.0");
		public static KeyString APST_Status_StatusMain_lblStatus_Text_1 = new KeyString("APST.Status.StatusMain.lblStatus.Text.1");
		public static KeyString APST_Status_StatusMain_lblStatus_Text_2 = new KeyString("APST.Status.StatusMain.lblStatus.Text.2");
		public static KeyString APST_Status_StatusMain_btnStart_Text = new KeyString("APST.Status.StatusMain.btnStart.Text");
		public static KeyString APST_Status_StatusMain_btnStop_Text = new KeyString("APST.Status.StatusMain.btnStop.Text");
		public static KeyString APST_Status_StatusMain_lblFileTitle_Text = new KeyString("APST.Status.StatusMain.lblFileTitle.Text");
		public static KeyString APST_Status_StatusMain_lblBuildTitle_Text = new KeyString("APST.Status.StatusMain.lblBuildTitle.Text");
		/// <summary>
		/// lblMessage has only ".Text.0" here. The trailing 0 is part of the literal, so
		/// "lblMessage.Text" without it is a different key.
		/// </summary>
		public static KeyString APST_Status_StatusMain_lblMessage_Text_0 = new KeyString("APST.Status.StatusMain.lblMessage.Text.0");
		public static KeyString APST_Status_StatusMain_btnReLoad_Text = new KeyString("APST.Status.StatusMain.btnReLoad.Text");


		/// <summary>
		/// ProjectLink keys sit under "DradeVia.Station.Controls.", one segment deeper than the
		/// form keys. "DradeVia.Station.Controls.ProjectLink.rbFile.Text" names the rbFile radio
		/// button's text.
		/// </summary>
		public static KeyString DradeVia_Station_Controls_ProjectLink_rbFile_Text = new KeyString("DradeVia.Station.Controls.ProjectLink.rbFile.Text");
		public static KeyString DradeVia_Station_Controls_ProjectLink_rbOnLine_Text = new KeyString("DradeVia.Station.Controls.ProjectLink.rbOnLine.Text");
		public static KeyString DradeVia_Station_Controls_ProjectLink_rbOnLine_ToolTip = new KeyString("DradeVia.Station.Controls.ProjectLink.rbOnLine.ToolTip");
		public static KeyString DradeVia_Station_Controls_ProjectLink_cbAutoUpdate_Text = new KeyString("DradeVia.Station.Controls.ProjectLink.cbAutoUpdate.Text");
		public static KeyString DradeVia_Station_Controls_ProjectLink_cbAutoUpdate_ToolTip = new KeyString("DradeVia.Station.Controls.ProjectLink.cbAutoUpdate.ToolTip");
		public static KeyString DradeVia_Station_Controls_ProjectLink_btnUpdate_ToolTip = new KeyString("DradeVia.Station.Controls.ProjectLink.btnUpdate.ToolTip");
		/// <summary>
		/// For btnRef the last segment is a filter name, FilterGP or FilterAGP, rather than Text or
		/// ToolTip. Each filter is its own key.
		/// </summary>
		public static KeyString DradeVia_Station_Controls_ProjectLink_btnRef_FilterGP = new KeyString("DradeVia.Station.Controls.ProjectLink.btnRef.FilterGP");
		public static KeyString DradeVia_Station_Controls_ProjectLink_btnRef_FilterAGP = new KeyString("DradeVia.Station.Controls.ProjectLink.btnRef.FilterAGP");
		/// <summary>
		/// The station menu box has two tab keys, tpTree and tpList.
		/// </summary>
		public static KeyString DradeVia_Station_MenuBox_tpTree_Text = new KeyString("DradeVia.Station.MenuBox.tpTree.Text");
		public static KeyString DradeVia_Station_MenuBox_tpList_Text = new KeyString("DradeVia.Station.MenuBox.tpList.Text");
		public static KeyString DradeVia_Station_StationProperty_lblStationName_Text = new KeyString("DradeVia.Station.StationProperty.lblStationName.Text");
		/// <summary>
		/// LinkMessage keys are numbered from 0. Numbers 0 to 2 are here and 3 is declared near the
		/// end, so the series is split across the class.
		/// </summary>
		public static KeyString DradeVia_Station_StationProperty_LinkMessage_0 = new KeyString("DradeVia.Station.StationProperty.LinkMessage.0");
		public static KeyString DradeVia_Station_StationProperty_LinkMessage_1 = new KeyString("DradeVia.Station.StationProperty.LinkMessage.1");
		public static KeyString DradeVia_Station_StationProperty_LinkMessage_2 = new KeyString("DradeVia.Station.StationProperty.LinkMessage.2");
		public static KeyString DradeVia_Station_DriverInfoForGP_lblSeparateLimit_Text = new KeyString("DradeVia.Station.DriverInfoForGP.lblSeparateLimit.Text");
		/// <summary>
		/// AGPNodePLCEditor has Add and Delete button keys, and btnDelete has both a Text key and a
		/// Message key.
		/// </summary>
		public static KeyString DradeVia_Station_AGPNodePLCEditor_btnAdd_Text = new KeyString("DradeVia.Station.AGPNodePLCEditor.btnAdd.Text");
		public static KeyString DradeVia_Station_AGPNodePLCEditor_btnDelete_Text = new KeyString("DradeVia.Station.AGPNodePLCEditor.btnDelete.Text");
		/// <summary>
		/// btnDelete.Message is declared as KeyStringWithArg while its neighbours are KeyString, so
		/// every use of it gets a different type.
		/// </summary>
		public static KeyStringWithArg DradeVia_Station_AGPNodePLCEditor_btnDelete_Message = new KeyStringWithArg("DradeVia.Station.AGPNodePLCEditor.btnDelete.Message");
		/// <summary>
		/// The four AGP tab keys carry their number inside the control name (tpAGP1 to tpAGP4), not
		/// as a trailing segment, and count from 1.
		/// </summary>
		public static KeyString DradeVia_Station_AGPNodePLCEditor_tpAGP1_Text = new KeyString("DradeVia.Station.AGPNodePLCEditor.tpAGP1.Text");
		public static KeyString DradeVia_Station_AGPNodePLCEditor_tpAGP2_Text = new KeyString("DradeVia.Station.AGPNodePLCEditor.tpAGP2.Text");
		public static KeyString DradeVia_Station_AGPNodePLCEditor_tpAGP3_Text = new KeyString("DradeVia.Station.AGPNodePLCEditor.tpAGP3.Text");
		public static KeyString DradeVia_Station_AGPNodePLCEditor_tpAGP4_Text = new KeyString("DradeVia.Station.AGPNodePLCEditor.tpAGP4.Text");

		/// <summary>
		/// The PLCGroupForAGP keys are lblPort, btnPort, lblMAX, a column header, and a delete
		/// button tooltip nested one level deeper inside dgdPLC.
		/// </summary>
		public static KeyString DradeVia_Station_PLCGroupForAGP_lblPort_Text = new KeyString("DradeVia.Station.PLCGroupForAGP.lblPort.Text");
		public static KeyString DradeVia_Station_PLCGroupForAGP_btnPort_Text = new KeyString("DradeVia.Station.PLCGroupForAGP.btnPort.Text");
		public static KeyString DradeVia_Station_PLCGroupForAGP_lblMAX_Text = new KeyString("DradeVia.Station.PLCGroupForAGP.lblMAX.Text");
		public static KeyString DradeVia_Station_PLCGroupForAGP_dgtbcSummary_HeaderText = new KeyString("DradeVia.Station.PLCGroupForAGP.dgtbcSummary.HeaderText");
		public static KeyString DradeVia_Station_PLCGroupForAGP_dgdPLC_DeleteButton_ToolTip = new KeyString("DradeVia.Station.PLCGroupForAGP.dgdPLC.DeleteButton.ToolTip");

		/// <summary>
		/// More StationProperty keys: cbProjectLink's text and the tooltips for btnRegister and
		/// btnCancel. The generic "btnRegister.Text" and "btnCancel.Text" are separate keys.
		/// </summary>
		public static KeyString DradeVia_Station_StationProperty_cbProjectLink_Text = new KeyString("DradeVia.Station.StationProperty.cbProjectLink.Text");
		public static KeyString DradeVia_Station_StationProperty_btnRegister_ToolTip = new KeyString("DradeVia.Station.StationProperty.btnRegister.ToolTip");
		public static KeyString DradeVia_Station_StationProperty_btnCancel_ToolTip = new KeyString("DradeVia.Station.StationProperty.btnCancel.ToolTip");

		/// <summary>
		/// AddDialog has only its title key here.
		/// </summary>
		public static KeyString DradeVia_Station_AddDialog_Text = new KeyString("DradeVia.Station.AddDialog.Text");

		/// <summary>
		/// StationFindDialog has a chState column, two item texts numbered .0 and .1, lblTime,
		/// three lblComment texts numbered .1 to .3, and btnEnter. Its lvStation and btnCancel
		/// tooltip keys are declared near the end with underscores instead of dots in the literal.
		/// </summary>
		public static KeyString DradeVia_Station_StationFindDialog_lvStation_chState_Text = new KeyString("DradeVia.Station.StationFindDialog.lvStation.chState.Text");
		public static KeyString DradeVia_Station_StationFindDialog_lblTime_Text = new KeyString("DradeVia.Station.StationFindDialog.lblTime.Text");
		public static KeyString DradeVia_Station_StationFindDialog_lvStation_Item_Text_0 = new KeyString("DradeVia.Station.StationFindDialog.lvStation.Item.Text.0");
		public static KeyString DradeVia_Station_StationFindDialog_lvStation_Item_Text_1 = new KeyString("DradeVia.Station.StationFindDialog.lvStation.Item.Text.1");
		public static KeyString DradeVia_Station_StationFindDialog_lblComment_Text_1 = new KeyString("DradeVia.Station.StationFindDialog.lblComment.Text.1");
		public static KeyString DradeVia_Station_StationFindDialog_lblComment_Text_2 = new KeyString("DradeVia.Station.StationFindDialog.lblComment.Text.2");
		public static KeyString DradeVia_Station_StationFindDialog_lblComment_Text_3 = new KeyString("DradeVia.Station.StationFindDialog.lblComment.Text.3");
		public static KeyString DradeVia_Station_StationFindDialog_btnEnter_Text = new KeyString("DradeVia.Station.StationFindDialog.btnEnter.Text");

		/// <summary>
		/// The SymbolSheet labels Name, DataType, Relation, Address and Number each have a matching
		/// ".ToolTip" key further down. lblComment has only the tooltip key.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolSheet_lblName_Text = new KeyString("DradeVia.Symbol.SymbolSheet.lblName.Text");
		public static KeyString DradeVia_Symbol_SymbolSheet_lblDataType_Text = new KeyString("DradeVia.Symbol.SymbolSheet.lblDataType.Text");
		public static KeyString DradeVia_Symbol_SymbolSheet_lblRelation_Text = new KeyString("DradeVia.Symbol.SymbolSheet.lblRelation.Text");
		public static KeyString DradeVia_Symbol_SymbolSheet_lblAddress_Text = new KeyString("DradeVia.Symbol.SymbolSheet.lblAddress.Text");
		public static KeyString DradeVia_Symbol_SymbolSheet_lblNumber_Text = new KeyString("DradeVia.Symbol.SymbolSheet.lblNumber.Text");
		/// <summary>
		/// UserDefLabel.COMMENT ends in an uppercase segment with no Text or ToolTip property.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolSheet_UserDefLabel_COMMENT = new KeyString("DradeVia.Symbol.SymbolSheet.UserDefLabel.COMMENT");

		/// <summary>
		/// This is SymbolSheetAddDialog's title key. Its cbMachineName and ptxtSheetName tooltip
		/// keys are declared near the end with underscores in the literal.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolSheetAddDialog_Text = new KeyString("DradeVia.Symbol.SymbolSheetAddDialog.Text");
		/// <summary>
		/// These keys share "DradeVia.Symbol.MenuBox.btnCheck." and differ only in their final
		/// uppercase segment.
		/// </summary>
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_NODE = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.NODE");
		/// <summary>
		/// The btnCheck family has eleven uppercase tails: NODE, MACHINE, DUPLICATION, CHECK,
		/// STARTADDRESS, ENDADDRESS, SYMBOLSHEETNAME, DATATYPE, SYMBOLNAME, LOCALSYMBOL and
		/// GLOBALSYMBOL. "btnCheck.Text" and "btnCheck.ToolTip" share the prefix but have
		/// mixed-case tails and are declared further down.
		/// </summary>
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_MACHINE = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.MACHINE");
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_DUPLICATION = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.DUPLICATION");
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_CHECK = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.CHECK");
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_STARTADDRESS = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.STARTADDRESS");
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_ENDADDRESS = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.ENDADDRESS");
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_SYMBOLSHEETNAME = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.SYMBOLSHEETNAME");
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_DATATYPE = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.DATATYPE");
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_SYMBOLNAME = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.SYMBOLNAME");
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_LOCALSYMBOL = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.LOCALSYMBOL");
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_GLOBALSYMBOL = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.GLOBALSYMBOL");

		/// <summary>
		/// There are nine MenuBox tooltip keys, one per button, each
		/// "MenuBox.&lt;button&gt;.ToolTip". The buttons are Grouping, GroupRelease, SymbolInsert,
		/// SymbolDelete, SymbolCopy, SymbolCut, SymbolPaste, SheetAdd and SheetDelete.
		/// </summary>
		public static KeyString DradeVia_Symbol_MenuBox_btnGrouping_ToolTip = new KeyString("DradeVia.Symbol.MenuBox.btnGrouping.ToolTip"); // ★2008/04/18：グループ項目作成ボタンのツールチップ
		public static KeyString DradeVia_Symbol_MenuBox_btnGroupRelease_ToolTip = new KeyString("DradeVia.Symbol.MenuBox.btnGroupRelease.ToolTip"); // ★2008/04/18：グループ解除ボタンのツールチップ
		public static KeyString DradeVia_Symbol_MenuBox_btnSymbolInsert_ToolTip = new KeyString("DradeVia.Symbol.MenuBox.btnSymbolInsert.ToolTip"); // ★2008/04/18：挿入ボタンのツールチップ
		public static KeyString DradeVia_Symbol_MenuBox_btnSymbolDelete_ToolTip = new KeyString("DradeVia.Symbol.MenuBox.btnSymbolDelete.ToolTip"); // ★2008/04/18：削除ボタンのツールチップ
		public static KeyString DradeVia_Symbol_MenuBox_btnSymbolCopy_ToolTip = new KeyString("DradeVia.Symbol.MenuBox.btnSymbolCopy.ToolTip"); // ★2008/04/18：コピーボタンのツールチップ
		public static KeyString DradeVia_Symbol_MenuBox_btnSymbolCut_ToolTip = new KeyString("DradeVia.Symbol.MenuBox.btnSymbolCut.ToolTip");  // ★2008/04/18：切り取りボタンのツールチップ
		public static KeyString DradeVia_Symbol_MenuBox_btnSymbolPaste_ToolTip = new KeyString("DradeVia.Symbol.MenuBox.btnSymbolPaste.ToolTip");  // ★2008/04/18：貼り付けボタンのツールチップ
		public static KeyString DradeVia_Symbol_MenuBox_btnSheetAdd_ToolTip = new KeyString("DradeVia.Symbol.MenuBox.btnSheetAdd.ToolTip");  // ★2008/04/18：シート追加ボタンのツールチップ
		public static KeyString DradeVia_Symbol_MenuBox_btnSheetDelete_ToolTip = new KeyString("DradeVia.Symbol.MenuBox.btnSheetDelete.ToolTip"); // ★2008/04/18：シート削除ボタンのツールチップ

		/// <summary>
		/// btnCheck and btnGlobalConst each have a Text key and a ToolTip key.
		/// </summary>
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_Text = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.Text"); // ★2008/04/18：チェックボタンのテキスト
		public static KeyString DradeVia_Symbol_MenuBox_btnCheck_ToolTip = new KeyString("DradeVia.Symbol.MenuBox.btnCheck.ToolTip"); // ★2008/04/18：チェックボタンのツールチップ
		public static KeyString DradeVia_Symbol_MenuBox_btnGlobalConst_Text = new KeyString("DradeVia.Symbol.MenuBox.btnGlobalConst.Text"); // ★2008/04/18：大域定数ボタンのテキスト
		public static KeyString DradeVia_Symbol_MenuBox_btnGlobalConst_ToolTip = new KeyString("DradeVia.Symbol.MenuBox.btnGlobalConst.ToolTip"); // ★2008/04/18：大域定数ボタンのツールチップ
		/// <summary>
		/// ucSymbolSheetTreeView is a user control name, and its key has the same
		/// "MenuBox.&lt;control&gt;.ToolTip" form as the buttons.
		/// </summary>
		public static KeyString DradeVia_Symbol_MenuBox_ucSymbolSheetTreeView_ToolTip = new KeyString("DradeVia.Symbol.MenuBox.ucSymbolSheetTreeView.ToolTip"); // ★2008/04/18：シンボルシート一覧のツールチップ
		
		/// <summary>
		/// btnSymbolEdit has only a Text key here, while the symbol buttons above have only ToolTip
		/// keys.
		/// </summary>
		public static KeyString DradeVia_Symbol_MenuBox_btnSymbolEdit_Text = new KeyString("DradeVia.Symbol.MenuBox.btnSymbolEdit.Text"); // ★2008/04/21：編集ボタンのテキスト

		/// <summary>
		/// SymbolItem has seven tooltip keys: one for the expand button, four for text areas
		/// (ptxtName, txtDataType, txtRelation, txtAddress) and two for buttons. ptxtName keeps its
		/// "p" prefix in field and literal.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolItem_btnExpand_ToolTip = new KeyString("DradeVia.Symbol.SymbolItem.btnExpand.ToolTip"); // ★2008/04/18：表示展開ボタンのツールチップ
		public static KeyString DradeVia_Symbol_SymbolItem_ptxtName_ToolTip = new KeyString("DradeVia.Symbol.SymbolItem.ptxtName.ToolTip"); // ★2008/04/18：名前テキストボックスエリアのツールチップ
		public static KeyString DradeVia_Symbol_SymbolItem_txtDataType_ToolTip = new KeyString("DradeVia.Symbol.SymbolItem.txtDataType.ToolTip"); // ★2008/04/18：データタイプテキストボックスエリアのツールチップ
		public static KeyString DradeVia_Symbol_SymbolItem_txtRelation_ToolTip = new KeyString("DradeVia.Symbol.SymbolItem.txtRelation.ToolTip"); // ★2008/04/18：関連テキストボックスエリアのツールチップ
		public static KeyString DradeVia_Symbol_SymbolItem_txtAddress_ToolTip = new KeyString("DradeVia.Symbol.SymbolItem.txtAddress.ToolTip"); // ★2008/04/18：アドレステキストボックスエリアのツールチップ
		public static KeyString DradeVia_Symbol_SymbolItem_AddressButton_ToolTip = new KeyString("DradeVia.Symbol.SymbolItem.AddressButton.ToolTip"); // ★2008/04/18：アドレステキストボックスエリアのボタンのツールチップ
		public static KeyString DradeVia_Symbol_SymbolItem_GlobalDefinitionButton_ToolTip = new KeyString("DradeVia.Symbol.SymbolItem.GlobalDefinitionButton.ToolTip"); // ★2008/04/18：配列数テキストボックスエリアのボタンのツールチップ

		/// <summary>
		/// SymbolEditor's checkGlobal and btnUserDef each have a Text key and a ToolTip key.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolEditor_checkGlobal_Text = new KeyString("DradeVia.Symbol.SymbolEditor.checkGlobal.Text");
		public static KeyString DradeVia_Symbol_SymbolEditor_checkGlobal_ToolTip = new KeyString("DradeVia.Symbol.SymbolEditor.checkGlobal.ToolTip");
		public static KeyString DradeVia_Symbol_SymbolEditor_btnUserDef_Text = new KeyString("DradeVia.Symbol.SymbolEditor.btnUserDef.Text");
		public static KeyString DradeVia_Symbol_SymbolEditor_btnUserDef_ToolTip = new KeyString("DradeVia.Symbol.SymbolEditor.btnUserDef.ToolTip");

		/// <summary>
		/// There are six tooltip keys for SymbolSheet column labels. Five match the Text keys
		/// declared earlier; lblComment has no Text key.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolSheet_lblName_ToolTip = new KeyString("DradeVia.Symbol.SymbolSheet.lblName.ToolTip");
		public static KeyString DradeVia_Symbol_SymbolSheet_lblDataType_ToolTip = new KeyString("DradeVia.Symbol.SymbolSheet.lblDataType.ToolTip");
		public static KeyString DradeVia_Symbol_SymbolSheet_lblRelation_ToolTip = new KeyString("DradeVia.Symbol.SymbolSheet.lblRelation.ToolTip");
		public static KeyString DradeVia_Symbol_SymbolSheet_lblAddress_ToolTip = new KeyString("DradeVia.Symbol.SymbolSheet.lblAddress.ToolTip");
		public static KeyString DradeVia_Symbol_SymbolSheet_lblNumber_ToolTip = new KeyString("DradeVia.Symbol.SymbolSheet.lblNumber.ToolTip");
		public static KeyString DradeVia_Symbol_SymbolSheet_lblComment_ToolTip = new KeyString("DradeVia.Symbol.SymbolSheet.lblComment.ToolTip");

		/// <summary>
		/// These are SymbolEditDialog's title and btnMakeSymbolName text keys. The button's tooltip
		/// key is declared near the end in underscore form.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolEditDialog_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_btnMakeSymbolName_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.btnMakeSymbolName.Text");
		/// <summary>
		/// RMenuMakeMacroFromSymbol is the base key. The four language variants below attach their
		/// tails with an underscore inside the last segment, as in "RMenuMakeMacroFromSymbol_VC",
		/// not with a dot.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolItem_RMenuMakeMacroFromSymbol = new KeyString("DradeVia.Symbol.SymbolItem.RMenuMakeMacroFromSymbol");

		/// <summary>
		/// RMenuMake_PROGRAM also joins with an underscore, so the field name ends in _PROGRAM and
		/// the literal in "_PROGRAM".
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolItem_RMenuMake_PROGRAM = new KeyString("DradeVia.Symbol.SymbolItem.RMenuMake_PROGRAM");
		public static KeyString DradeVia_Symbol_SymbolItem_RMenuMakeMacroFromSymbol_VC = new KeyString("DradeVia.Symbol.SymbolItem.RMenuMakeMacroFromSymbol_VC");
		public static KeyString DradeVia_Symbol_SymbolItem_RMenuMakeMacroFromSymbol_VB = new KeyString("DradeVia.Symbol.SymbolItem.RMenuMakeMacroFromSymbol_VB");
		public static KeyString DradeVia_Symbol_SymbolItem_RMenuMakeMacroFromSymbol_VBNET = new KeyString("DradeVia.Symbol.SymbolItem.RMenuMakeMacroFromSymbol_VBNET");
		public static KeyString DradeVia_Symbol_SymbolItem_RMenuMakeMacroFromSymbol_CSNET = new KeyString("DradeVia.Symbol.SymbolItem.RMenuMakeMacroFromSymbol_CSNET");

		/// <summary>
		/// The literal is spelled "ProgramLanguagePrifixFilePath", and the key has to be written
		/// exactly so; any other spelling is a different string.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolMain_ProgramLanguagePrifixFilePath = new KeyString("DradeVia.Symbol.SymbolMain.ProgramLanguagePrifixFilePath");

		/// <summary>
		/// The data type group has six size and kind radio keys (rbBit, rb16Bit, rb32Bit, rbFloat,
		/// rbDouble, rbString), followed by four format keys (rbSigned, rbUnSigned, rbHex, rbBCD).
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolEditDialog_gbDataType_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.gbDataType.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_rbBit_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.rbBit.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_rb16Bit_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.rb16Bit.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_rb32Bit_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.rb32Bit.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_rbFloat_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.rbFloat.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_rbDouble_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.rbDouble.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_rbString_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.rbString.Text");
		/// <summary>
		/// rbSigned and rbUnSigned keep the capital S of UnSigned in both field and literal.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolEditDialog_rbSigned_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.rbSigned.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_rbUnSigned_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.rbUnSigned.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_rbHex_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.rbHex.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_rbBCD_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.rbBCD.Text");
		/// <summary>
		/// The remaining edit dialog keys name checkRelation, the offset, end-address and address
		/// labels, and ucAddModeBtn. That button's tooltip key is declared near the end in
		/// underscore form.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolEditDialog_checkRelation_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.checkRelation.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_lblOffset_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.lblOffset.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_lblEndAddress_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.lblEndAddress.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_lblAddress_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.lblAddress.Text");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_ucAddModeBtn_Text = new KeyString("DradeVia.Symbol.SymbolEditDialog.ucAddModeBtn.Text");

		/// <summary>
		/// The GroupingDialog keys are its title, lblName, a txtName tooltip, lblCurrent, btnColor,
		/// and checkDimension with both Text and ToolTip.
		/// </summary>
		public static KeyString DradeVia_Symbol_GroupingDialog_Text = new KeyString("DradeVia.Symbol.GroupingDialog.Text");
		public static KeyString DradeVia_Symbol_GroupingDialog_lblName_Text = new KeyString("DradeVia.Symbol.GroupingDialog.lblName.Text");
		public static KeyString DradeVia_Symbol_GroupingDialog_txtName_ToolTip = new KeyString("DradeVia.Symbol.GroupingDialog.txtName.ToolTip");
		public static KeyString DradeVia_Symbol_GroupingDialog_lblCurrent_Text = new KeyString("DradeVia.Symbol.GroupingDialog.lblCurrent.Text");
		public static KeyString DradeVia_Symbol_GroupingDialog_btnColor_Text = new KeyString("DradeVia.Symbol.GroupingDialog.btnColor.Text");
		public static KeyString DradeVia_Symbol_GroupingDialog_checkDimension_Text = new KeyString("DradeVia.Symbol.GroupingDialog.checkDimension.Text");
		public static KeyString DradeVia_Symbol_GroupingDialog_checkDimension_ToolTip = new KeyString("DradeVia.Symbol.GroupingDialog.checkDimension.ToolTip");

		/// <summary>
		/// GroupCombineDialog has only a title key and one message label key.
		/// </summary>
		public static KeyString DradeVia_Symbol_GroupCombineDialog_Text = new KeyString("DradeVia.Symbol.GroupCombineDialog.Text");
		public static KeyString DradeVia_Symbol_GroupCombineDialog_lblMessage_Text = new KeyString("DradeVia.Symbol.GroupCombineDialog.lblMessage.Text"); 

		/// <summary>
		/// The LinkInsertDialog keys are its title, a message, and three labels: lblGroup,
		/// lblSource and lblTargetName.
		/// </summary>
		public static KeyString DradeVia_Symbol_LinkInsertDialog_Text = new KeyString("DradeVia.Symbol.LinkInsertDialog.Text");
		public static KeyString DradeVia_Symbol_LinkInsertDialog_lblMessage_Text = new KeyString("DradeVia.Symbol.LinkInsertDialog.lblMessage.Text");
		public static KeyString DradeVia_Symbol_LinkInsertDialog_lblGroup_Text = new KeyString("DradeVia.Symbol.LinkInsertDialog.lblGroup.Text");
		public static KeyString DradeVia_Symbol_LinkInsertDialog_lblSource_Text = new KeyString("DradeVia.Symbol.LinkInsertDialog.lblSource.Text");
		public static KeyString DradeVia_Symbol_LinkInsertDialog_lblTargetName_Text = new KeyString("DradeVia.Symbol.LinkInsertDialog.lblTargetName.Text");

		/// <summary>
		/// SymbolEditTextBox has two button tooltip keys, btnAddress and btnSymbol.
		/// </summary>
		public static KeyString DradeVia_Symbol_Controls_SymbolEditTextBox_btnAddress_ToolTip = new KeyString("DradeVia.Symbol.Controls.SymbolEditTextBox.btnAddress.ToolTip");
		public static KeyString DradeVia_Symbol_Controls_SymbolEditTextBox_btnSymbol_ToolTip = new KeyString("DradeVia.Symbol.Controls.SymbolEditTextBox.btnSymbol.ToolTip");

		/// <summary>
		/// UserDefEdit has one column key numbered .0 and four combo box list keys numbered .0 to
		/// .3. The numbers are part of each literal.
		/// </summary>
		public static KeyString DradeVia_Symbol_Controls_UserDefEdit_Column_0 = new KeyString("DradeVia.Symbol.Controls.UserDefEdit.Column.0");
		public static KeyString DradeVia_Symbol_Controls_UserDefEdit_ComboBox_List_0 = new KeyString("DradeVia.Symbol.Controls.UserDefEdit.ComboBox.List.0");
		public static KeyString DradeVia_Symbol_Controls_UserDefEdit_ComboBox_List_1 = new KeyString("DradeVia.Symbol.Controls.UserDefEdit.ComboBox.List.1");
		public static KeyString DradeVia_Symbol_Controls_UserDefEdit_ComboBox_List_2 = new KeyString("DradeVia.Symbol.Controls.UserDefEdit.ComboBox.List.2");
		public static KeyString DradeVia_Symbol_Controls_UserDefEdit_ComboBox_List_3 = new KeyString("DradeVia.Symbol.Controls.UserDefEdit.ComboBox.List.3");

		/// <summary>
		/// GlobalDefEdit has one title key and four column header keys: ID, Definition, Value and
		/// Comment.
		/// </summary>
		public static KeyString DradeVia_Symbol_GlobalDefEdit_lblTitle_Text = new KeyString("DradeVia.Symbol.GlobalDefEdit.lblTitle.Text");
		public static KeyString DradeVia_Symbol_GlobalDefEdit_dgcID_HeaderText = new KeyString("DradeVia.Symbol.GlobalDefEdit.dgcID.HeaderText");
		public static KeyString DradeVia_Symbol_GlobalDefEdit_dgcDefinition_HeaderText = new KeyString("DradeVia.Symbol.GlobalDefEdit.dgcDefinition.HeaderText");
		public static KeyString DradeVia_Symbol_GlobalDefEdit_dgcValue_HeaderText = new KeyString("DradeVia.Symbol.GlobalDefEdit.dgcValue.HeaderText");
		public static KeyString DradeVia_Symbol_GlobalDefEdit_dgcComment_HeaderText = new KeyString("DradeVia.Symbol.GlobalDefEdit.dgcComment.HeaderText");

		/// <summary>
		/// The GlobalDefDialog keys are its title, five button tooltips (copy, cut, paste, insert,
		/// delete) and lblGlobalInfo.
		/// </summary>
		public static KeyString DradeVia_Symbol_GlobalDefDialog_Text = new KeyString("DradeVia.Symbol.GlobalDefDialog.Text");
		public static KeyString DradeVia_Symbol_GlobalDefDialog_btnGlobalCopy_ToolTip = new KeyString("DradeVia.Symbol.GlobalDefDialog.btnGlobalCopy.ToolTip");
		public static KeyString DradeVia_Symbol_GlobalDefDialog_btnGlobalCut_ToolTip = new KeyString("DradeVia.Symbol.GlobalDefDialog.btnGlobalCut.ToolTip");
		public static KeyString DradeVia_Symbol_GlobalDefDialog_btnGlobalPaste_ToolTip = new KeyString("DradeVia.Symbol.GlobalDefDialog.btnGlobalPaste.ToolTip");
		public static KeyString DradeVia_Symbol_GlobalDefDialog_btnInsert_ToolTip = new KeyString("DradeVia.Symbol.GlobalDefDialog.btnInsert.ToolTip");
		public static KeyString DradeVia_Symbol_GlobalDefDialog_btnDelete_ToolTip = new KeyString("DradeVia.Symbol.GlobalDefDialog.btnDelete.ToolTip");
		public static KeyString DradeVia_Symbol_GlobalDefDialog_lblGlobalInfo_Text = new KeyString("DradeVia.Symbol.GlobalDefDialog.lblGlobalInfo.Text");


		/// <summary>
		/// ActionMain has two tab keys. AddFunction has four button text keys, for forward, device
		/// cache, trigger and action.
		/// </summary>
		public static KeyString DradeVia_Action_ActionMain_tpAddFunction_Text = new KeyString("DradeVia.Action.ActionMain.tpAddFunction.Text");
		public static KeyString DradeVia_Action_ActionMain_tpSequence_Text = new KeyString("DradeVia.Action.ActionMain.tpSequence.Text");
		public static KeyString DradeVia_Action_AddFunction_btnAddForward_Text = new KeyString("DradeVia.Action.AddFunction.btnAddForward.Text");
		/// <summary>
		/// The literal spells this button btnAddDeviceCash, while the left-menu key is
		/// "DeviceCache". Both spellings occur in this class, and each key has to be used as
		/// written.
		/// </summary>
		public static KeyString DradeVia_Action_AddFunction_btnAddDeviceCash_Text = new KeyString("DradeVia.Action.AddFunction.btnAddDeviceCash.Text");
		public static KeyString DradeVia_Action_AddFunction_btnAddTrigger_Text = new KeyString("DradeVia.Action.AddFunction.btnAddTrigger.Text");
		public static KeyString DradeVia_Action_AddFunction_btnAddAction_Text = new KeyString("DradeVia.Action.AddFunction.btnAddAction.Text");
		/// <summary>
		/// CommandTableItem has four label keys: SourceMachine, Trigger, Notice and Data.
		/// </summary>
		public static KeyString DradeVia_Action_CommandTableItem_lblSourceMachine_Text = new KeyString("DradeVia.Action.CommandTableItem.lblSourceMachine.Text");
		public static KeyString DradeVia_Action_CommandTableItem_lblTrigger_Text = new KeyString("DradeVia.Action.CommandTableItem.lblTrigger.Text");
		public static KeyString DradeVia_Action_CommandTableItem_lblNotice_Text = new KeyString("DradeVia.Action.CommandTableItem.lblNotice.Text");
		public static KeyString DradeVia_Action_CommandTableItem_lblData_Text = new KeyString("DradeVia.Action.CommandTableItem.lblData.Text");
		/// <summary>
		/// ActionView has a title key and four button keys (AddTrigger, ActionDelete, NameChange,
		/// Param). Its ExecNodeNone key is declared near the end.
		/// </summary>
		public static KeyString DradeVia_Action_ActionView_lblTitle_Text = new KeyString("DradeVia.Action.ActionView.lblTitle.Text");
		public static KeyString DradeVia_Action_ActionView_btnAddTrigger_Text = new KeyString("DradeVia.Action.ActionView.btnAddTrigger.Text");
		public static KeyString DradeVia_Action_ActionView_btnActionDelete_Text = new KeyString("DradeVia.Action.ActionView.btnActionDelete.Text");
		public static KeyString DradeVia_Action_ActionView_btnNameChange_Text = new KeyString("DradeVia.Action.ActionView.btnNameChange.Text");
		public static KeyString DradeVia_Action_ActionView_btnParam_Text = new KeyString("DradeVia.Action.ActionView.btnParam.Text");
		/// <summary>
		/// ActionParamDialog has a title, three labels and a button. legacyChk, declared near the
		/// end, is one more key for this dialog.
		/// </summary>
		public static KeyString DradeVia_Action_ActionParamDialog_Text = new KeyString("DradeVia.Action.ActionParamDialog.Text");
		public static KeyString DradeVia_Action_ActionParamDialog_lblInfo_Text = new KeyString("DradeVia.Action.ActionParamDialog.lblInfo.Text");
		public static KeyString DradeVia_Action_ActionParamDialog_lblActionType_Text = new KeyString("DradeVia.Action.ActionParamDialog.lblActionType.Text");
		public static KeyString DradeVia_Action_ActionParamDialog_lblActionName_Text = new KeyString("DradeVia.Action.ActionParamDialog.lblActionName.Text");
		public static KeyString DradeVia_Action_ActionParamDialog_btnParam_Text = new KeyString("DradeVia.Action.ActionParamDialog.btnParam.Text");
		public static KeyString DradeVia_Action_ActionNameEditDialog_Text = new KeyString("DradeVia.Action.ActionNameEditDialog.Text");
		public static KeyString DradeVia_Action_ActionNameEditDialog_lblName_Text = new KeyString("DradeVia.Action.ActionNameEditDialog.lblName.Text");
		/// <summary>
		/// ActionTriggerDialog, ActionDataDialog and ActionExecNodeDialog each have the same three
		/// keys: a title, lblActionType and lblActionName.
		/// </summary>
		public static KeyString DradeVia_Action_ActionTriggerDialog_Text = new KeyString("DradeVia.Action.ActionTriggerDialog.Text");
		public static KeyString DradeVia_Action_ActionTriggerDialog_lblActionType_Text = new KeyString("DradeVia.Action.ActionTriggerDialog.lblActionType.Text");
		public static KeyString DradeVia_Action_ActionTriggerDialog_lblActionName_Text = new KeyString("DradeVia.Action.ActionTriggerDialog.lblActionName.Text");
		public static KeyString DradeVia_Action_ActionDataDialog_Text = new KeyString("DradeVia.Action.ActionDataDialog.Text");
		public static KeyString DradeVia_Action_ActionDataDialog_lblActionType_Text = new KeyString("DradeVia.Action.ActionDataDialog.lblActionType.Text");
		public static KeyString DradeVia_Action_ActionDataDialog_lblActionName_Text = new KeyString("DradeVia.Action.ActionDataDialog.lblActionName.Text");
		public static KeyString DradeVia_Action_ActionExecNodeDialog_Text = new KeyString("DradeVia.Action.ActionExecNodeDialog.Text");
		public static KeyString DradeVia_Action_ActionExecNodeDialog_lblActionType_Text = new KeyString("DradeVia.Action.ActionExecNodeDialog.lblActionType.Text");
		public static KeyString DradeVia_Action_ActionExecNodeDialog_lblActionName_Text = new KeyString("DradeVia.Action.ActionExecNodeDialog.lblActionName.Text");
		/// <summary>
		/// ActionEditDialog has only a title and an action name label, with no action type label.
		/// </summary>
		public static KeyString DradeVia_Action_ActionEditDialog_Text = new KeyString("DradeVia.Action.ActionEditDialog.Text");
		public static KeyString DradeVia_Action_ActionEditDialog_lblActionName_Text = new KeyString("DradeVia.Action.ActionEditDialog.lblActionName.Text");
		/// <summary>
		/// DataForwardTypeSelectDialog offers rbDistribute and rbCollect, and the Distribute and
		/// Collect dialog keys below follow that split.
		/// </summary>
		public static KeyString DradeVia_Action_DataForwardTypeSelectDialog_Text = new KeyString("DradeVia.Action.DataForwardTypeSelectDialog.Text");
		public static KeyString DradeVia_Action_DataForwardTypeSelectDialog_lblTitle_Text = new KeyString("DradeVia.Action.DataForwardTypeSelectDialog.lblTitle.Text");
		public static KeyString DradeVia_Action_DataForwardTypeSelectDialog_lblName_Text = new KeyString("DradeVia.Action.DataForwardTypeSelectDialog.lblName.Text");
		public static KeyString DradeVia_Action_DataForwardTypeSelectDialog_rbDistribute_Text = new KeyString("DradeVia.Action.DataForwardTypeSelectDialog.rbDistribute.Text");
		public static KeyString DradeVia_Action_DataForwardTypeSelectDialog_rbCollect_Text = new KeyString("DradeVia.Action.DataForwardTypeSelectDialog.rbCollect.Text");
		public static KeyString DradeVia_Action_DataForwardTypeSelectDialog_lblInfo_Text = new KeyString("DradeVia.Action.DataForwardTypeSelectDialog.lblInfo.Text");
		/// <summary>
		/// DistributeItemList has a single lblConst key.
		/// </summary>
		public static KeyString DradeVia_Action_DistributeItemList_lblConst_Text = new KeyString("DradeVia.Action.DistributeItemList.lblConst.Text");
		/// <summary>
		/// DistributeAddDialog and CollectAddDialog have the same five tails: Text, lblOrderName,
		/// btnDataAdd, btnEdit and btnNotice. DistributeEditDialog adds gbRecieve.
		/// </summary>
		public static KeyString DradeVia_Action_DistributeAddDialog_Text = new KeyString("DradeVia.Action.DistributeAddDialog.Text");
		public static KeyString DradeVia_Action_DistributeAddDialog_lblOrderName_Text = new KeyString("DradeVia.Action.DistributeAddDialog.lblOrderName.Text");
		public static KeyString DradeVia_Action_DistributeAddDialog_btnDataAdd_Text = new KeyString("DradeVia.Action.DistributeAddDialog.btnDataAdd.Text");
		public static KeyString DradeVia_Action_DistributeAddDialog_btnEdit_Text = new KeyString("DradeVia.Action.DistributeAddDialog.btnEdit.Text");
		public static KeyString DradeVia_Action_DistributeAddDialog_btnNotice_Text = new KeyString("DradeVia.Action.DistributeAddDialog.btnNotice.Text");
		/// <summary>
		/// gbRecieve is spelled so in the literal, and the receive selector keys under Controls use
		/// the same spelling.
		/// </summary>
		public static KeyString DradeVia_Action_DistributeEditDialog_gbRecieve_Text = new KeyString("DradeVia.Action.DistributeEditDialog.gbRecieve.Text");
		public static KeyString DradeVia_Action_CollectAddDialog_Text = new KeyString("DradeVia.Action.CollectAddDialog.Text");
		public static KeyString DradeVia_Action_CollectAddDialog_lblOrderName_Text = new KeyString("DradeVia.Action.CollectAddDialog.lblOrderName.Text");
		public static KeyString DradeVia_Action_CollectAddDialog_btnDataAdd_Text = new KeyString("DradeVia.Action.CollectAddDialog.btnDataAdd.Text");
		public static KeyString DradeVia_Action_CollectAddDialog_btnEdit_Text = new KeyString("DradeVia.Action.CollectAddDialog.btnEdit.Text");
		public static KeyString DradeVia_Action_CollectAddDialog_btnNotice_Text = new KeyString("DradeVia.Action.CollectAddDialog.btnNotice.Text");
		/// <summary>
		/// ConsumerDeviceEditor's Notification key has no control name, only "Notification.Text".
		/// </summary>
		public static KeyString DradeVia_Action_ConsumerDeviceEditor_lblConsumer_Text = new KeyString("DradeVia.Action.ConsumerDeviceEditor.lblConsumer.Text");
		public static KeyString DradeVia_Action_ConsumerDeviceEditor_Notification_Text = new KeyString("DradeVia.Action.ConsumerDeviceEditor.Notification.Text");
		public static KeyString DradeVia_Action_ConsumerDeviceEditDialog_lblInfo_Text = new KeyString("DradeVia.Action.ConsumerDeviceEditDialog.lblInfo.Text");
		/// <summary>
		/// The CashEditDialog keys use "Cash" in the dialog name, while lblCacheName uses "Cache".
		/// Both spellings are in the literals and have to be matched as written.
		/// </summary>
		public static KeyString DradeVia_Action_CashEditDialog_Text = new KeyString("DradeVia.Action.CashEditDialog.Text");
		public static KeyString DradeVia_Action_CashEditDialog_lblCacheName_Text = new KeyString("DradeVia.Action.CashEditDialog.lblCacheName.Text");
		/// <summary>
		/// The timing group has two radio keys, rbProServer and rbDeviceRead. The stop section
		/// follows with rbNoStart, rbAllways and rbCycle.
		/// </summary>
		public static KeyString DradeVia_Action_CashEditDialog_gbTiming_Text = new KeyString("DradeVia.Action.CashEditDialog.gbTiming.Text");
		public static KeyString DradeVia_Action_CashEditDialog_rbProServer_Text = new KeyString("DradeVia.Action.CashEditDialog.rbProServer.Text");
		public static KeyString DradeVia_Action_CashEditDialog_rbDeviceRead_Text = new KeyString("DradeVia.Action.CashEditDialog.rbDeviceRead.Text");
		public static KeyString DradeVia_Action_CashEditDialog_lblStop_Text = new KeyString("DradeVia.Action.CashEditDialog.lblStop.Text");
		public static KeyString DradeVia_Action_CashEditDialog_rbNoStart_Text = new KeyString("DradeVia.Action.CashEditDialog.rbNoStart.Text");
		/// <summary>
		/// rbAllways is spelled so in both field and literal. The device cache error key
		/// "DeviceCache.AllwaysError" uses the same spelling.
		/// </summary>
		public static KeyString DradeVia_Action_CashEditDialog_rbAllways_Text = new KeyString("DradeVia.Action.CashEditDialog.rbAllways.Text");
		public static KeyString DradeVia_Action_CashEditDialog_rbCycle_Text = new KeyString("DradeVia.Action.CashEditDialog.rbCycle.Text");
		public static KeyString DradeVia_Action_CashEditDialog_lblSecond_Text = new KeyString("DradeVia.Action.CashEditDialog.lblSecond.Text");
		public static KeyString DradeVia_Action_CashEditDialog_chkImport_Text = new KeyString("DradeVia.Action.CashEditDialog.chkImport.Text");
		public static KeyString DradeVia_Action_CashEditDialog_lblCashDevice_Text = new KeyString("DradeVia.Action.CashEditDialog.lblCashDevice.Text");
		/// <summary>
		/// The cache device grid has three column keys: Node, Symbol and Byte.
		/// </summary>
		public static KeyString DradeVia_Action_CashEditDialog_dgcNode_HeaderText = new KeyString("DradeVia.Action.CashEditDialog.dgcNode.HeaderText");
		public static KeyString DradeVia_Action_CashEditDialog_dgcSymbol_HeaderText = new KeyString("DradeVia.Action.CashEditDialog.dgcSymbol.HeaderText");
		public static KeyString DradeVia_Action_CashEditDialog_dgcByte_HeaderText = new KeyString("DradeVia.Action.CashEditDialog.dgcByte.HeaderText");
		public static KeyString DradeVia_Action_CashEditDialog_gbCycle_Text = new KeyString("DradeVia.Action.CashEditDialog.gbCycle.Text");
		/// <summary>
		/// CashDeviceEditDialog has two title keys that differ only in the last segment, Edit or
		/// Add. The mode is part of the literal after "CashDeviceEditDialog.Text.".
		/// </summary>
		public static KeyString DradeVia_Action_CashDeviceEditDialog_Text_Edit = new KeyString("DradeVia.Action.CashDeviceEditDialog.Text.Edit");
		public static KeyString DradeVia_Action_CashDeviceEditDialog_Text_Add = new KeyString("DradeVia.Action.CashDeviceEditDialog.Text.Add");
		public static KeyString DradeVia_Action_CashDeviceEditDialog_lblInfo_Text = new KeyString("DradeVia.Action.CashDeviceEditDialog.lblInfo.Text");
		public static KeyString DradeVia_Action_CashDeviceEditDialog_gbSize_Text = new KeyString("DradeVia.Action.CashDeviceEditDialog.gbSize.Text");
		/// <summary>
		/// rbDeviceSize and rbSymbolSize form a size pair. The DataSelector control has its own
		/// pair with the same control names under Controls, as separate keys.
		/// </summary>
		public static KeyString DradeVia_Action_CashDeviceEditDialog_rbDeviceSize_Text = new KeyString("DradeVia.Action.CashDeviceEditDialog.rbDeviceSize.Text");
		public static KeyString DradeVia_Action_CashDeviceEditDialog_lblDeviceSize_Text = new KeyString("DradeVia.Action.CashDeviceEditDialog.lblDeviceSize.Text");
		public static KeyString DradeVia_Action_CashDeviceEditDialog_rbSymbolSize_Text = new KeyString("DradeVia.Action.CashDeviceEditDialog.rbSymbolSize.Text");
		/// <summary>
		/// DeviceCashView has four column keys (Name, Symbol, Count, Timing) and three timing
		/// values numbered .0 to .2.
		/// </summary>
		public static KeyString DradeVia_Action_DeviceCashView_lblInfo_Text = new KeyString("DradeVia.Action.DeviceCashView.lblInfo.Text");
		public static KeyString DradeVia_Action_DeviceCashView_chName_Text = new KeyString("DradeVia.Action.DeviceCashView.chName.Text");
		public static KeyString DradeVia_Action_DeviceCashView_chSymbol_Text = new KeyString("DradeVia.Action.DeviceCashView.chSymbol.Text");
		public static KeyString DradeVia_Action_DeviceCashView_chCount_Text = new KeyString("DradeVia.Action.DeviceCashView.chCount.Text");
		public static KeyString DradeVia_Action_DeviceCashView_chTiming_Text = new KeyString("DradeVia.Action.DeviceCashView.chTiming.Text");
		public static KeyString DradeVia_Action_DeviceCashView_Timing_0 = new KeyString("DradeVia.Action.DeviceCashView.Timing.0");
		public static KeyString DradeVia_Action_DeviceCashView_Timing_1 = new KeyString("DradeVia.Action.DeviceCashView.Timing.1");
		public static KeyString DradeVia_Action_DeviceCashView_Timing_2 = new KeyString("DradeVia.Action.DeviceCashView.Timing.2");
		/// <summary>
		/// SequenceView's expand button has two text keys, ending Plus and Minus.
		/// </summary>
		public static KeyString DradeVia_Action_SequenceView_btnExpand_Text_Plus = new KeyString("DradeVia.Action.SequenceView.btnExpand.Text.Plus");
		public static KeyString DradeVia_Action_SequenceView_btnExpand_Text_Minus = new KeyString("DradeVia.Action.SequenceView.btnExpand.Text.Minus");
		/// <summary>
		/// There are four title labels, for finish, result, error and IP, followed by the view's
		/// own title and info labels.
		/// </summary>
		public static KeyString DradeVia_Action_SequenceView_lblFinishTitle_Text = new KeyString("DradeVia.Action.SequenceView.lblFinishTitle.Text");
		public static KeyString DradeVia_Action_SequenceView_lblResultTitle_Text = new KeyString("DradeVia.Action.SequenceView.lblResultTitle.Text");
		public static KeyString DradeVia_Action_SequenceView_lblErrorTitle_Text = new KeyString("DradeVia.Action.SequenceView.lblErrorTitle.Text");
		public static KeyString DradeVia_Action_SequenceView_lblIPTitle_Text = new KeyString("DradeVia.Action.SequenceView.lblIPTitle.Text");
		public static KeyString DradeVia_Action_SequenceView_lblTitle_Text = new KeyString("DradeVia.Action.SequenceView.lblTitle.Text");
		public static KeyString DradeVia_Action_SequenceView_lblInfo_Text = new KeyString("DradeVia.Action.SequenceView.lblInfo.Text");
		/// <summary>
		/// SequenceView has four column keys: Name, Source, Recieve and Notice. btnUp and btnDown
		/// have only tooltip keys.
		/// </summary>
		public static KeyString DradeVia_Action_SequenceView_chName_Text = new KeyString("DradeVia.Action.SequenceView.chName.Text");
		public static KeyString DradeVia_Action_SequenceView_chSource_Text = new KeyString("DradeVia.Action.SequenceView.chSource.Text");
		public static KeyString DradeVia_Action_SequenceView_chRecieve_Text = new KeyString("DradeVia.Action.SequenceView.chRecieve.Text");
		public static KeyString DradeVia_Action_SequenceView_chNotice_Text = new KeyString("DradeVia.Action.SequenceView.chNotice.Text");
		public static KeyString DradeVia_Action_SequenceView_btnUp_ToolTip = new KeyString("DradeVia.Action.SequenceView.btnUp.ToolTip");
		public static KeyString DradeVia_Action_SequenceView_btnDown_ToolTip = new KeyString("DradeVia.Action.SequenceView.btnDown.ToolTip");
		/// <summary>
		/// TriggerEditDialog has two condition tab keys, numbered 1 and 2 inside the control name.
		/// </summary>
		public static KeyString DradeVia_Action_TriggerEditDialog_Text = new KeyString("DradeVia.Action.TriggerEditDialog.Text");
		public static KeyString DradeVia_Action_TriggerEditDialog_tpCondition1_Text = new KeyString("DradeVia.Action.TriggerEditDialog.tpCondition1.Text");
		public static KeyString DradeVia_Action_TriggerEditDialog_tpCondition2_Text = new KeyString("DradeVia.Action.TriggerEditDialog.tpCondition2.Text");
		public static KeyString DradeVia_Action_TriggerEditDialog_btnDetail_Text = new KeyString("DradeVia.Action.TriggerEditDialog.btnDetail.Text");
		/// <summary>
		/// The TriggerDetailEditDialog keys cover three group boxes, gbFinish, gbHowToNotify and
		/// gbResponse, each followed by its labels, radios and checkboxes.
		/// </summary>
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_gbFinish_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.gbFinish.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_lblFinishMessage_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.lblFinishMessage.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_lblFinishDev_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.lblFinishDev.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_lblMachine_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.lblMachine.Text");
		/// <summary>
		/// rbFinish1 comes before rbFinish0 here. The digit is part of the control name, and
		/// declaration order has no effect.
		/// </summary>
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_rbFinish1_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.rbFinish1.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_rbFinish0_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.rbFinish0.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_chkReset_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.chkReset.Text");
		/// <summary>
		/// Three device label keys follow, for result, error code and IP address.
		/// </summary>
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_lblResultDev_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.lblResultDev.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_lblErrCodeDev_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.lblErrCodeDev.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_lblIPAdrDev_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.lblIPAdrDev.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_gbHowToNotify_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.gbHowToNotify.Text");
		/// <summary>
		/// The notify group has two radio keys, rbBroadCast and rbIndividual.
		/// </summary>
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_rbBroadCast_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.rbBroadCast.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_rbIndividual_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.rbIndividual.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_gbResponse_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.gbResponse.Text");
		/// <summary>
		/// The response group holds chkResponse, two retry labels, chkNetworkTimeOut, and timeout
		/// and message labels.
		/// </summary>
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_chkResponse_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.chkResponse.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_lblRetry_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.lblRetry.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_lblRetryMessage_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.lblRetryMessage.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_chkNetworkTimeOut_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.chkNetworkTimeOut.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_lblTimeOut_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.lblTimeOut.Text");
		public static KeyString DradeVia_Action_TriggerDetailEditDialog_lblResponseMsg_Text = new KeyString("DradeVia.Action.TriggerDetailEditDialog.lblResponseMsg.Text");
		/// <summary>
		/// Each selector control has its own keys under "DradeVia.Action.Controls.".
		/// </summary>
		public static KeyString DradeVia_Action_Controls_TriggerSelector_btnNewTrigger_Text = new KeyString("DradeVia.Action.Controls.TriggerSelector.btnNewTrigger.Text");
		/// <summary>
		/// TriggerSelectorWithInfo is a separate control segment from TriggerSelector, so its
		/// lblInfo key is its own literal. The same holds for the WithInfo variants of DataSelector
		/// and ExecNodeSelector below.
		/// </summary>
		public static KeyString DradeVia_Action_Controls_TriggerSelectorWithInfo_lblInfo_Text = new KeyString("DradeVia.Action.Controls.TriggerSelectorWithInfo.lblInfo.Text");
		/// <summary>
		/// DataSelector has ten keys: four group boxes (gbSource, gbDataSize, gbDevice, gbFix),
		/// three radio buttons (rbFix, rbDeviceSize, rbSymbolSize) and three labels.
		/// </summary>
		public static KeyString DradeVia_Action_Controls_DataSelector_gbSource_Text = new KeyString("DradeVia.Action.Controls.DataSelector.gbSource.Text");
		public static KeyString DradeVia_Action_Controls_DataSelector_rbFix_Text = new KeyString("DradeVia.Action.Controls.DataSelector.rbFix.Text");
		public static KeyString DradeVia_Action_Controls_DataSelector_lblDataType_Text = new KeyString("DradeVia.Action.Controls.DataSelector.lblDataType.Text");
		public static KeyString DradeVia_Action_Controls_DataSelector_gbDataSize_Text = new KeyString("DradeVia.Action.Controls.DataSelector.gbDataSize.Text");
		public static KeyString DradeVia_Action_Controls_DataSelector_gbDevice_Text = new KeyString("DradeVia.Action.Controls.DataSelector.gbDevice.Text");
		public static KeyString DradeVia_Action_Controls_DataSelector_rbDeviceSize_Text = new KeyString("DradeVia.Action.Controls.DataSelector.rbDeviceSize.Text");
		public static KeyString DradeVia_Action_Controls_DataSelector_lblDeviceNumber_Text = new KeyString("DradeVia.Action.Controls.DataSelector.lblDeviceNumber.Text");
		public static KeyString DradeVia_Action_Controls_DataSelector_rbSymbolSize_Text = new KeyString("DradeVia.Action.Controls.DataSelector.rbSymbolSize.Text");
		public static KeyString DradeVia_Action_Controls_DataSelector_gbFix_Text = new KeyString("DradeVia.Action.Controls.DataSelector.gbFix.Text");
		public static KeyString DradeVia_Action_Controls_DataSelector_lblConstNumber_Text = new KeyString("DradeVia.Action.Controls.DataSelector.lblConstNumber.Text");
		/// <summary>
		/// DataSelectorWithInfo numbers its info labels inside the control name, lblInfo1 and
		/// lblInfo2.
		/// </summary>
		public static KeyString DradeVia_Action_Controls_DataSelectorWithInfo_lblInfo1_Text = new KeyString("DradeVia.Action.Controls.DataSelectorWithInfo.lblInfo1.Text");
		public static KeyString DradeVia_Action_Controls_DataSelectorWithInfo_lblInfo2_Text = new KeyString("DradeVia.Action.Controls.DataSelectorWithInfo.lblInfo2.Text");
		/// <summary>
		/// The ExecNodeSelector keys are gbExecNode, checkNotice, lblNoticeDevice and
		/// lbReceptionExplanation, whose prefix is "lb", not "lbl".
		/// </summary>
		public static KeyString DradeVia_Action_Controls_ExecNodeSelector_gbExecNode_Text = new KeyString("DradeVia.Action.Controls.ExecNodeSelector.gbExecNode.Text");
		public static KeyString DradeVia_Action_Controls_ExecNodeSelector_checkNotice_Text = new KeyString("DradeVia.Action.Controls.ExecNodeSelector.checkNotice.Text");
		public static KeyString DradeVia_Action_Controls_ExecNodeSelector_lblNoticeDevice_Text = new KeyString("DradeVia.Action.Controls.ExecNodeSelector.lblNoticeDevice.Text");
		public static KeyString DradeVia_Action_Controls_ExecNodeSelector_lbReceptionExplanation_Text = new KeyString("DradeVia.Action.Controls.ExecNodeSelector.lbReceptionExplanation.Text");
		public static KeyString DradeVia_Action_Controls_ExecNodeSelectorWithInfo_lblInfo_Text = new KeyString("DradeVia.Action.Controls.ExecNodeSelectorWithInfo.lblInfo.Text");
		/// <summary>
		/// RecieveSymbolSelector, like CollectRecieveSelector below, spells Recieve so in the
		/// literal.
		/// </summary>
		public static KeyString DradeVia_Action_Controls_RecieveSymbolSelector_gbRecieve_Text = new KeyString("DradeVia.Action.Controls.RecieveSymbolSelector.gbRecieve.Text");
		/// <summary>
		/// CollectDataSelector's gbSource and gbDataSize share control names with DataSelector but
		/// are separate keys, because the control segment before them differs.
		/// </summary>
		public static KeyString DradeVia_Action_Controls_CollectDataSelector_gbSource_Text = new KeyString("DradeVia.Action.Controls.CollectDataSelector.gbSource.Text");
		public static KeyString DradeVia_Action_Controls_CollectDataSelector_gbDataSize_Text = new KeyString("DradeVia.Action.Controls.CollectDataSelector.gbDataSize.Text");
		public static KeyString DradeVia_Action_Controls_CollectDataSelector_rbDevice_Text = new KeyString("DradeVia.Action.Controls.CollectDataSelector.rbDevice.Text");
		public static KeyString DradeVia_Action_Controls_CollectDataSelector_lblNumber_Text = new KeyString("DradeVia.Action.Controls.CollectDataSelector.lblNumber.Text");
		public static KeyString DradeVia_Action_Controls_CollectDataSelector_rbSymbol_Text = new KeyString("DradeVia.Action.Controls.CollectDataSelector.rbSymbol.Text");
		public static KeyString DradeVia_Action_Controls_CollectRecieveSelector_gbRecieve_Text = new KeyString("DradeVia.Action.Controls.CollectRecieveSelector.gbRecieve.Text");
		/// <summary>
		/// The TriggerEditor keys follow the trigger kinds: a message label, specify time, cycle
		/// time, limited time start and end, device checks, compare, and node.
		/// </summary>
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblMessage_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblMessage.Text");
		/// <summary>
		/// Specify time has a label plus hour and minute unit labels.
		/// </summary>
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblSpecifyTime_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblSpecifyTime.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblSpecifyTimeHour_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblSpecifyTimeHour.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblSpecifyTimeMinute_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblSpecifyTimeMinute.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblCycleTime_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblCycleTime.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblCycleTimeUnit_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblCycleTimeUnit.Text");
		/// <summary>
		/// The limited time checkbox is followed by four labels: start hour, start minute, end hour
		/// and end minute.
		/// </summary>
		public static KeyString DradeVia_Action_Controls_TriggerEditor_checkLimitedTimeOffer_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.checkLimitedTimeOffer.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblStartTimeHour_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblStartTimeHour.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblStartTimeMinute_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblStartTimeMinute.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblEndTimeHour_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblEndTimeHour.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblEndTimeMinute_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblEndTimeMinute.Text");
		/// <summary>
		/// Device triggers name a machine and a symbol. The auto on/off checkbox has two text keys,
		/// ending On and Off.
		/// </summary>
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblDeviceMachine_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblDeviceMachine.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblDeviceSymbol_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblDeviceSymbol.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_checkDeviceAutoOnOff_Text_On = new KeyString("DradeVia.Action.Controls.TriggerEditor.checkDeviceAutoOnOff.Text.On");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_checkDeviceAutoOnOff_Text_Off = new KeyString("DradeVia.Action.Controls.TriggerEditor.checkDeviceAutoOnOff.Text.Off");
		/// <summary>
		/// The check cycle label, the quickest check checkbox and the unit label are three keys.
		/// </summary>
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblCheckCycle_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblCheckCycle.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_checkQuickestCheck_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.checkQuickestCheck.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblCheckCycleUnit_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblCheckCycleUnit.Text");
		/// <summary>
		/// The compare group has machine and symbol labels numbered 1 and 2 inside the control
		/// name, with checkConst between the two pairs.
		/// </summary>
		public static KeyString DradeVia_Action_Controls_TriggerEditor_gbCompare_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.gbCompare.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblCompareMachine1_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblCompareMachine1.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblCompareSymbol1_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblCompareSymbol1.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_checkConst_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.checkConst.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblCompareMachine2_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblCompareMachine2.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblCompareSymbol2_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblCompareSymbol2.Text");
		public static KeyString DradeVia_Action_Controls_TriggerEditor_lblNode_Text = new KeyString("DradeVia.Action.Controls.TriggerEditor.lblNode.Text");

		#region ギャラリー関連
		/// <summary>
		/// Gallery keys use "DradeVia.Thema.". The title key is KeyStringWithArg, while the Kind
		/// and Title keys below are KeyString.
		/// </summary>
		public static KeyStringWithArg DradeVia_Thema_ThemaManager_Title = new KeyStringWithArg("DradeVia.Thema.ThemaManager.Title");

		/// <summary>
		/// Recipe has three Kind keys and three Title keys, each numbered .0 to .2.
		/// </summary>
		public static KeyString DradeVia_Thema_ThemaManager_Recipe_Kind_0 = new KeyString("DradeVia.Thema.ThemaManager.Recipe.Kind.0");
		public static KeyString DradeVia_Thema_ThemaManager_Recipe_Kind_1 = new KeyString("DradeVia.Thema.ThemaManager.Recipe.Kind.1");
		public static KeyString DradeVia_Thema_ThemaManager_Recipe_Kind_2 = new KeyString("DradeVia.Thema.ThemaManager.Recipe.Kind.2");

		public static KeyString DradeVia_Thema_ThemaManager_Recipe_Title_0 = new KeyString("DradeVia.Thema.ThemaManager.Recipe.Title.0");
		public static KeyString DradeVia_Thema_ThemaManager_Recipe_Title_1 = new KeyString("DradeVia.Thema.ThemaManager.Recipe.Title.1");
		public static KeyString DradeVia_Thema_ThemaManager_Recipe_Title_2 = new KeyString("DradeVia.Thema.ThemaManager.Recipe.Title.2");

		/// <summary>
		/// Logging has three Title keys numbered .0 to .2 and no Kind keys in this region.
		/// </summary>
		public static KeyString DradeVia_Thema_ThemaManager_Logging_Title_0 = new KeyString("DradeVia.Thema.ThemaManager.Logging.Title.0");
		public static KeyString DradeVia_Thema_ThemaManager_Logging_Title_1 = new KeyString("DradeVia.Thema.ThemaManager.Logging.Title.1");
		public static KeyString DradeVia_Thema_ThemaManager_Logging_Title_2 = new KeyString("DradeVia.Thema.ThemaManager.Logging.Title.2");

		/// <summary>
		/// Mail has one Title key with no number and three Kind keys numbered .0 to .2.
		/// </summary>
		public static KeyString DradeVia_Thema_ThemaManager_Mail_Title = new KeyString("DradeVia.Thema.ThemaManager.Mail.Title");

		public static KeyString DradeVia_Thema_ThemaManager_Mail_Kind_0 = new KeyString("DradeVia.Thema.ThemaManager.Mail.Kind.0");
		public static KeyString DradeVia_Thema_ThemaManager_Mail_Kind_1 = new KeyString("DradeVia.Thema.ThemaManager.Mail.Kind.1");
		public static KeyString DradeVia_Thema_ThemaManager_Mail_Kind_2 = new KeyString("DradeVia.Thema.ThemaManager.Mail.Kind.2");

		/// <summary>
		/// Each wizard dialog below has a lblCaution key; the node, symbol and trigger selection
		/// dialogs have one each.
		/// </summary>
		public static KeyString DradeVia_Thema_WizardNodeSelectDialog_lblCaution_Text = new KeyString("DradeVia.Thema.WizardNodeSelectDialog.lblCaution.Text");

		public static KeyString DradeVia_Thema_WizardSymbolSelectDialog_lblCaution_Text = new KeyString("DradeVia.Thema.WizardSymbolSelectDialog.lblCaution.Text");

		public static KeyString DradeVia_Thema_WizardTriggerSelectDialog_lblCaution_Text = new KeyString("DradeVia.Thema.WizardTriggerSelectDialog.lblCaution.Text");

		/// <summary>
		/// WizardActionSetDialog puts the theme name before the control, as in
		/// ".Report.lblCaution.Text", so it has four keys: Report, Recipe, Logging and Mail.
		/// </summary>
		public static KeyString DradeVia_Thema_WizardActionSetDialog_Report_lblCaution_Text = new KeyString("DradeVia.Thema.WizardActionSetDialog.Report.lblCaution.Text");
		public static KeyString DradeVia_Thema_WizardActionSetDialog_Recipe_lblCaution_Text = new KeyString("DradeVia.Thema.WizardActionSetDialog.Recipe.lblCaution.Text");
		public static KeyString DradeVia_Thema_WizardActionSetDialog_Logging_lblCaution_Text = new KeyString("DradeVia.Thema.WizardActionSetDialog.Logging.lblCaution.Text");
		public static KeyString DradeVia_Thema_WizardActionSetDialog_Mail_lblCaution_Text = new KeyString("DradeVia.Thema.WizardActionSetDialog.Mail.lblCaution.Text");

		/// <summary>
		/// WizardFinishDialog has three label keys: explanation, save caution and forward caution.
		/// </summary>
		public static KeyString DradeVia_Thema_WizardFinishDialog_lblExplanation_Text = new KeyString("DradeVia.Thema.WizardFinishDialog.lblExplanation.Text");
		public static KeyString DradeVia_Thema_WizardFinishDialog_lblSaveCaution_Text = new KeyString("DradeVia.Thema.WizardFinishDialog.lblSaveCaution.Text");
		public static KeyString DradeVia_Thema_WizardFinishDialog_lblForwardCaution_Text = new KeyString("DradeVia.Thema.WizardFinishDialog.lblForwardCaution.Text");

		// ★報告画面
		public static KeyString DradeVia_Thema_ReportTypeSelectDialog_Text = new KeyString("DradeVia.Thema.ReportTypeSelectDialog.Text");
		/// <summary>
		/// The ReportTypeSelectDialog keys include rtxtTitle.Rtf, whose property segment is Rtf
		/// rather than Text.
		/// </summary>
		public static KeyString DradeVia_Thema_ReportTypeSelectDialog_lblTitle_Text = new KeyString("DradeVia.Thema.ReportTypeSelectDialog.lblTitle.Text");
		public static KeyString DradeVia_Thema_ReportTypeSelectDialog_rtxtTitle_Rtf = new KeyString("DradeVia.Thema.ReportTypeSelectDialog.rtxtTitle.Rtf");
		public static KeyString DradeVia_Thema_ReportTypeSelectDialog_lblInfo_Text = new KeyString("DradeVia.Thema.ReportTypeSelectDialog.lblInfo.Text");
		public static KeyString DradeVia_Thema_ReportTypeSelectDialog_lblCaution_Text = new KeyString("DradeVia.Thema.ReportTypeSelectDialog.lblCaution.Text");

		// ★レシピ画面
		public static KeyString DradeVia_Thema_RecipeTypeSelectDialog_Text = new KeyString("DradeVia.Thema.RecipeTypeSelectDialog.Text");
		/// <summary>
		/// RecipeTypeSelectDialog offers three radio keys: rbAccess, rbCsv and rbExcel. Access and
		/// Excel each have a caution label key; CSV does not.
		/// </summary>
		public static KeyString DradeVia_Thema_RecipeTypeSelectDialog_lblTitle_Text = new KeyString("DradeVia.Thema.RecipeTypeSelectDialog.lblTitle.Text");
		public static KeyString DradeVia_Thema_RecipeTypeSelectDialog_rtxtTitle_Rtf = new KeyString("DradeVia.Thema.RecipeTypeSelectDialog.rtxtTitle.Rtf");
		public static KeyString DradeVia_Thema_RecipeTypeSelectDialog_gbType_Text = new KeyString("DradeVia.Thema.RecipeTypeSelectDialog.gbType.Text");
		public static KeyString DradeVia_Thema_RecipeTypeSelectDialog_rbAccess_Text = new KeyString("DradeVia.Thema.RecipeTypeSelectDialog.rbAccess.Text");
		public static KeyString DradeVia_Thema_RecipeTypeSelectDialog_lblAccessCaution_Text = new KeyString("DradeVia.Thema.RecipeTypeSelectDialog.lblAccessCaution.Text");
		public static KeyString DradeVia_Thema_RecipeTypeSelectDialog_rbCsv_Text = new KeyString("DradeVia.Thema.RecipeTypeSelectDialog.rbCsv.Text");
		public static KeyString DradeVia_Thema_RecipeTypeSelectDialog_rbExcel_Text = new KeyString("DradeVia.Thema.RecipeTypeSelectDialog.rbExcel.Text");
		public static KeyString DradeVia_Thema_RecipeTypeSelectDialog_lblExcelCaution_Text = new KeyString("DradeVia.Thema.RecipeTypeSelectDialog.lblExcelCaution.Text");

		// ★ロギング画面
		public static KeyString DradeVia_Thema_LoggingTypeSelectDialog_Text = new KeyString("DradeVia.Thema.LoggingTypeSelectDialog.Text");
		/// <summary>
		/// LoggingTypeSelectDialog has the same three radio keys and two cautions as the recipe
		/// dialog, declared with CSV first; the order has no effect.
		/// </summary>
		public static KeyString DradeVia_Thema_LoggingTypeSelectDialog_lblTitle_Text = new KeyString("DradeVia.Thema.LoggingTypeSelectDialog.lblTitle.Text");
		public static KeyString DradeVia_Thema_LoggingTypeSelectDialog_rtxtTitle_Rtf = new KeyString("DradeVia.Thema.LoggingTypeSelectDialog.rtxtTitle.Rtf");
		public static KeyString DradeVia_Thema_LoggingTypeSelectDialog_gbType_Text = new KeyString("DradeVia.Thema.LoggingTypeSelectDialog.gbType.Text");
		public static KeyString DradeVia_Thema_LoggingTypeSelectDialog_rbCsv_Text = new KeyString("DradeVia.Thema.LoggingTypeSelectDialog.rbCsv.Text");
		public static KeyString DradeVia_Thema_LoggingTypeSelectDialog_rbAccess_Text = new KeyString("DradeVia.Thema.LoggingTypeSelectDialog.rbAccess.Text");
		public static KeyString DradeVia_Thema_LoggingTypeSelectDialog_lblAccessCaution_Text = new KeyString("DradeVia.Thema.LoggingTypeSelectDialog.lblAccessCaution.Text");
		public static KeyString DradeVia_Thema_LoggingTypeSelectDialog_rbExcel_Text = new KeyString("DradeVia.Thema.LoggingTypeSelectDialog.rbExcel.Text");
		public static KeyString DradeVia_Thema_LoggingTypeSelectDialog_lblExcelCaution_Text = new KeyString("DradeVia.Thema.LoggingTypeSelectDialog.lblExcelCaution.Text");

		// ★メール画面
		public static KeyString DradeVia_Thema_MailStartDialog_Text = new KeyString("DradeVia.Thema.MailStartDialog.Text");
		/// <summary>
		/// MailStartDialog has a title, a title label, rtxtTitle.Rtf and an info label, but no type
		/// radios.
		/// </summary>
		public static KeyString DradeVia_Thema_MailStartDialog_lblTitle_Text = new KeyString("DradeVia.Thema.MailStartDialog.lblTitle.Text");
		public static KeyString DradeVia_Thema_MailStartDialog_rtxtTitle_Rtf = new KeyString("DradeVia.Thema.MailStartDialog.rtxtTitle.Rtf");
		public static KeyString DradeVia_Thema_MailStartDialog_lblInfo_Text = new KeyString("DradeVia.Thema.MailStartDialog.lblInfo.Text");

		// ★ノード選択画面
		public static KeyString DradeVia_Thema_Controls_NodeSelector_rbExecNodeYes_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.rbExecNodeYes.Text");
		/// <summary>
		/// NodeSelector keys sit under "DradeVia.Thema.Controls.NodeSelector.". The exec node
		/// radios Yes and No come first, then the source node keys.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_NodeSelector_rbExecNodeNo_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.rbExecNodeNo.Text");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_lblExecNode_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.lblExecNode.Text");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_lblExecNodeFooter_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.lblExecNodeFooter.Text");
		/// <summary>
		/// The source node keys come in two branches, rbSrcNodeNew and rbSrcNodeUse, each followed
		/// by its own labels.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_NodeSelector_rbSrcNodeNew_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.rbSrcNodeNew.Text");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_lblSrcNodeIPAdr_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.lblSrcNodeIPAdr.Text");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_lblSrcNodeEntry_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.lblSrcNodeEntry.Text");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_rbSrcNodeUse_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.rbSrcNodeUse.Text");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_lblSrcNodeUse_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.lblSrcNodeUse.Text");

		/// <summary>
		/// lblNewNodeRegist is a label key in the same NodeSelector control as the source node keys
		/// around it.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_NodeSelector_lblNewNodeRegist_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.lblNewNodeRegist.Text"); // ★2008/02/29
		/// <summary>
		/// The literal spells lblsrcNodeConnectPLC with a lowercase s, as does
		/// lblsrcNodeWithPLCConnectPLC below. Other keys here write Src, so the case has to be kept
		/// as written.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_NodeSelector_lblsrcNodeConnectPLC_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.lblsrcNodeConnectPLC.Text");

		public static KeyString DradeVia_Thema_Controls_NodeSelector_lblsrcNodeWithPLCConnectPLC_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.lblsrcNodeWithPLCConnectPLC.Text");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_lblSrcNodeWithPLCUse_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.lblSrcNodeWithPLCUse.Text");


		/// <summary>
		/// lblSrcNodeUsePLC uses a capital S, unlike the two lblsrc keys above.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_NodeSelector_lblSrcNodeUsePLC_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.lblSrcNodeUsePLC.Text");

		/// <summary>
		/// Each theme (Report, Recipe, Logging, Mail) has an ExecNodeMsg key and a SrcNodeMsg key,
		/// with the theme name placed before the control.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_NodeSelector_Report_lblExecNodeMsg_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.Report.lblExecNodeMsg.Text");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_Report_lblSrcNodeMsg_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.Report.lblSrcNodeMsg.Text");

		public static KeyString DradeVia_Thema_Controls_NodeSelector_Recipe_lblExecNodeMsg_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.Recipe.lblExecNodeMsg.Text");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_Recipe_lblSrcNodeMsg_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.Recipe.lblSrcNodeMsg.Text");

		public static KeyString DradeVia_Thema_Controls_NodeSelector_Logging_lblExecNodeMsg_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.Logging.lblExecNodeMsg.Text");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_Logging_lblSrcNodeMsg_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.Logging.lblSrcNodeMsg.Text");

		public static KeyString DradeVia_Thema_Controls_NodeSelector_Mail_lblExecNodeMsg_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.Mail.lblExecNodeMsg.Text");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_Mail_lblSrcNodeMsg_Text = new KeyString("DradeVia.Thema.Controls.NodeSelector.Mail.lblSrcNodeMsg.Text");

		// ★シンボル選択画面
		public static KeyString DradeVia_Thema_Controls_SymbolInfo_Common_chkEntry_Text = new KeyString("DradeVia.Thema.Controls.SymbolInfo.Common.chkEntry.Text");
		/// <summary>
		/// SymbolInfo has a Common chkEntry key and a Mail chkEntry key; the theme segment comes
		/// before the control.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_SymbolInfo_Mail_chkEntry_Text = new KeyString("DradeVia.Thema.Controls.SymbolInfo.Mail.chkEntry.Text");

		/// <summary>
		/// These are the SymbolInfo supplement label and three column keys: SymbolName, DataType
		/// and Address.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_SymbolInfo_lblSupplement_Text = new KeyString("DradeVia.Thema.Controls.SymbolInfo.lblSupplement.Text");
		public static KeyString DradeVia_Thema_Controls_SymbolInfo_chSymbolName_Text = new KeyString("DradeVia.Thema.Controls.SymbolInfo.chSymbolName.Text");
		public static KeyString DradeVia_Thema_Controls_SymbolInfo_chDataType_Text = new KeyString("DradeVia.Thema.Controls.SymbolInfo.chDataType.Text");
		public static KeyString DradeVia_Thema_Controls_SymbolInfo_chAddress_Text = new KeyString("DradeVia.Thema.Controls.SymbolInfo.chAddress.Text");

		/// <summary>
		/// SymbolInfo has one info label key per theme: Report, Recipe, Logging and Mail.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_SymbolInfo_Report_lblInfo_Text = new KeyString("DradeVia.Thema.Controls.SymbolInfo.Report.lblInfo.Text");
		public static KeyString DradeVia_Thema_Controls_SymbolInfo_Recipe_lblInfo_Text = new KeyString("DradeVia.Thema.Controls.SymbolInfo.Recipe.lblInfo.Text");
		public static KeyString DradeVia_Thema_Controls_SymbolInfo_Logging_lblInfo_Text = new KeyString("DradeVia.Thema.Controls.SymbolInfo.Logging.lblInfo.Text");
		public static KeyString DradeVia_Thema_Controls_SymbolInfo_Mail_lblInfo_Text = new KeyString("DradeVia.Thema.Controls.SymbolInfo.Mail.lblInfo.Text");

		// ★トリガー選択画面
		public static KeyString DradeVia_Thema_Controls_TriggerSelector_lblName_Text = new KeyString("DradeVia.Thema.Controls.TriggerSelector.lblName.Text");
		/// <summary>
		/// TriggerSelector has Name and Condition labels and a Common info label.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_TriggerSelector_lblCondition_Text = new KeyString("DradeVia.Thema.Controls.TriggerSelector.lblCondition.Text");
		public static KeyString DradeVia_Thema_Controls_TriggerSelector_Common_lblInfo_Text = new KeyString("DradeVia.Thema.Controls.TriggerSelector.Common.lblInfo.Text");

		// ★報告アクション設定画面
		public static KeyString DradeVia_Thema_Controls_ReportActionSetting_lblInfo_Text = new KeyString("DradeVia.Thema.Controls.ReportActionSetting.lblInfo.Text");
		/// <summary>
		/// ReportActionSetting has four label keys: info, name, folder and file.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_ReportActionSetting_lblName_Text = new KeyString("DradeVia.Thema.Controls.ReportActionSetting.lblName.Text");
		public static KeyString DradeVia_Thema_Controls_ReportActionSetting_lblFolder_Text = new KeyString("DradeVia.Thema.Controls.ReportActionSetting.lblFolder.Text");
		public static KeyString DradeVia_Thema_Controls_ReportActionSetting_lblFile_Text = new KeyString("DradeVia.Thema.Controls.ReportActionSetting.lblFile.Text");

		// ★レシピアクション設定画面
		public static KeyStringWithArg DradeVia_Thema_Controls_RecipeActionSetting_lblInfo_Text = new KeyStringWithArg("DradeVia.Thema.Controls.RecipeActionSetting.lblInfo.Text");
		/// <summary>
		/// Three of the four RecipeActionSetting keys are KeyStringWithArg; lblName alone is
		/// KeyString.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_RecipeActionSetting_lblName_Text = new KeyString("DradeVia.Thema.Controls.RecipeActionSetting.lblName.Text");
		public static KeyStringWithArg DradeVia_Thema_Controls_RecipeActionSetting_lblFolder_Text = new KeyStringWithArg("DradeVia.Thema.Controls.RecipeActionSetting.lblFolder.Text");
		public static KeyStringWithArg DradeVia_Thema_Controls_RecipeActionSetting_lblMessage_Text = new KeyStringWithArg("DradeVia.Thema.Controls.RecipeActionSetting.lblMessage.Text");

		// ★ロギングアクション設定画面
		public static KeyStringWithArg DradeVia_Thema_Controls_LoggingActionSetting_lblInfo_Text = new KeyStringWithArg("DradeVia.Thema.Controls.LoggingActionSetting.lblInfo.Text");
		/// <summary>
		/// LoggingActionSetting's info label is KeyStringWithArg, while its name and folder labels
		/// are KeyString.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_LoggingActionSetting_lblName_Text = new KeyString("DradeVia.Thema.Controls.LoggingActionSetting.lblName.Text");
		public static KeyString DradeVia_Thema_Controls_LoggingActionSetting_lblFolder_Text = new KeyString("DradeVia.Thema.Controls.LoggingActionSetting.lblFolder.Text");

		// ★メールアクション設定画面
		public static KeyString DradeVia_Thema_Controls_MailActionSetting_lblInfo_Text = new KeyString("DradeVia.Thema.Controls.MailActionSetting.lblInfo.Text");
		/// <summary>
		/// MailActionSetting has two group boxes, gbServer and gbMail. SMTP and sender labels go
		/// with the first, and address, message, Excel and folder labels with the second.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_MailActionSetting_lblName_Text = new KeyString("DradeVia.Thema.Controls.MailActionSetting.lblName.Text");
		public static KeyString DradeVia_Thema_Controls_MailActionSetting_lblSetting_Text = new KeyString("DradeVia.Thema.Controls.MailActionSetting.lblSetting.Text");
		public static KeyString DradeVia_Thema_Controls_MailActionSetting_gbServer_Text = new KeyString("DradeVia.Thema.Controls.MailActionSetting.gbServer.Text");
		public static KeyString DradeVia_Thema_Controls_MailActionSetting_lblSMTP_Text = new KeyString("DradeVia.Thema.Controls.MailActionSetting.lblSMTP.Text");
		public static KeyString DradeVia_Thema_Controls_MailActionSetting_lblSender_Text = new KeyString("DradeVia.Thema.Controls.MailActionSetting.lblSender.Text");
		public static KeyString DradeVia_Thema_Controls_MailActionSetting_gbMail_Text = new KeyString("DradeVia.Thema.Controls.MailActionSetting.gbMail.Text");
		/// <summary>
		/// lblAddress0 and lblAddress1 carry their number inside the control name and are declared
		/// apart, with lblMessage between them.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_MailActionSetting_lblAddress0_Text = new KeyString("DradeVia.Thema.Controls.MailActionSetting.lblAddress0.Text");
		public static KeyString DradeVia_Thema_Controls_MailActionSetting_lblMessage_Text = new KeyString("DradeVia.Thema.Controls.MailActionSetting.lblMessage.Text");
		public static KeyString DradeVia_Thema_Controls_MailActionSetting_lblAddress1_Text = new KeyString("DradeVia.Thema.Controls.MailActionSetting.lblAddress1.Text");
		public static KeyString DradeVia_Thema_Controls_MailActionSetting_lblExcel_Text = new KeyString("DradeVia.Thema.Controls.MailActionSetting.lblExcel.Text");
		public static KeyString DradeVia_Thema_Controls_MailActionSetting_lblFolder_Text = new KeyString("DradeVia.Thema.Controls.MailActionSetting.lblFolder.Text");
		#endregion
		#endregion

		#region 印刷機能
		/// <summary>
		/// Print keys use "APSTPrint.PrintSelectDialog.", and the first one is the dialog title.
		/// </summary>
		public static KeyString APSTPrint_PrintSelectDialog_Text = new KeyString("APSTPrint.PrintSelectDialog.Text");
		public static KeyString APSTPrint_PrintSelectDialog_lblTitle_Text = new KeyString("APSTPrint.PrintSelectDialog.lblTitle.Text");
		public static KeyString APSTPrint_PrintSelectDialog_gbSelect_Text = new KeyString("APSTPrint.PrintSelectDialog.gbSelect.Text");
		/// <summary>
		/// Four checkbox keys pick what to print: Node, Symbol, Device and Action.
		/// </summary>
		public static KeyString APSTPrint_PrintSelectDialog_chkNode_Text = new KeyString("APSTPrint.PrintSelectDialog.chkNode.Text");
		public static KeyString APSTPrint_PrintSelectDialog_chkSymbol_Text = new KeyString("APSTPrint.PrintSelectDialog.chkSymbol.Text");
		public static KeyString APSTPrint_PrintSelectDialog_chkDevice_Text = new KeyString("APSTPrint.PrintSelectDialog.chkDevice.Text");
		public static KeyString APSTPrint_PrintSelectDialog_chkAction_Text = new KeyString("APSTPrint.PrintSelectDialog.chkAction.Text");
		public static KeyString APSTPrint_PrintSelectDialog_gbOutput_Text = new KeyString("APSTPrint.PrintSelectDialog.gbOutput.Text");
		/// <summary>
		/// The output group has two radio keys, rbExcel and rbCSV.
		/// </summary>
		public static KeyString APSTPrint_PrintSelectDialog_rbExcel_Text = new KeyString("APSTPrint.PrintSelectDialog.rbExcel.Text");
		public static KeyString APSTPrint_PrintSelectDialog_rbCSV_Text = new KeyString("APSTPrint.PrintSelectDialog.rbCSV.Text");
		public static KeyString APSTPrint_PrintSelectDialog_lblFile_Text = new KeyString("APSTPrint.PrintSelectDialog.lblFile.Text");
		/// <summary>
		/// SaveFileDialog.Title nests a second dialog inside the print dialog's key path, so it has
		/// one segment more than its neighbours.
		/// </summary>
		public static KeyString APSTPrint_PrintSelectDialog_SaveFileDialog_Title = new KeyString("APSTPrint.PrintSelectDialog.SaveFileDialog.Title");
		#endregion


		#region 中間ファイルの項目名
		/// <summary>
		/// The file item keys take the form "Name.N", with N a decimal index, and each field name
		/// ends in the same N after an underscore. NodeProperty runs from 0 to 18, nineteen keys,
		/// with 17 and 18 declared after the first seventeen.
		/// </summary>
		public static KeyString NodeProperty_0 = new KeyString("NodeProperty.0");
		public static KeyString NodeProperty_1 = new KeyString("NodeProperty.1");
		public static KeyString NodeProperty_2 = new KeyString("NodeProperty.2");
		public static KeyString NodeProperty_3 = new KeyString("NodeProperty.3");
		public static KeyString NodeProperty_4 = new KeyString("NodeProperty.4");
		public static KeyString NodeProperty_5 = new KeyString("NodeProperty.5");
		public static KeyString NodeProperty_6 = new KeyString("NodeProperty.6");
		public static KeyString NodeProperty_7 = new KeyString("NodeProperty.7");
		public static KeyString NodeProperty_8 = new KeyString("NodeProperty.8");
		public static KeyString NodeProperty_9 = new KeyString("NodeProperty.9");
		public static KeyString NodeProperty_10 = new KeyString("NodeProperty.10");
		public static KeyString NodeProperty_11 = new KeyString("NodeProperty.11");
		public static KeyString NodeProperty_12 = new KeyString("NodeProperty.12");
		public static KeyString NodeProperty_13 = new KeyString("NodeProperty.13");
		public static KeyString NodeProperty_14 = new KeyString("NodeProperty.14");
		public static KeyString NodeProperty_15 = new KeyString("NodeProperty.15");
		public static KeyString NodeProperty_16 = new KeyString("NodeProperty.16");

		// ★2008/04/11：ステーション設定画面でスクリーンデータアップデートの項目追加されたので設定
		public static KeyString NodeProperty_17 = new KeyString("NodeProperty.17");

		// ★2008/05/13：ステーション設定画面でシステムエリア関連の項目追加されたので設定
		public static KeyString NodeProperty_18 = new KeyString("NodeProperty.18");

		/// <summary>
		/// ConnectDriver items run from 0 to 9, ten keys. The four ExtFileDataColumn keys below are
		/// named, not numbered.
		/// </summary>
		public static KeyString ConnectDriver_0 = new KeyString("ConnectDriver.0");
		public static KeyString ConnectDriver_1 = new KeyString("ConnectDriver.1");
		public static KeyString ConnectDriver_2 = new KeyString("ConnectDriver.2");
		public static KeyString ConnectDriver_3 = new KeyString("ConnectDriver.3");
		public static KeyString ConnectDriver_4 = new KeyString("ConnectDriver.4");
		public static KeyString ConnectDriver_5 = new KeyString("ConnectDriver.5");
		public static KeyString ConnectDriver_6 = new KeyString("ConnectDriver.6");
		public static KeyString ConnectDriver_7 = new KeyString("ConnectDriver.7");
		public static KeyString ConnectDriver_8 = new KeyString("ConnectDriver.8");
		public static KeyString ConnectDriver_9 = new KeyString("ConnectDriver.9");

		/// <summary>
		/// The four ExtFileDataColumn tails StrLen, SplitLen, VerificationKey and DataPrefix recur
		/// as "Exp.ConnectDriver.&lt;tail&gt;" keys. The two sets are separate literals.
		/// </summary>
		public static KeyString ConnectDriver_ExtFileDataColumn_StrLen = new KeyString("ConnectDriver.ExtFileDataColumn.StrLen");
		public static KeyString ConnectDriver_ExtFileDataColumn_SplitLen = new KeyString("ConnectDriver.ExtFileDataColumn.SplitLen");
		public static KeyString ConnectDriver_ExtFileDataColumn_VerificationKey = new KeyString("ConnectDriver.ExtFileDataColumn.VerificationKey");
		public static KeyString ConnectDriver_ExtFileDataColumn_DataPrefix = new KeyString("ConnectDriver.ExtFileDataColumn.DataPrefix");


		/// <summary>
		/// ConnectPLC items run from 0 to 8, nine keys.
		/// </summary>
		public static KeyString ConnectPLC_0 = new KeyString("ConnectPLC.0");
		public static KeyString ConnectPLC_1 = new KeyString("ConnectPLC.1");
		public static KeyString ConnectPLC_2 = new KeyString("ConnectPLC.2");
		public static KeyString ConnectPLC_3 = new KeyString("ConnectPLC.3");
		public static KeyString ConnectPLC_4 = new KeyString("ConnectPLC.4");
		public static KeyString ConnectPLC_5 = new KeyString("ConnectPLC.5");
		public static KeyString ConnectPLC_6 = new KeyString("ConnectPLC.6");
		public static KeyString ConnectPLC_7 = new KeyString("ConnectPLC.7");
		public static KeyString ConnectPLC_8 = new KeyString("ConnectPLC.8");


		/// <summary>
		/// SymbolSheet items run from 0 to 10, eleven keys. The mixed-case literal keeps them apart
		/// from the SYMBOLSHEET key.
		/// </summary>
		public static KeyString SymbolSheet_0 = new KeyString("SymbolSheet.0");
		public static KeyString SymbolSheet_1 = new KeyString("SymbolSheet.1");
		public static KeyString SymbolSheet_2 = new KeyString("SymbolSheet.2");
		public static KeyString SymbolSheet_3 = new KeyString("SymbolSheet.3");
		public static KeyString SymbolSheet_4 = new KeyString("SymbolSheet.4");
		public static KeyString SymbolSheet_5 = new KeyString("SymbolSheet.5");
		public static KeyString SymbolSheet_6 = new KeyString("SymbolSheet.6");
		public static KeyString SymbolSheet_7 = new KeyString("SymbolSheet.7");
		public static KeyString SymbolSheet_8 = new KeyString("SymbolSheet.8");
		public static KeyString SymbolSheet_9 = new KeyString("SymbolSheet.9");
		public static KeyString SymbolSheet_10 = new KeyString("SymbolSheet.10");


		/// <summary>
		/// Symbol items run from 0 to 14, fifteen keys.
		/// </summary>
		public static KeyString Symbol_0 = new KeyString("Symbol.0");
		public static KeyString Symbol_1 = new KeyString("Symbol.1");
		public static KeyString Symbol_2 = new KeyString("Symbol.2");
		public static KeyString Symbol_3 = new KeyString("Symbol.3");
		public static KeyString Symbol_4 = new KeyString("Symbol.4");
		public static KeyString Symbol_5 = new KeyString("Symbol.5");
		public static KeyString Symbol_6 = new KeyString("Symbol.6");
		public static KeyString Symbol_7 = new KeyString("Symbol.7");
		public static KeyString Symbol_8 = new KeyString("Symbol.8");
		public static KeyString Symbol_9 = new KeyString("Symbol.9");
		public static KeyString Symbol_10 = new KeyString("Symbol.10");
		public static KeyString Symbol_11 = new KeyString("Symbol.11");
		public static KeyString Symbol_12 = new KeyString("Symbol.12");
		public static KeyString Symbol_13 = new KeyString("Symbol.13");
		public static KeyString Symbol_14 = new KeyString("Symbol.14");


		/// <summary>
		/// GlobalDefinition items run from 0 to 3, four keys. GLOBALDEFINITION is a different key
		/// by case and tail.
		/// </summary>
		public static KeyString GlobalDefinition_0 = new KeyString("GlobalDefinition.0");
		public static KeyString GlobalDefinition_1 = new KeyString("GlobalDefinition.1");
		public static KeyString GlobalDefinition_2 = new KeyString("GlobalDefinition.2");
		public static KeyString GlobalDefinition_3 = new KeyString("GlobalDefinition.3");


		/// <summary>
		/// Trigger items run from 0 to 54, fifty-five keys. In each one the number in the field
		/// name and in the literal is the same, as in Trigger_27 carrying "Trigger.27".
		/// </summary>
		public static KeyString Trigger_0 = new KeyString("Trigger.0");
		public static KeyString Trigger_1 = new KeyString("Trigger.1");
		public static KeyString Trigger_2 = new KeyString("Trigger.2");
		public static KeyString Trigger_3 = new KeyString("Trigger.3");
		public static KeyString Trigger_4 = new KeyString("Trigger.4");
		public static KeyString Trigger_5 = new KeyString("Trigger.5");
		public static KeyString Trigger_6 = new KeyString("Trigger.6");
		public static KeyString Trigger_7 = new KeyString("Trigger.7");
		public static KeyString Trigger_8 = new KeyString("Trigger.8");
		public static KeyString Trigger_9 = new KeyString("Trigger.9");
		/// <summary>
		/// From Trigger.10 on the index has two digits. The whole literal is the key, so
		/// "Trigger.1" and "Trigger.10" are different keys even though one begins the other.
		/// </summary>
		public static KeyString Trigger_10 = new KeyString("Trigger.10");
		public static KeyString Trigger_11 = new KeyString("Trigger.11");
		public static KeyString Trigger_12 = new KeyString("Trigger.12");
		public static KeyString Trigger_13 = new KeyString("Trigger.13");
		public static KeyString Trigger_14 = new KeyString("Trigger.14");
		public static KeyString Trigger_15 = new KeyString("Trigger.15");
		public static KeyString Trigger_16 = new KeyString("Trigger.16");
		public static KeyString Trigger_17 = new KeyString("Trigger.17");
		public static KeyString Trigger_18 = new KeyString("Trigger.18");
		public static KeyString Trigger_19 = new KeyString("Trigger.19");
		public static KeyString Trigger_20 = new KeyString("Trigger.20");
		public static KeyString Trigger_21 = new KeyString("Trigger.21");
		public static KeyString Trigger_22 = new KeyString("Trigger.22");
		public static KeyString Trigger_23 = new KeyString("Trigger.23");
		public static KeyString Trigger_24 = new KeyString("Trigger.24");
		public static KeyString Trigger_25 = new KeyString("Trigger.25");
		public static KeyString Trigger_26 = new KeyString("Trigger.26");
		public static KeyString Trigger_27 = new KeyString("Trigger.27");
		public static KeyString Trigger_28 = new KeyString("Trigger.28");
		public static KeyString Trigger_29 = new KeyString("Trigger.29");
		public static KeyString Trigger_30 = new KeyString("Trigger.30");
		public static KeyString Trigger_31 = new KeyString("Trigger.31");
		public static KeyString Trigger_32 = new KeyString("Trigger.32");
		public static KeyString Trigger_33 = new KeyString("Trigger.33");
		public static KeyString Trigger_34 = new KeyString("Trigger.34");
		public static KeyString Trigger_35 = new KeyString("Trigger.35");
		public static KeyString Trigger_36 = new KeyString("Trigger.36");
		public static KeyString Trigger_37 = new KeyString("Trigger.37");
		public static KeyString Trigger_38 = new KeyString("Trigger.38");
		public static KeyString Trigger_39 = new KeyString("Trigger.39");
		public static KeyString Trigger_40 = new KeyString("Trigger.40");
		public static KeyString Trigger_41 = new KeyString("Trigger.41");
		public static KeyString Trigger_42 = new KeyString("Trigger.42");
		public static KeyString Trigger_43 = new KeyString("Trigger.43");
		public static KeyString Trigger_44 = new KeyString("Trigger.44");
		public static KeyString Trigger_45 = new KeyString("Trigger.45");
		public static KeyString Trigger_46 = new KeyString("Trigger.46");
		public static KeyString Trigger_47 = new KeyString("Trigger.47");
		public static KeyString Trigger_48 = new KeyString("Trigger.48");
		public static KeyString Trigger_49 = new KeyString("Trigger.49");
		public static KeyString Trigger_50 = new KeyString("Trigger.50");
		public static KeyString Trigger_51 = new KeyString("Trigger.51");
		public static KeyString Trigger_52 = new KeyString("Trigger.52");
		public static KeyString Trigger_53 = new KeyString("Trigger.53");
		public static KeyString Trigger_54 = new KeyString("Trigger.54");

		/// ObsaTia.ActionList ＞ メンバ ヘッダ部
		public static KeyString OrderList_0 = new KeyString("OrderList.0");
		/// <summary>
		/// OrderList items run from 0 to 5, six keys.
		/// </summary>
		public static KeyString OrderList_1 = new KeyString("OrderList.1");
		public static KeyString OrderList_2 = new KeyString("OrderList.2");
		public static KeyString OrderList_3 = new KeyString("OrderList.3");
		public static KeyString OrderList_4 = new KeyString("OrderList.4");
		public static KeyString OrderList_5 = new KeyString("OrderList.5");
		/// ObsaTia.CommandList
		public static KeyString CommandList_0 = new KeyString("CommandList.0");
		/// <summary>
		/// CommandList items run from 0 to 19, twenty keys.
		/// </summary>
		public static KeyString CommandList_1 = new KeyString("CommandList.1");
		public static KeyString CommandList_2 = new KeyString("CommandList.2");
		public static KeyString CommandList_3 = new KeyString("CommandList.3");
		public static KeyString CommandList_4 = new KeyString("CommandList.4");
		public static KeyString CommandList_5 = new KeyString("CommandList.5");
		public static KeyString CommandList_6 = new KeyString("CommandList.6");
		public static KeyString CommandList_7 = new KeyString("CommandList.7");
		public static KeyString CommandList_8 = new KeyString("CommandList.8");
		public static KeyString CommandList_9 = new KeyString("CommandList.9");
		public static KeyString CommandList_10 = new KeyString("CommandList.10");
		public static KeyString CommandList_11 = new KeyString("CommandList.11");
		public static KeyString CommandList_12 = new KeyString("CommandList.12");
		public static KeyString CommandList_13 = new KeyString("CommandList.13");
		public static KeyString CommandList_14 = new KeyString("CommandList.14");
		public static KeyString CommandList_15 = new KeyString("CommandList.15");
		public static KeyString CommandList_16 = new KeyString("CommandList.16");
		public static KeyString CommandList_17 = new KeyString("CommandList.17");
		public static KeyString CommandList_18 = new KeyString("CommandList.18");
		public static KeyString CommandList_19 = new KeyString("CommandList.19");
		/// ObsaTia.ActionList ＞ メンバ レコード部
		public static KeyString ActionList_0 = new KeyString("ActionList.0");
		/// <summary>
		/// ActionList items run from 0 to 6, seven keys.
		/// </summary>
		public static KeyString ActionList_1 = new KeyString("ActionList.1");
		public static KeyString ActionList_2 = new KeyString("ActionList.2");
		public static KeyString ActionList_3 = new KeyString("ActionList.3");
		public static KeyString ActionList_4 = new KeyString("ActionList.4");
		public static KeyString ActionList_5 = new KeyString("ActionList.5");
		public static KeyString ActionList_6 = new KeyString("ActionList.6");

		/// ObsaTia.DeviceCashe ＞ メンバ ヘッダ部
		public static KeyString DeviceCashe_0 = new KeyString("DeviceCashe.0");
		/// <summary>
		/// DeviceCashe items run from 0 to 7, eight keys; "Cashe" is spelled so in both field and
		/// literal.
		/// </summary>
		public static KeyString DeviceCashe_1 = new KeyString("DeviceCashe.1");
		public static KeyString DeviceCashe_2 = new KeyString("DeviceCashe.2");
		public static KeyString DeviceCashe_3 = new KeyString("DeviceCashe.3");
		public static KeyString DeviceCashe_4 = new KeyString("DeviceCashe.4");
		public static KeyString DeviceCashe_5 = new KeyString("DeviceCashe.5");
		public static KeyString DeviceCashe_6 = new KeyString("DeviceCashe.6");
		public static KeyString DeviceCashe_7 = new KeyString("DeviceCashe.7");

		/// ObsaTia.DeviceCasheRecord ＞ メンバ ヘッダ部
		public static KeyString DeviceCasheRecord_0 = new KeyString("DeviceCasheRecord.0");
		/// <summary>
		/// DeviceCasheRecord runs from 0 to 6 here. DeviceCasheRecord_7 is declared near the end,
		/// so the series has eight keys in all.
		/// </summary>
		public static KeyString DeviceCasheRecord_1 = new KeyString("DeviceCasheRecord.1");
		public static KeyString DeviceCasheRecord_2 = new KeyString("DeviceCasheRecord.2");
		public static KeyString DeviceCasheRecord_3 = new KeyString("DeviceCasheRecord.3");
		public static KeyString DeviceCasheRecord_4 = new KeyString("DeviceCasheRecord.4");
		public static KeyString DeviceCasheRecord_5 = new KeyString("DeviceCasheRecord.5");
		public static KeyString DeviceCasheRecord_6 = new KeyString("DeviceCasheRecord.6");

		/// ObsaTia.Project ＞ メンバ ヘッダ部
		public static KeyString ProjectCommon_0 = new KeyString("ProjectCommon.0");
		/// <summary>
		/// ProjectCommon items run from 0 to 15, sixteen keys.
		/// </summary>
		public static KeyString ProjectCommon_1 = new KeyString("ProjectCommon.1");
		public static KeyString ProjectCommon_2 = new KeyString("ProjectCommon.2");
		public static KeyString ProjectCommon_3 = new KeyString("ProjectCommon.3");
		public static KeyString ProjectCommon_4 = new KeyString("ProjectCommon.4");
		public static KeyString ProjectCommon_5 = new KeyString("ProjectCommon.5");
		public static KeyString ProjectCommon_6 = new KeyString("ProjectCommon.6");
		public static KeyString ProjectCommon_7 = new KeyString("ProjectCommon.7");
		public static KeyString ProjectCommon_8 = new KeyString("ProjectCommon.8");
		public static KeyString ProjectCommon_9 = new KeyString("ProjectCommon.9");
		public static KeyString ProjectCommon_10 = new KeyString("ProjectCommon.10");
		public static KeyString ProjectCommon_11 = new KeyString("ProjectCommon.11");
		public static KeyString ProjectCommon_12 = new KeyString("ProjectCommon.12");
		public static KeyString ProjectCommon_13 = new KeyString("ProjectCommon.13");
		public static KeyString ProjectCommon_14 = new KeyString("ProjectCommon.14");
		public static KeyString ProjectCommon_15 = new KeyString("ProjectCommon.15");

		/// ObsaTia.ProjectCommonComunication ＞ ヘッダ部分
		public static KeyString ProjectCommonComunication_0 = new KeyString("ProjectCommonComunication.0");
		/// <summary>
		/// ProjectCommonComunication items run from 0 to 13, fourteen keys. The literal spells
		/// Comunication with one m, and the field does the same.
		/// </summary>
		public static KeyString ProjectCommonComunication_1 = new KeyString("ProjectCommonComunication.1");
		public static KeyString ProjectCommonComunication_2 = new KeyString("ProjectCommonComunication.2");
		public static KeyString ProjectCommonComunication_3 = new KeyString("ProjectCommonComunication.3");
		public static KeyString ProjectCommonComunication_4 = new KeyString("ProjectCommonComunication.4");
		public static KeyString ProjectCommonComunication_5 = new KeyString("ProjectCommonComunication.5");
		public static KeyString ProjectCommonComunication_6 = new KeyString("ProjectCommonComunication.6");
		public static KeyString ProjectCommonComunication_7 = new KeyString("ProjectCommonComunication.7");
		public static KeyString ProjectCommonComunication_8 = new KeyString("ProjectCommonComunication.8");
		public static KeyString ProjectCommonComunication_9 = new KeyString("ProjectCommonComunication.9");
		public static KeyString ProjectCommonComunication_10 = new KeyString("ProjectCommonComunication.10");
		public static KeyString ProjectCommonComunication_11 = new KeyString("ProjectCommonComunication.11");
		public static KeyString ProjectCommonComunication_12 = new KeyString("ProjectCommonComunication.12");
		public static KeyString ProjectCommonComunication_13 = new KeyString("ProjectCommonComunication.13");

		/// ObsaTia.Release ＞ メンバ ヘッダ部
		public static KeyString VersionInfo_0 = new KeyString("VersionInfo.0");
		/// <summary>
		/// VersionInfo runs from 0 to 3, four keys.
		/// </summary>
		public static KeyString VersionInfo_1 = new KeyString("VersionInfo.1");
		public static KeyString VersionInfo_2 = new KeyString("VersionInfo.2");
		public static KeyString VersionInfo_3 = new KeyString("VersionInfo.3");

		/// ObsaTia.RelationDocument ＞ メンバ ヘッダ部
		public static KeyString RelationDocument_0 = new KeyString("RelationDocument.0");
		/// <summary>
		/// RelationDocument runs from 0 to 3, four keys.
		/// </summary>
		public static KeyString RelationDocument_1 = new KeyString("RelationDocument.1");
		public static KeyString RelationDocument_2 = new KeyString("RelationDocument.2");
		public static KeyString RelationDocument_3 = new KeyString("RelationDocument.3");

		/// ObsaTia.NpjLog ＞ メンバ ヘッダ部
		public static KeyString NpjLog_0 = new KeyString("NpjLog.0");
		/// <summary>
		/// NpjLog runs from 0 to 9, ten keys.
		/// </summary>
		public static KeyString NpjLog_1 = new KeyString("NpjLog.1");
		public static KeyString NpjLog_2 = new KeyString("NpjLog.2");
		public static KeyString NpjLog_3 = new KeyString("NpjLog.3");
		public static KeyString NpjLog_4 = new KeyString("NpjLog.4");
		public static KeyString NpjLog_5 = new KeyString("NpjLog.5");
		public static KeyString NpjLog_6 = new KeyString("NpjLog.6");
		public static KeyString NpjLog_7 = new KeyString("NpjLog.7");
		public static KeyString NpjLog_8 = new KeyString("NpjLog.8");
		public static KeyString NpjLog_9 = new KeyString("NpjLog.9");

		/// ObsaTia.ノード設定 ＞ ExportImportManagerクラスから参照
		public static KeyString Exp_NodeProperty_My = new KeyString("Exp.NodeProperty.My");
		/// <summary>
		/// Export keys begin "Exp." and name a column, and some have a companion ending
		/// ".ColumnWidth". In this group IPAdr, NodeType and DataLink have one; My, SubnetMask,
		/// DefaultRoute and ScreenData do not.
		/// </summary>
		public static KeyString Exp_NodeProperty_IPAdr = new KeyString("Exp.NodeProperty.IPAdr");
		public static KeyString Exp_NodeProperty_IPAdr_ColumnWidth = new KeyString("Exp.NodeProperty.IPAdr.ColumnWidth");
		public static KeyString Exp_NodeProperty_SubnetMask = new KeyString("Exp.NodeProperty.SubnetMask");
		public static KeyString Exp_NodeProperty_DefaultRoute = new KeyString("Exp.NodeProperty.DefaultRoute");
		public static KeyString Exp_NodeProperty_NodeType = new KeyString("Exp.NodeProperty.NodeType");
		public static KeyString Exp_NodeProperty_NodeType_ColumnWidth = new KeyString("Exp.NodeProperty.NodeType.ColumnWidth");
		public static KeyString Exp_NodeProperty_DataLink = new KeyString("Exp.NodeProperty.DataLink");
		public static KeyString Exp_NodeProperty_DataLink_ColumnWidth = new KeyString("Exp.NodeProperty.DataLink.ColumnWidth");
		public static KeyString Exp_NodeProperty_ScreenData = new KeyString("Exp.NodeProperty.ScreenData");
		/// <summary>
		/// ScreenDataUpdate and ScreenData are two separate keys; one literal begins the other, but
		/// they are distinct strings.
		/// </summary>
		public static KeyString Exp_NodeProperty_ScreenDataUpdate = new KeyString("Exp.NodeProperty.ScreenDataUpdate");

		// ★2008/05/13：システムエリアの項目追加
		public static KeyString Exp_NodeProperty_SystemMachine = new KeyString("Exp.NodeProperty.SystemMachine");
		/// <summary>
		/// SystemMachine and SystemDevice parallel the SYSTEM_START keys in name only; they are
		/// independent literals.
		/// </summary>
		public static KeyString Exp_NodeProperty_SystemDevice = new KeyString("Exp.NodeProperty.SystemDevice");

		// ★2008/05/14：内部モデル追加
		public static KeyString Exp_NodeProperty_InnerModel = new KeyString("Exp.NodeProperty.InnerModel");

		/// ObsaTia.ドライバ情報 ＞ ExportImportManagerクラスから参照
		public static KeyString Exp_ConnectDriver_Maker = new KeyString("Exp.ConnectDriver.Maker");
		/// <summary>
		/// There are seven export driver keys: Maker, DLLName, PortType, ComNo, EXTENDED_CHG_ASCI,
		/// SeparateLimit and ConnectInfo.
		/// </summary>
		public static KeyString Exp_ConnectDriver_DLLName = new KeyString("Exp.ConnectDriver.DLLName");
		public static KeyString Exp_ConnectDriver_PortType = new KeyString("Exp.ConnectDriver.PortType");
		public static KeyString Exp_ConnectDriver_ComNo = new KeyString("Exp.ConnectDriver.ComNo");
		public static KeyString Exp_ConnectDriver_EXTENDED_CHG_ASCI = new KeyString("Exp.ConnectDriver.EXTENDED_CHG_ASCI");
		public static KeyString Exp_ConnectDriver_SeparateLimit = new KeyString("Exp.ConnectDriver.SeparateLimit");
		public static KeyString Exp_ConnectDriver_ConnectInfo = new KeyString("Exp.ConnectDriver.ConnectInfo");
		
		// ★2008/05/08：機器固有データエリアの項目追加
		public static KeyString Exp_ConnectDriver_StrLen = new KeyString("Exp.ConnectDriver.StrLen");
		/// <summary>
		/// StrLen, SplitLen, VerificationKey and DataPrefix complete the four data-area export
		/// keys.
		/// </summary>
		public static KeyString Exp_ConnectDriver_SplitLen = new KeyString("Exp.ConnectDriver.SplitLen");
		public static KeyString Exp_ConnectDriver_VerificationKey = new KeyString("Exp.ConnectDriver.VerificationKey");
		public static KeyString Exp_ConnectDriver_DataPrefix = new KeyString("Exp.ConnectDriver.DataPrefix");

		/// <summary>
		/// ExistData, ExtFileData.Exists and ExtFileData.NotExist are three keys; the last two
		/// differ only in their final segment.
		/// </summary>
		public static KeyString Exp_ConnectDriver_ExistData = new KeyString("Exp.ConnectDriver.ExistData");
		public static KeyString Exp_ConnectDriver_ExtFileData_Exists = new KeyString("Exp.ConnectDriver.ExtFileData.Exists");
		public static KeyString Exp_ConnectDriver_ExtFileData_NotExist = new KeyString("Exp.ConnectDriver.ExtFileData.NotExist");


		/// ObsaTia.機器設定 ＞ ExportImportManagerクラスから参照
		public static KeyString Exp_ConnectPLC_MachineName = new KeyString("Exp.ConnectPLC.MachineName");
		/// <summary>
		/// The ConnectPLC export keys are MachineName, MODEL and MachineSummary here, plus
		/// MachineInfo declared near the end.
		/// </summary>
		public static KeyString Exp_ConnectPLC_MODEL = new KeyString("Exp.ConnectPLC.MODEL");
		public static KeyString Exp_ConnectPLC_MachineSummary = new KeyString("Exp.ConnectPLC.MachineSummary");

		/// ObsaTia.SymbolSheet ＞ ExportImportManagerクラスから参照
		public static KeyString Exp_SymbolSheet_SymbolSheetName = new KeyString("Exp.SymbolSheet.SymbolSheetName");
		/// <summary>
		/// Among the SymbolSheet export keys, SheetKind, MachineName and MadeFrom have ColumnWidth
		/// companions; SymbolSheetName and NodeName do not.
		/// </summary>
		public static KeyString Exp_SymbolSheet_SheetKind = new KeyString("Exp.SymbolSheet.SheetKind");
		public static KeyString Exp_SymbolSheet_SheetKind_ColumnWidth = new KeyString("Exp.SymbolSheet.SheetKind.ColumnWidth");
		public static KeyString Exp_SymbolSheet_NodeName = new KeyString("Exp.SymbolSheet.NodeName");
		public static KeyString Exp_SymbolSheet_MachineName = new KeyString("Exp.SymbolSheet.MachineName");
		public static KeyString Exp_SymbolSheet_MachineName_ColumnWidth = new KeyString("Exp.SymbolSheet.MachineName.ColumnWidth");
		public static KeyString Exp_SymbolSheet_MadeFrom = new KeyString("Exp.SymbolSheet.MadeFrom");
		public static KeyString Exp_SymbolSheet_MadeFrom_ColumnWidth = new KeyString("Exp.SymbolSheet.MadeFrom.ColumnWidth");

		/// ObsaTia.Symbol ＞ ExportImportManagerクラスから参照
		public static KeyString Exp_Symbol_Attribute = new KeyString("Exp.Symbol.Attribute");
		/// <summary>
		/// There are eight Symbol export keys, none with a ColumnWidth key: Attribute, Symbol,
		/// Property, Straight, Device, DeviceCountEnd, LinkID and DisplayColor.
		/// </summary>
		public static KeyString Exp_Symbol_Symbol = new KeyString("Exp.Symbol.Symbol");
		public static KeyString Exp_Symbol_Property = new KeyString("Exp.Symbol.Property");
		public static KeyString Exp_Symbol_Straight = new KeyString("Exp.Symbol.Straight");
		public static KeyString Exp_Symbol_Device = new KeyString("Exp.Symbol.Device");
		public static KeyString Exp_Symbol_DeviceCountEnd = new KeyString("Exp.Symbol.DeviceCountEnd");
		public static KeyString Exp_Symbol_LinkID = new KeyString("Exp.Symbol.LinkID");
		public static KeyString Exp_Symbol_DisplayColor = new KeyString("Exp.Symbol.DisplayColor");

		/// ObsaTia.アクション ＞ ExportImportManagerクラスから参照
		public static KeyString Exp_DeviceCashe_CasheName = new KeyString("Exp.DeviceCashe.CasheName");
		/// <summary>
		/// There are six DeviceCashe export columns, each with a ColumnWidth key, twelve keys in
		/// all: CasheName, StartTimming, EndControl, EndTime, QuickestCheck and PollingSpeed.
		/// StartTimming is spelled so in field and literal.
		/// </summary>
		public static KeyString Exp_DeviceCashe_CasheName_ColumnWidth = new KeyString("Exp.DeviceCashe.CasheName.ColumnWidth");
		public static KeyString Exp_DeviceCashe_StartTimming = new KeyString("Exp.DeviceCashe.StartTimming");		
		public static KeyString Exp_DeviceCashe_StartTimming_ColumnWidth = new KeyString("Exp.DeviceCashe.StartTimming.ColumnWidth");		
		public static KeyString Exp_DeviceCashe_EndControl = new KeyString("Exp.DeviceCashe.EndControl");		
		public static KeyString Exp_DeviceCashe_EndControl_ColumnWidth = new KeyString("Exp.DeviceCashe.EndControl.ColumnWidth");		
		public static KeyString Exp_DeviceCashe_EndTime = new KeyString("Exp.DeviceCashe.EndTime");		
		public static KeyString Exp_DeviceCashe_EndTime_ColumnWidth = new KeyString("Exp.DeviceCashe.EndTime.ColumnWidth");		
		public static KeyString Exp_DeviceCashe_QuickestCheck = new KeyString("Exp.DeviceCashe.QuickestCheck");		
		public static KeyString Exp_DeviceCashe_QuickestCheck_ColumnWidth = new KeyString("Exp.DeviceCashe.QuickestCheck.ColumnWidth");		
		public static KeyString Exp_DeviceCashe_PollingSpeed = new KeyString("Exp.DeviceCashe.PollingSpeed");		
		public static KeyString Exp_DeviceCashe_PollingSpeed_ColumnWidth = new KeyString("Exp.DeviceCashe.PollingSpeed.ColumnWidth");		

		/// ObsaTia.DeviceCasheRecord ＞ ExportImportManagerクラスから参照
		public static KeyString Exp_DeviceCasheRecord_NodeName = new KeyString("Exp.DeviceCasheRecord.NodeName");		
		/// <summary>
		/// There are four DeviceCasheRecord export keys: NodeName, MachineName, CasheDevName and
		/// CasheCount.
		/// </summary>
		public static KeyString Exp_DeviceCasheRecord_MachineName = new KeyString("Exp.DeviceCasheRecord.MachineName");		
		public static KeyString Exp_DeviceCasheRecord_CasheDevName = new KeyString("Exp.DeviceCasheRecord.CasheDevName");		
		public static KeyString Exp_DeviceCasheRecord_CasheCount = new KeyString("Exp.DeviceCasheRecord.CasheCount");		

		/// ObsaTia.アクション ＞ ActionList.FileHeader　ExportImportManagerクラスから参照
		public static KeyString Exp_ActionList_ActionName = new KeyString("Exp.ActionList.ActionName");
		/// <summary>
		/// There are three ActionList export columns, ActionName, ActionContents and Parameter,
		/// each with a ColumnWidth key.
		/// </summary>
		public static KeyString Exp_ActionList_ActionName_ColumnWidth = new KeyString("Exp.ActionList.ActionName.ColumnWidth");
		public static KeyString Exp_ActionList_ActionContents = new KeyString("Exp.ActionList.ActionContents");
		public static KeyString Exp_ActionList_ActionContents_ColumnWidth = new KeyString("Exp.ActionList.ActionContents.ColumnWidth");
		public static KeyString Exp_ActionList_Parameter = new KeyString("Exp.ActionList.Parameter");
		public static KeyString Exp_ActionList_Parameter_ColumnWidth = new KeyString("Exp.ActionList.Parameter.ColumnWidth");

		#endregion


		#region その他
		/// <summary>
		/// メインフォームのタイトル書式
		/// </summary>
		public static KeyStringWithArg APST_MainForm_TitleFormat = new KeyStringWithArg("APST.MainForm.TitleFormat");
		/// <summary>
		/// TitleFormat is KeyStringWithArg, while its ".NewFile" extension is KeyString: two keys
		/// of two different types.
		/// </summary>
		public static KeyString APST_MainForm_TitleFormat_NewFile = new KeyString("APST.MainForm.TitleFormat.NewFile");

		// 定型メッセージ定義
		public static KeyString DradeVia_Action_MessageMain_htmlMessage_Html_Action = new KeyString("DradeVia.Action.MessageMain.htmlMessage.Html.Action");
		/// <summary>
		/// The four MessageMain htmlMessage keys end in Action, Trigger, DataForward and
		/// DeviceCache, the same words as the left-menu keys.
		/// </summary>
		public static KeyString DradeVia_Action_MessageMain_htmlMessage_Html_Trigger = new KeyString("DradeVia.Action.MessageMain.htmlMessage.Html.Trigger");
		public static KeyString DradeVia_Action_MessageMain_htmlMessage_Html_DataForward = new KeyString("DradeVia.Action.MessageMain.htmlMessage.Html.DataForward");
		public static KeyString DradeVia_Action_MessageMain_htmlMessage_Html_DeviceCache = new KeyString("DradeVia.Action.MessageMain.htmlMessage.Html.DeviceCache");
		/// <summary>
		/// The station key ending "htmlMessage.Html" is a string of its own. Distribute and Collect
		/// below add a segment to it and are separate keys.
		/// </summary>
		public static KeyString DradeVia_Station_StationMessage_htmlMessage_Html = new KeyString("DradeVia.Station.StationMessage.htmlMessage.Html");

		/// <summary>
		/// NPJOpenForm is written with a capital NPJ, unlike NpjOpenDialog in the start keys, and
		/// the key keeps that case.
		/// </summary>
		public static KeyString APST_NPJOpenForm_lblMessage_Text = new KeyString("APST.NPJOpenForm.lblMessage.Text");

		// ★2008/03/27：ステーション設定画面の[配信のページ・収集のページ]
		public static KeyString DradeVia_Station_StationMessage_htmlMessage_Html_Distribute = new KeyString("DradeVia.Station.StationMessage.htmlMessage.Html.Distribute");
		/// <summary>
		/// Collect pairs with the Distribute key declared just above.
		/// </summary>
		public static KeyString DradeVia_Station_StationMessage_htmlMessage_Html_Collect = new KeyString("DradeVia.Station.StationMessage.htmlMessage.Html.Collect");

		/// <summary>
		/// The symbol message key for WindowsPC uses htmlMessage.Html, while AGP, GP and
		/// GLobalSymbol use rtbMessage.Rtf. The property path is part of each literal.
		/// </summary>
		public static KeyString DradeVia_Symbol_MessageMain_htmlMessage_Html_WindowsPC = new KeyString("DradeVia.Symbol.MessageMain.htmlMessage.Html.WindowsPC");
		public static KeyString DradeVia_Symbol_MessageMain_rtbMessage_Rtf_AGP = new KeyString("DradeVia.Symbol.MessageMain.rtbMessage.Rtf.AGP");
		public static KeyString DradeVia_Symbol_MessageMain_rtbMessage_Rtf_GP = new KeyString("DradeVia.Symbol.MessageMain.rtbMessage.Rtf.GP");
		/// <summary>
		/// The tail is spelled "GLobalSymbol" with two capitals, and the field name uses the same
		/// spelling.
		/// </summary>
		public static KeyString DradeVia_Symbol_MessageMain_rtbMessage_Rtf_GLobalSymbol = new KeyString("DradeVia.Symbol.MessageMain.rtbMessage.Rtf.GLobalSymbol");

		/// <summary>
		/// The _Node variants join with an underscore inside the last segment, as in
		/// "Rtf.WindowsPC_Node". WindowsPC has an Rtf node key even though its base key is under
		/// htmlMessage.
		/// </summary>
		public static KeyString DradeVia_Symbol_MessageMain_rtbMessage_Rtf_WindowsPC_Node = new KeyString("DradeVia.Symbol.MessageMain.rtbMessage.Rtf.WindowsPC_Node");
		public static KeyString DradeVia_Symbol_MessageMain_rtbMessage_Rtf_AGP_Node = new KeyString("DradeVia.Symbol.MessageMain.rtbMessage.Rtf.AGP_Node");
		public static KeyString DradeVia_Symbol_MessageMain_rtbMessage_Rtf_GP_Node = new KeyString("DradeVia.Symbol.MessageMain.rtbMessage.Rtf.GP_Node");

		// ★2008/04/30：大域定数のコピーで入力なしのときにClipBoardへDataを格納しない旨を表示するためのキー
		public static KeyString DradeVia_Symbol_GlobalDefEdit_BlankData = new KeyString("DradeVia.Symbol.GlobalDefEdit.BlankData");

		/// <summary>
		/// GlobalConstValueSelector and DataTypeSelectorPanel are two controls under
		/// "DradeVia.Symbol.Controls."; NotGlobalDefMsg has no property segment.
		/// </summary>
		public static KeyString DradeVia_Symbol_Controls_GlobalConstValueSelector_NotGlobalDefMsg = new KeyString("DradeVia.Symbol.Controls.GlobalConstValueSelector.NotGlobalDefMsg");
		public static KeyString DradeVia_Symbol_Controls_DataTypeSelectorPanel_lblDataType_Text = new KeyString("DradeVia.Symbol.Controls.DataTypeSelectorPanel.lblDataType.Text");

		// ★2008/04/30：シンボル追加時に指定データタイプに対応する文字を表示するための情報
		public static KeyString ObsaTia_Class_DisplaySymbol_BitTypeArray = new KeyString("ObsaTia.Class.DisplaySymbol.BitTypeArray");
		/// <summary>
		/// BitTypeArray and WordTypeArray differ only in the first word of the tail.
		/// </summary>
		public static KeyString ObsaTia_Class_DisplaySymbol_WordTypeArray = new KeyString("ObsaTia.Class.DisplaySymbol.WordTypeArray");

		// ★2008/04/30：共通ファイル
		public static KeyString CommonNodeDotMachine_Text = new KeyString("CommonNodeDotMachine.Text");
		/// <summary>
		/// The Common keys put one word before ".Text". CommonNodeDotMachine and
		/// CommonDeviceSlashConstValue contain the words Dot and Slash, not the characters, so each
		/// literal has only the dot before Text.
		/// </summary>
		public static KeyString CommonDeviceSlashConstValue_Text = new KeyString("CommonDeviceSlashConstValue.Text");
		public static KeyString CommonDataType_Text = new KeyString("CommonDataType.Text");
		public static KeyString CommonNumber_Text = new KeyString("CommonNumber.Text");
		public static KeyString CommonDevice_Text = new KeyString("CommonDevice.Text");
		public static KeyString CommonGroup_Text = new KeyString("CommonGroup.Text");
		public static KeyString CommonSymbol_Text = new KeyString("CommonSymbol.Text");

		// ★2008/05/02：ノードステータス
		public static KeyString NodeStatus_Unconfirmed = new KeyString("NodeStatus.Unconfirmed");
		/// <summary>
		/// There are five NodeStatus keys here; Aborted, declared near the end, makes six.
		/// </summary>
		public static KeyString NodeStatus_Interrupted = new KeyString("NodeStatus.Interrupted");
		public static KeyString NodeStatus_WrongNodeType = new KeyString("NodeStatus.WrongNodeType");
		public static KeyString NodeStatus_UnloadedNPJFile = new KeyString("NodeStatus.UnloadedNPJFile");
		public static KeyString NodeStatus_ExistNPJFile = new KeyString("NodeStatus.ExistNPJFile");

		// ★2008/05/06：テーマギャラリー機能で使うファイル名の定義
		public static KeyString Theme_Report_collection = new KeyString("Theme_Report.collection");

		// ★2008/05/14：不明アドレス確認時に出力される文字列（Max値）
		public static KeyString UnknownAddressMark = new KeyString("UnknownAddressMark");
		// ★2008/05/14：不明アドレス確認時に出力される文字列（差分値）
		public static KeyString OFFSETUnknownAddressMark_0_7 = new KeyString("OFFSETUnknownAddressMark_0_7");
		/// <summary>
		/// The numeric ranges in these names appear only in the field names and literals. Nothing
		/// in this class computes with them, and each literal keeps its underscores.
		/// </summary>
		public static KeyString OFFSETUnknownAddressMark_0_15 = new KeyString("OFFSETUnknownAddressMark_0_15");
		public static KeyString OFFSETUnknownAddressMark_16_31 = new KeyString("OFFSETUnknownAddressMark_16_31");
		public static KeyString OFFSETUnknownAddressMark_32_47 = new KeyString("OFFSETUnknownAddressMark_32_47");
		public static KeyString OFFSETUnknownAddressMark_48_63 = new KeyString("OFFSETUnknownAddressMark_48_63");

		// ★2008/05/21：テーマのシナリオ名
		public static KeyString RECIPE_SCENARIO_ACCESS = new KeyString("RECIPE_SCENARIO_ACCESS");
		/// <summary>
		/// There are seven scenario keys: recipe has ACCESS, CSV and EXCEL, logging has CSV, ACCESS
		/// and EXCEL, and mail has XML.
		/// </summary>
		public static KeyString RECIPE_SCENARIO_CSV = new KeyString("RECIPE_SCENARIO_CSV");
		public static KeyString RECIPE_SCENARIO_EXCEL = new KeyString("RECIPE_SCENARIO_EXCEL");
		public static KeyString LOGGING_SCENARIO_CSV = new KeyString("LOGGING_SCENARIO_CSV");
		public static KeyString LOGGING_SCENARIO_ACCESS = new KeyString("LOGGING_SCENARIO_ACCESS");
		public static KeyString LOGGING_SCENARIO_EXCEL = new KeyString("LOGGING_SCENARIO_EXCEL");
		public static KeyString MAIL_SCENARIO_XML = new KeyString("MAIL_SCENARIO_XML");

		// ★2008/06/06：テーマのHTMLのベースディレクトリ
		public static KeyString THEME_HTML_BASE_DIR = new KeyString("THEME_HTML_BASE_DIR");

		// ★2008/05/19：接続ログ表示が追加された文字列
		public static KeyString APST_Status_MenuBox_btnDevAcsLog_Text = new KeyString("APST.Status.MenuBox.btnDevAcsLog.Text");

		// ★2008/05/22：URL変更用
		public static KeyString URL_HOMEPAGE = new KeyString("URL_HOMEPAGE");
		/// <summary>
		/// The URL keys carry only a name; no field here holds the value for any of them.
		/// </summary>
		public static KeyString URL_REGIST = new KeyString("URL_REGIST");
		public static KeyString URL_OTASUKE = new KeyString("URL_OTASUKE");

		// ★2008/04/01：キー「APST.MainMenu.HELP」に追加したい文字列
		public static KeyString APST_MainMenu_HELP_OTASUKE = new KeyString("APST.MainMenu.HELP.OTASUKE");

		// ★2008/04/15：オプション画面
		public static KeyString APST_MainMenu_CONFIGURE_OPTION = new KeyString("APST.MainMenu.CONFIGURE.OPTION");
		/// <summary>
		/// The OptionForm keys are its title, the update group and the update checkbox; its
		/// btnCancel key is declared after the online update keys.
		/// </summary>
		public static KeyString APST_OptionForm_title_Text = new KeyString("APST.OptionForm.title.Text");
		public static KeyString APST_OptionForm_grbUpdate_Text = new KeyString("APST.OptionForm.grbUpdate.Text");
		public static KeyString APST_OptionForm_cbxUpdate_Text = new KeyString("APST.OptionForm.cbxUpdate.Text");

		/// <summary>
		/// オンライン更新時接続チェック方式にＩＤコンペアモードを追加
		/// </summary>
		public static KeyString APST_OptionForm_grbConnectionCheckMode_Text = new KeyString("APST.OptionForm.grbConnectionCheckMode.Text");
		/// <summary>
		/// The connection check mode group has two radios, IDCompareMode and NPXDiffTransferMode,
		/// each with a Text key and a ToolTip key, four keys in all.
		/// </summary>
		public static KeyString APST_OptionForm_rdIDCompareMode_Text = new KeyString("APST.OptionForm.rdIDCompareMode.Text");
		public static KeyString APST_OptionForm_rdNPXDiffTransferMode_Text = new KeyString("APST.OptionForm.rdNPXDiffTransferMode.Text");
		public static KeyString APST_OptionForm_rdIDCompareMode_ToolTip= new KeyString("APST.OptionForm.rdIDCompareMode.ToolTip");
		public static KeyString APST_OptionForm_rdNPXDiffTransferMode_ToolTip = new KeyString("APST.OptionForm.rdNPXDiffTransferMode.ToolTip");
		/// <summary>
		/// NPXDiffTransferChangeWarningMessage has no dot, so its field name equals its literal.
		/// </summary>
		public static KeyString NPXDiffTransferChangeWarningMessage = new KeyString("NPXDiffTransferChangeWarningMessage");

		// ★自動更新機能が追加されたので表示するためのキー
		public static KeyString APST_OnlineUpdateForm_title_Text = new KeyString("APST.OnlineUpdateForm.title.Text");
		/// <summary>
		/// OnlineUpdateForm has a title key, a message label key and two checkbox keys.
		/// </summary>
		public static KeyString APST_OnlineUpdateForm_lblMessage_Text = new KeyString("APST.OnlineUpdateForm.lblMessage.Text");
		public static KeyString APST_OnlineUpdateForm_cbxCheck_Text = new KeyString("APST.OnlineUpdateForm.cbxCheck.Text");
		public static KeyString APST_OnlineUpdateForm_cbxDisplay_Text = new KeyString("APST.OnlineUpdateForm.cbxDisplay.Text");

		/// <summary>
		/// This cancel key belongs to the option form; the generic btnCancel.Text key is separate.
		/// </summary>
		public static KeyString APST_OptionForm_btnCancel_Text = new KeyString("APST.OptionForm.btnCancel.Text");

		/// <summary>
		/// NOT_MTOM_ERROR and MtMDevice share letters but are unrelated literals.
		/// </summary>
		public static KeyString NOT_MTOM_ERROR = new KeyString("NOT_MTOM_ERROR");

		// ★2008/06/26：メニューにDDEマクロソース
		public static KeyString APST_MainMenu_PROGRAM_DDE = new KeyString("APST.MainMenu.PROGRAM.DDE");

		/// <summary>
		/// The literal is "APST.MainMenu.PROGRAM_ASSIST", with an underscore after PROGRAM, so it
		/// is not a PROGRAM item key. "APST.MainMenu.PROGRAM.ASSIST" would be a different string.
		/// </summary>
		public static KeyString APST_MainMenu_PROGRAM_ASSIST = new KeyString("APST.MainMenu.PROGRAM_ASSIST");


		/// <summary>
		/// MSG_BOX_DEF, like the FILEPATH and METHOD keys below, uses underscores inside the last
		/// segment after "APST.MainMenu.".
		/// </summary>
		public static KeyString APST_MainMenu_MSG_BOX_DEF = new KeyString("APST.MainMenu.MSG_BOX_DEF");

		/// <summary>
		/// There are four FILEPATH keys, one per language: VC, VB, VBNET and CSNET.
		/// </summary>
		public static KeyString APST_MainMenu_VC_FILEPATH = new KeyString("APST.MainMenu.VC_FILEPATH");
		public static KeyString APST_MainMenu_VB_FILEPATH = new KeyString("APST.MainMenu.VB_FILEPATH");
		public static KeyString APST_MainMenu_VBNET_FILEPATH = new KeyString("APST.MainMenu.VBNET_FILEPATH");
		public static KeyString APST_MainMenu_CSNET_FILEPATH = new KeyString("APST.MainMenu.CSNET_FILEPATH");
		/// <summary>
		/// There are sixteen METHOD keys, all KeyStringWithArg. For each of VB, VC, VBNET and CSNET
		/// there is a WRITE, READ, WRITESYMBOL and READSYMBOL key, such as
		/// "APST.MainMenu.CSNET_READSYMBOL_METHOD".
		/// </summary>
		public static KeyStringWithArg APST_MainMenu_VB_WRITE_METHOD = new KeyStringWithArg("APST.MainMenu.VB_WRITE_METHOD");
		public static KeyStringWithArg APST_MainMenu_VB_READ_METHOD = new KeyStringWithArg("APST.MainMenu.VB_READ_METHOD");
		public static KeyStringWithArg APST_MainMenu_VC_WRITE_METHOD = new KeyStringWithArg("APST.MainMenu.VC_WRITE_METHOD");
		public static KeyStringWithArg APST_MainMenu_VC_READ_METHOD = new KeyStringWithArg("APST.MainMenu.VC_READ_METHOD");
		public static KeyStringWithArg APST_MainMenu_VBNET_WRITE_METHOD = new KeyStringWithArg("APST.MainMenu.VBNET_WRITE_METHOD");
		public static KeyStringWithArg APST_MainMenu_VBNET_READ_METHOD = new KeyStringWithArg("APST.MainMenu.VBNET_READ_METHOD");
		public static KeyStringWithArg APST_MainMenu_CSNET_WRITE_METHOD = new KeyStringWithArg("APST.MainMenu.CSNET_WRITE_METHOD");
		public static KeyStringWithArg APST_MainMenu_CSNET_READ_METHOD = new KeyStringWithArg("APST.MainMenu.CSNET_READ_METHOD");
		/// <summary>
		/// The SYMBOL method keys put SYMBOL between WRITE or READ and METHOD. They are separate
		/// keys from the plain WRITE and READ ones.
		/// </summary>
		public static KeyStringWithArg APST_MainMenu_VB_WRITESYMBOL_METHOD = new KeyStringWithArg("APST.MainMenu.VB_WRITESYMBOL_METHOD");
		public static KeyStringWithArg APST_MainMenu_VB_READSYMBOL_METHOD = new KeyStringWithArg("APST.MainMenu.VB_READSYMBOL_METHOD");
		public static KeyStringWithArg APST_MainMenu_VC_WRITESYMBOL_METHOD = new KeyStringWithArg("APST.MainMenu.VC_WRITESYMBOL_METHOD");
		public static KeyStringWithArg APST_MainMenu_VC_READSYMBOL_METHOD = new KeyStringWithArg("APST.MainMenu.VC_READSYMBOL_METHOD");
		public static KeyStringWithArg APST_MainMenu_VBNET_WRITESYMBOL_METHOD = new KeyStringWithArg("APST.MainMenu.VBNET_WRITESYMBOL_METHOD");
		public static KeyStringWithArg APST_MainMenu_VBNET_READSYMBOL_METHOD = new KeyStringWithArg("APST.MainMenu.VBNET_READSYMBOL_METHOD");
		public static KeyStringWithArg APST_MainMenu_CSNET_WRITESYMBOL_METHOD = new KeyStringWithArg("APST.MainMenu.CSNET_WRITESYMBOL_METHOD");
		public static KeyStringWithArg APST_MainMenu_CSNET_READSYMBOL_METHOD = new KeyStringWithArg("APST.MainMenu.CSNET_READSYMBOL_METHOD");
		/// <summary>
		/// Among the symbol header keys, VB and VC have one each, VBNET has START, END and the
		/// plain header, and CSNET has START and the plain header. VBNET_SYMBOL_HEADER_END is the
		/// only KeyString among them.
		/// </summary>
		public static KeyStringWithArg APST_MainMenu_VB_SYMBOL_HEADER = new KeyStringWithArg("APST.MainMenu.VB_SYMBOL_HEADER");
		public static KeyStringWithArg APST_MainMenu_VC_SYMBOL_HEADER = new KeyStringWithArg("APST.MainMenu.VC_SYMBOL_HEADER");
		public static KeyStringWithArg APST_MainMenu_VBNET_SYMBOL_HEADER_START = new KeyStringWithArg("APST.MainMenu.VBNET_SYMBOL_HEADER_START");
		public static KeyString APST_MainMenu_VBNET_SYMBOL_HEADER_END = new KeyString("APST.MainMenu.VBNET_SYMBOL_HEADER_END");
		public static KeyStringWithArg APST_MainMenu_VBNET_SYMBOL_HEADER = new KeyStringWithArg("APST.MainMenu.VBNET_SYMBOL_HEADER");
		public static KeyStringWithArg APST_MainMenu_CSNET_SYMBOL_HEADER_START = new KeyStringWithArg("APST.MainMenu.CSNET_SYMBOL_HEADER_START");
		public static KeyStringWithArg APST_MainMenu_CSNET_SYMBOL_HEADER = new KeyStringWithArg("APST.MainMenu.CSNET_SYMBOL_HEADER");

		/// <summary>
		/// APST.MainMenu.DDE is KeyStringWithArg; the menu item key "APST.MainMenu.PROGRAM.DDE" is
		/// a separate KeyString.
		/// </summary>
		public static KeyStringWithArg APST_MainMenu_DDE = new KeyStringWithArg("APST.MainMenu.DDE");

		/// <summary>
		/// NotExistencePCNode is the only key under "APST.Action." in this class.
		/// </summary>
		public static KeyString APST_Action_NotExistencePCNode = new KeyString("APST.Action.NotExistencePCNode");

		/// <summary>
		/// The CacheImportDialog keys are three labels, a title and five messages; btnCreate_Text
		/// among them is a generic button key.
		/// </summary>
		public static KeyString DradeVia_Action_CacheImportDialog_lblImportMain_Text = new KeyString("DradeVia.Action.CacheImportDialog.lblImportMain.Text");
		public static KeyString DradeVia_Action_CacheImportDialog_lblSetting_Text = new KeyString("DradeVia.Action.CacheImportDialog.lblSetting.Text");
		public static KeyString DradeVia_Action_CacheImportDialog_lblOutputFile_Text = new KeyString("DradeVia.Action.CacheImportDialog.lblOutputFile.Text");
		public static KeyString btnCreate_Text = new KeyString("btnCreate.Text");
		public static KeyString DradeVia_Action_CacheImportDialog_Text = new KeyString("DradeVia.Action.CacheImportDialog.Text");
		public static KeyString DradeVia_Action_CacheImportDialog_FileAccessError = new KeyString("DradeVia.Action.CacheImportDialog.FileAccessError");
		/// <summary>
		/// LogfileError and NotExistNodeError are KeyStringWithArg; FileAccessError, CacheOverError
		/// and NowImport are KeyString.
		/// </summary>
		public static KeyStringWithArg DradeVia_Action_CacheImportDialog_LogfileError = new KeyStringWithArg("DradeVia.Action.CacheImportDialog.LogfileError");
		public static KeyString DradeVia_Action_CacheImportDialog_CacheOverError = new KeyString("DradeVia.Action.CacheImportDialog.CacheOverError");
		public static KeyStringWithArg DradeVia_Action_CacheImportDialog_NotExistNodeError = new KeyStringWithArg("DradeVia.Action.CacheImportDialog.NotExistNodeError");
		public static KeyString DradeVia_Action_CacheImportDialog_NowImport = new KeyString("DradeVia.Action.CacheImportDialog.NowImport");

		/// <summary>
		/// legacyChk belongs to ActionParamDialog and starts with a lowercase letter in both field
		/// and literal.
		/// </summary>
		public static KeyString DradeVia_Action_ActionParamDialog_legacyChk = new KeyString("DradeVia.Action.ActionParamDialog.legacyChk");

		// ★2008/09/17：トライアルの文面
		public static KeyString TRIAL_MESSAGE = new KeyString("TRIAL_MESSAGE");

		/// <summary>
		/// COM_UNKOWN is spelled so in both field and literal.
		/// </summary>
		public static KeyString COM_UNKOWN = new KeyString("COM_UNKOWN");


		/// <summary>
		/// InfomationMessage and AutoImportMessage are KeyStringWithArg, while AutoImportCaption is
		/// KeyString. "Infomation" is spelled so in the literal.
		/// </summary>
		public static KeyStringWithArg ObsaTia_PrwImportManager_InfomationMessage = new KeyStringWithArg("ObsaTia.PrwImportManager.InfomationMessage");
		public static KeyString ObsaTia_PrwImportManager_AutoImportCaption = new KeyString("ObsaTia.PrwImportManager.AutoImportCaption");
		public static KeyStringWithArg ObsaTia_PrwImportManager_AutoImportMessage = new KeyStringWithArg("ObsaTia.PrwImportManager.AutoImportMessage");
		/// <summary>
		/// This extends the "DradeVia.Station.StationProperty.LinkMessage" sequence from lines
		/// 442-444.
		/// </summary>
		public static KeyString DradeVia_Station_StationProperty_LinkMessage_3 = new KeyString("DradeVia.Station.StationProperty.LinkMessage.3");

		/// <summary>
		/// MachineInfo is the fourth ConnectPLC export key, after MachineName, MODEL and
		/// MachineSummary.
		/// </summary>
		public static KeyString Exp_ConnectPLC_MachineInfo = new KeyString("Exp.ConnectPLC.MachineInfo");

		/// <summary>
		/// UnUsedSymbol is another KeyStringWithArg message under PrwImportManager.
		/// </summary>
		public static KeyStringWithArg ObsaTia_PrwImportManager_UnUsedSymbol = new KeyStringWithArg("ObsaTia.PrwImportManager.UnUsedSymbol");
		/// <summary>
		/// DeviceCasheRecord_7 completes the series whose keys 0 to 6 are declared with the file
		/// items, where only seven are visible.
		/// </summary>
		public static KeyString DeviceCasheRecord_7 = new KeyString("DeviceCasheRecord.7");
		/// <summary>
		/// GLOVAL_CONSTVALUE_ERROR and GLOVAL_DELETE_MESSAGE both spell GLOVAL so. Neither shares a
		/// literal with GLOBALSYMBOL or GLOBALDEFINITION.
		/// </summary>
		public static KeyStringWithArg GLOVAL_CONSTVALUE_ERROR = new KeyStringWithArg("GLOVAL_CONSTVALUE_ERROR");

		// ★プロジェクト単位の取り込みの追加
		public static KeyString PRW_IMPORT = new KeyString("PRW_IMPORT");
		/// <summary>
		/// PRW_IMPORT and IMPORT_BUTTON are two plain keys with no prefix.
		/// </summary>
		public static KeyString IMPORT_BUTTON = new KeyString("IMPORT_BUTTON");

		// ★削除時のメッセージの追加
		public static KeyString GLOVAL_DELETE_MESSAGE = new KeyString("GLOVAL_DELETE_MESSAGE");

		//　★「出力中」（プログレスバー表示の為）
		public static KeyString COM_PROGRESS_BAR_OUTPUTTING = new KeyString("COM_PROGRESS_BAR_OUTPUTTING");

		//★ スペックシート取り込みメッセージ表示
		public static KeyString IMPORT_FILE_ERROR = new KeyString("IMPORT_FILE_ERROR"); //★ ファイル不正時
		/// <summary>
		/// IMPORT_FILE_FORMAT_OLD pairs with IMPORT_FILE_FORMAT_NEW, declared near the end.
		/// </summary>
		public static KeyString IMPORT_FILE_FORMAT_OLD = new KeyString("IMPORT_FILE_FORMAT_OLD"); // ★ 旧形式
		/// <summary>
		/// This version error key is KeyString, like the two file-format keys above it.
		/// </summary>
		public static KeyString IMPORT_CANNOT_READ_FILE_FORMAT_VERSION = new KeyString("IMPORT_CANNOT_READ_FILE_FORMAT_VERSION"); // ★ バージョン取得不可

		/// <summary>
		/// ImportEndMessage, ImportXXXMessage and SkipSymbolMessage are all KeyStringWithArg, under
		/// different prefixes.
		/// </summary>
		public static KeyStringWithArg ObsaTia_PrwImportManager_ImportEndMessage = new KeyStringWithArg("ObsaTia.PrwImportManager.ImportEndMessage");
		public static KeyStringWithArg DradeVia_Station_ImportXXXMessage = new KeyStringWithArg("DradeVia.Station.ImportXXXMessage");
		public static KeyStringWithArg ObsaTia_PrwImportManager_SkipSymbolMessage = new KeyStringWithArg("ObsaTia.PrwImportManager.SkipSymbolMessage");

		// ★同じノード名が２つあるとエラー
		public static KeyString DradeVia_Theme_SameNodeNameError = new KeyString("DradeVia.Theme.SameNodeNameError");

		// ★★ ファイルのパス長制限
		public static KeyStringWithArg FILE_OPEN_FAILED_BECAUSE_PATH_TOO_LONG_EX_LIMIT = new KeyStringWithArg("FILE_OPEN_FAILED_BECAUSE_PATH_TOO_LONG_EX_LIMIT");

		// ★★ ProServer拡張　ロード開始メッセージ
		public static KeyString ProServerEx_Load_Success = new KeyString("ProServerEx.Load.Success");

		// ★★ ProServer拡張　再ロード　処理メッセージ
		public static KeyString ProServerEx_ReLoad_Success = new KeyString("ProServerEx.ReLoad.Success");

		// ★★ サーバー状態
		public static KeyString APST_Status_StatusMain_lblStatus_Text_3 = new KeyString("APST.Status.StatusMain.lblStatus.Text.3");
		/// <summary>
		/// The server state keys ProServerLoadProject and ProStudioOpenProject follow
		/// lblStatus.Text.3 and have no property segment.
		/// </summary>
		public static KeyString APST_Status_StatusMain_ProServerLoadProject = new KeyString("APST.Status.StatusMain.ProServerLoadProject");
		public static KeyString APST_Status_StatusMain_ProStudioOpenProject = new KeyString("APST.Status.StatusMain.ProStudioOpenProject");

		/// <summary>
		/// The key begins "APSTTolls", not "DradeVia". It has to stay that way to find its entry.
		/// The key at line 1693 shares this prefix.
		/// </summary>
		public static KeyStringWithArg APSTTolls_Thema_DuplicationError = new KeyStringWithArg("APSTTolls.Thema.DuplicationError");

		/// <summary>
		/// COMMON_POST_ETC has no dot, so its field and literal match.
		/// </summary>
		public static KeyString COMMON_POST_ETC = new KeyString("COMMON_POST_ETC");

		// ★  ヒント表示
		public static KeyStringWithArg NumericUpDownEx_ToolTip = new KeyStringWithArg("NumericUpDownEx.ToolTip");

		/// <summary>
		/// The three progress keys, PRG_DO_IMPORT, PRG_DO_VERIFY_SYMBOL and PRG_END_IMPORT, are all
		/// KeyString.
		/// </summary>
		public static KeyString PRG_DO_IMPORT = new KeyString("PRG_DO_IMPORT"); // ★ 取り込み準備中
		public static KeyString PRG_DO_VERIFY_SYMBOL = new KeyString("PRG_DO_VERIFY_SYMBOL"); // ★ シンボルシート確認中
		public static KeyString PRG_END_IMPORT = new KeyString("PRG_END_IMPORT"); // ★ 取り込み終了
		/// <summary>
		/// IMPROT_SUCCESSFULL is spelled so in both field and literal, as is
		/// IMPROT_SYMBOL_EDGEERROR, and EXPORT_SUCCESSSFULL has three S's. Each has to be used as
		/// written.
		/// </summary>
		public static KeyString IMPROT_SUCCESSFULL = new KeyString("IMPROT_SUCCESSFULL");

		/// <summary>
		/// DEVICE_STR_NULL is a plain key with no prefix.
		/// </summary>
		public static KeyString DEVICE_STR_NULL = new KeyString("DEVICE_STR_NULL");			// システムエリアのデバイス情報が空
		/// <summary>
		/// IMPORT_MAX_NODEPROP, IMPORT_MAX_SYMBOLSHEET and IMPORT_MAX_SYMBOL are three
		/// KeyStringWithArg count error keys.
		/// </summary>
		public static KeyStringWithArg IMPORT_MAX_NODEPROP = new KeyStringWithArg("IMPORT_MAX_NODEPROP"); // 機種情報件数エラー

		// ★2008/12/05
		public static KeyStringWithArg IMPORT_MAX_SYMBOLSHEET = new KeyStringWithArg("IMPORT_MAX_SYMBOLSHEET"); // シンボルシートの件数エラー
		public static KeyStringWithArg IMPORT_MAX_SYMBOL = new KeyStringWithArg("IMPORT_MAX_SYMBOL"); // シンボルの件数エラー
		/// <summary>
		/// The attribute and symbol error keys are KeyStringWithArg. IMPORT_SYMBOL_ERROR and
		/// IMPORT_SYMBOL_ERROR_LAST are separate keys, one literal beginning the other.
		/// </summary>
		public static KeyStringWithArg IMPORT_ATTRIBUTE_ERROR = new KeyStringWithArg("IMPORT_ATTRIBUTE_ERROR"); //属性名前ありえない組み合わせ
		public static KeyStringWithArg IMPORT_SYMBOL_ERROR = new KeyStringWithArg("IMPORT_SYMBOL_ERROR"); // シンボル種類
		public static KeyStringWithArg IMPORT_SYMBOL_ERROR_LAST = new KeyStringWithArg("IMPORT_SYMBOL_ERROR_LAST");	// シンボル種類最終エラー
		/// <summary>
		/// IMPROT_SYMBOL_EDGEERROR is KeyString, unlike the import error keys just above it.
		/// </summary>
		public static KeyString IMPROT_SYMBOL_EDGEERROR = new KeyString("IMPROT_SYMBOL_EDGEERROR");



		// ★2008/12/8
		public static KeyStringWithArg DradeVia_Thema_NodeTypeError = new KeyStringWithArg("DradeVia.Thema.NodeTypeError");

	
		/// <summary>
		/// EXPORT_SUCCESSSFULL is KeyString with no prefix; the import success key is
		/// IMPROT_SUCCESSFULL.
		/// </summary>
		public static KeyString EXPORT_SUCCESSSFULL = new KeyString("EXPORT_SUCCESSSFULL");

		// ヒント表示対応
		// ステーション設定画面
		public static KeyString DradeVia_Station_StationFindDialog_lvStation_ToolTip = new KeyString("DradeVia_Station_StationFindDialog_lvStation_ToolTip");
		/// <summary>
		/// These tooltip keys write their literal with underscores, as in
		/// "DradeVia_Station_StationFindDialog_btnCancel_ToolTip", so field name and literal are
		/// identical. The dotted form would be a different key.
		/// </summary>
		public static KeyString DradeVia_Station_StationFindDialog_btnCancel_ToolTip = new KeyString("DradeVia_Station_StationFindDialog_btnCancel_ToolTip");
		// シンボル設定画面
		public static KeyString DradeVia_Symbol_SymbolSheetAddDialog_cbMachineName_ToolTip = new KeyString("DradeVia_Symbol_SymbolSheetAddDialog_cbMachineName_ToolTip");
		/// <summary>
		/// The four symbol tooltip keys use the same underscore literals as the station ones above.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolSheetAddDialog_ptxtSheetName_ToolTip = new KeyString("DradeVia_Symbol_SymbolSheetAddDialog_ptxtSheetName_ToolTip");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_btnMakeSymbolName_ToolTip = new KeyString("DradeVia_Symbol_SymbolEditDialog_btnMakeSymbolName_ToolTip");
		public static KeyString DradeVia_Symbol_SymbolEditDialog_ucAddModeBtn_ToolTip = new KeyString("DradeVia_Symbol_SymbolEditDialog_ucAddModeBtn_ToolTip");

		// ★2008/12/8
		public static KeyString APST_MainForms_SymbolHeader_Error = new KeyString("APST.MainForms.SymbolHeader_Error");
		/// <summary>
		/// These two literals mix forms: "APST.MainForms." with dots, then "SymbolHeader_Error" and
		/// "SymbolHeader_Skip" with underscores. MainForms is plural, unlike the MainForm keys.
		/// </summary>
		public static KeyString APST_MainForms_SymbolHeader_Skip = new KeyString("APST.MainForms.SymbolHeader_Skip");

		// ★2008/12/16 文字数制限
		public static KeyStringWithArg SaveFileDialog_LimitCharLength = new KeyStringWithArg("SaveFileDialog.LimitCharLength");

		/// <summary>
		/// ExecProPB_Message keeps an underscore inside its last segment.
		/// </summary>
		public static KeyString ObsaTia_PrwImportManager_ExecProPB_Message = new KeyString("ObsaTia.PrwImportManager.ExecProPB_Message");

		/// <summary>
		/// NotSave_Npx and the transfer keys after it mix dots and underscores, as in
		/// "APST.Transfer.Npx_Reload".
		/// </summary>
		public static KeyString APST_Transfer_NotSave_Npx = new KeyString("APST.Transfer.NotSave_Npx");

		/// <summary>
		/// 送信シーケンス のメッセージ
		/// </summary>
		public static KeyString APST_Transfer_NpxTransferMessage = new KeyString("APST.Transfer.NpxTransferMessage");

		/// <summary>
		/// 送信シーケンス
		/// </summary>
		public static KeyString APST_Transfer_Npx_Reload = new KeyString("APST.Transfer.Npx_Reload");

		/// <summary>
		/// 送信シーケンス
		/// オンライン接続チェック中
		/// </summary>
		public static KeyString APST_Transfer_OnlineCheckMessage = new KeyString("APST.Transfer.OnlineCheckMessage");

		/// <summary>
		/// オンラインチェック中（プログレスバー表示の為）
		/// </summary>
		public static KeyString COM_PROGRESS_BAR_CHECKING = new KeyString("COM_PROGRESS_BAR_CHECKING");

		/// <summary>
		/// デバイスキャッシュ詳細入力において
		/// 「毎サイクル条件」を追加するための対応
		/// </summary>
		public static KeyString DradeVia_Action_DeviceCache_AllwaysError = new KeyString("DradeVia.Action.DeviceCache.AllwaysError");

		/// <summary>
		/// TollTipMessage is spelled so in field and literal, and it adds a fourth segment under
		/// Erase.
		/// </summary>
		public static KeyString APST_Transfer_Erase_TollTipMessage = new KeyString("APST.Transfer.Erase.TollTipMessage");

		/// <summary>
		/// ERROR_LINE is KeyStringWithArg with no prefix.
		/// </summary>
		public static KeyStringWithArg ERROR_LINE = new KeyStringWithArg("ERROR_LINE");

		/// <summary>
		/// リンク削除時のメッセージの追加
		/// </summary>
		public static KeyString LINK_DELETE_MESSAGE = new KeyString("LINK_DELETE_MESSAGE");

		/// <summary>
		/// These three error keys share "ObsaTia.Class.Symbol." and differ only in their last
		/// segment.
		/// </summary>
		public static KeyString ObsaTia_Class_Symbol_SymbolConstructError = new KeyString("ObsaTia.Class.Symbol.SymbolConstructError");
		public static KeyString ObsaTia_Class_Symbol_RelevantCheckerError = new KeyString("ObsaTia.Class.Symbol.RelevantCheckerError");
		public static KeyString ObsaTia_Class_Symbol_SequenceCheckerError = new KeyString("ObsaTia.Class.Symbol.SequenceCheckerError");

		/// <summary>
		/// This is the only plain key in the "DradeVia.Action.Data." family.
		/// </summary>
		public static KeyString DradeVia_Action_Data_NotExistTriggerError = new KeyString("DradeVia.Action.Data.NotExistTriggerError");

		/// <summary>
		/// The nine data error keys here are KeyStringWithArg. SrcGroupNoSupportError,
		/// DestGroupNoSupportError and the two PreCheckConsistency keys, declared later, are too.
		/// </summary>
		public static KeyStringWithArg DradeVia_Action_Data_NotExistNodeError = new KeyStringWithArg("DradeVia.Action.Data.NotExistNodeError");
		public static KeyStringWithArg DradeVia_Action_Data_DeviceAddressError = new KeyStringWithArg("DradeVia.Action.Data.DeviceAddressError");
		/// <summary>
		/// GPSerieseDataTypeError is spelled so in both field and literal.
		/// </summary>
		public static KeyStringWithArg DradeVia_Action_Data_GPSerieseDataTypeError = new KeyStringWithArg("DradeVia.Action.Data.GPSerieseDataTypeError");
		public static KeyStringWithArg DradeVia_Action_Data_GroupError = new KeyStringWithArg("DradeVia.Action.Data.GroupError");
		public static KeyStringWithArg DradeVia_Action_Data_DestDeviceNoSupportError = new KeyStringWithArg("DradeVia.Action.Data.DestDeviceNoSupportError");
		public static KeyStringWithArg DradeVia_Action_Data_SourceDeviceNoSupportError = new KeyStringWithArg("DradeVia.Action.Data.SourceDeviceNoSupportError");
		public static KeyStringWithArg DradeVia_Action_Data_DataTypeCombinationError = new KeyStringWithArg("DradeVia.Action.Data.DataTypeCombinationError");
		public static KeyStringWithArg DradeVia_Action_Data_CollectionTypeTriggerError = new KeyStringWithArg("DradeVia.Action.Data.CollectionTypeTriggerError");
		public static KeyStringWithArg DradeVia_Action_Data_ReceiveNotificationError = new KeyStringWithArg("DradeVia.Action.Data.ReceiveNotificationError");

		/// <summary>
		/// アクション削除時にリンクを持つ旨を表示する
		/// </summary>
		public static KeyString ACTION_USE_DELETE = new KeyString("ACTION_USE_DELETE");

		/// <summary>
		/// The device cache message keys are split up: AllwaysError (KeyString) comes earlier,
		/// RegistWarning is here, and RegistOver, like RegistWarning a KeyStringWithArg, comes
		/// further on.
		/// </summary>
		public static KeyStringWithArg DradeVia_Action_DeviceCache_RegistWarning = new KeyStringWithArg("DradeVia.Action.DeviceCache.RegistWarning");

		/// <summary>
		/// SymbolNameNothing sits directly under "DradeVia.Symbol." with no control segment.
		/// </summary>
		public static KeyString DradeVia_Symbol_SymbolNameNothing = new KeyString("DradeVia.Symbol.SymbolNameNothing");

		/// <summary>
		/// パスワード削除案内
		/// </summary>
		public static KeyString PASSWORD_DELETEDLG_CAPTION = new KeyString("PASSWORD_DELETEDLG_CAPTION");
		/// <summary>
		/// パスワード削除
		/// </summary>
		public static KeyString PASSWORD_DELETE = new KeyString("PASSWORD_DELETE");
		/// <summary>
		/// 削除中表示
		/// </summary>
		public static KeyString NOW_DEL_PASSWORD = new KeyString("NOW_DEL_PASSWORD");

		/// <summary>
		/// RegistOver, like RegistWarning, is KeyStringWithArg under
		/// "DradeVia.Action.DeviceCache.".
		/// </summary>
		public static KeyStringWithArg DradeVia_Action_DeviceCache_RegistOver = new KeyStringWithArg("DradeVia.Action.DeviceCache.RegistOver");

		/// <summary>
		/// 試用案内の中で１０分前になったら案内メッセージを出す
		/// </summary>
		public static KeyString EXPERIENCE_REMAINDER_TEN_MINUTES = new KeyString("EXPERIENCE_REMAINDER_TEN_MINUTES");

		/// <summary>
		/// This literal is in underscore form, while btnErase's Text key uses dots; the two are
		/// distinct keys.
		/// </summary>
		public static KeyString APST_Transfer_MenuBox_btnErase_DeleteText = new KeyString("APST_Transfer_MenuBox_btnErase_DeleteText");

		//★エクセル取り込みボタンの追加
		/// <summary>
		/// アクションリスト追加画面での「エクセル取り込みボタンを追加する」
		/// </summary>
		public static KeyString DradeVia_Action_AddFunction_btnAddAction_Text_forExcelAction = new KeyString("DradeVia_Action_AddFunction_btnAddAction_Text_forExcelAction");

		/// <summary>
		/// CSV取り込み時のエラーの追加
		/// </summary>
		public static KeyStringWithArg DradeVia_Action_CacheImportDialog_NotExistDeviceError = new KeyStringWithArg("DradeVia.Action.CacheImportDialog.NotExistDeviceError");

		/// <summary>
		/// Discontinuance is KeyString, while NotExistDeviceError just above it is
		/// KeyStringWithArg.
		/// </summary>
		public static KeyString DradeVia_Action_CacheImportDialog_Discontinuance = new KeyString("DradeVia.Action.CacheImportDialog.Discontinuance");

		// ★★ 印刷フォームの追加
		/// <summary>
		/// EXCEL進捗状況
		/// </summary>
		public static KeyString PrintManager_Print_ExcelProgressDlg_ProcessNode = new KeyString("PrintManager.Print.ExcelProgressDlg.ProcessNode");
		/// <summary>
		/// There are four ExcelProgressDlg keys: ProcessNode, ProcessSymbol, ProcessAction and
		/// ProcessDevCach. The last tail is spelled DevCach.
		/// </summary>
		public static KeyString PrintManager_Print_ExcelProgressDlg_ProcessSymbol = new KeyString("PrintManager.Print.ExcelProgressDlg.ProcessSymbol");
		public static KeyString PrintManager_Print_ExcelProgressDlg_ProcessAction = new KeyString("PrintManager.Print.ExcelProgressDlg.ProcessAction");
		public static KeyString PrintManager_Print_ExcelProgressDlg_ProcessDevCach = new KeyString("PrintManager.Print.ExcelProgressDlg.ProcessDevCach");
		/// <summary>
		/// 印刷対象外のメッセージ
		/// </summary>
		public static KeyString PrintManager_Print_Excel_NothingMessage = new KeyString("PrintManager.Print.Excel.NothingMessage");

		/// <summary>
		/// PRINT_ERROR is KeyStringWithArg and has no prefix, unlike the PrintManager keys above.
		/// </summary>
		public static KeyStringWithArg PRINT_ERROR = new KeyStringWithArg("PRINT_ERROR");


		/// <summary>
		/// SaveMain.Trial.ErrorMessage has no APST prefix, unlike the other SaveMain keys.
		/// </summary>
		public static KeyString SaveMain_Trial_ErrorMessage = new KeyString("SaveMain.Trial.ErrorMessage");

		/// <summary>
		/// DuplicationErrorOnly extends "APSTTolls.Thema.DuplicationError" by one word; both are
		/// KeyStringWithArg.
		/// </summary>
		public static KeyStringWithArg APSTTolls_Thema_DuplicationErrorOnly = new KeyStringWithArg("APSTTolls.Thema.DuplicationErrorOnly");

		/// <summary>
		/// Aborted is the sixth NodeStatus key.
		/// </summary>
		public static KeyString NodeStatus_Aborted = new KeyString("NodeStatus.Aborted");

		/// <summary>
		/// MoveNodeScreen sits under "APST.MainForm." with no control segment.
		/// </summary>
		public static KeyString APST_MainForm_MoveNodeScreen = new KeyString("APST.MainForm.MoveNodeScreen");
		/// <summary>
		/// ExecNodeNone is one more ActionView key, with no property segment.
		/// </summary>
		public static KeyString DradeVia_Action_ActionView_ExecNodeNone = new KeyString("DradeVia.Action.ActionView.ExecNodeNone");

		/// <summary>
		/// The two PreCheckConsistency keys differ only in the segment Distributed or Collection.
		/// "GPLimiteExplanation" is spelled so in both.
		/// </summary>
		public static KeyStringWithArg DradeVia_Action_Data_PreCheckConsistency_Distributed_GPLimiteExplanation = new KeyStringWithArg("DradeVia.Action.Data.PreCheckConsistency.Distributed.GPLimiteExplanation");
		public static KeyStringWithArg DradeVia_Action_Data_PreCheckConsistency_Collection_GPLimiteExplanation = new KeyStringWithArg("DradeVia.Action.Data.PreCheckConsistency.Collection.GPLimiteExplanation");

		/// インポート中の処理エラーメッセージ
		public static KeyStringWithArg IMPORT_SKIP = new KeyStringWithArg("IMPORT_SKIP");
		/// <summary>
		/// IMPORT_SKIP_LINE and IMPORT_SKIP_LINES differ by one trailing S, and all three skip keys
		/// are KeyStringWithArg.
		/// </summary>
		public static KeyStringWithArg IMPORT_SKIP_LINE = new KeyStringWithArg("IMPORT_SKIP_LINE");
		public static KeyStringWithArg IMPORT_SKIP_LINES = new KeyStringWithArg("IMPORT_SKIP_LINES");

		/// <summary>
		/// ADDRESS_IMPUT is spelled so in both field and literal.
		/// </summary>
		public static KeyString ADDRESS_IMPUT = new KeyString("ADDRESS_IMPUT");
		/// <summary>
		/// The data type display keys are all plain KeyString and share the prefix
		/// "ObsaTia.Class.T_Symbol.".
		/// </summary>
		public static KeyString ObsaTia_Class_T_Symbol_Bit = new KeyString("ObsaTia.Class.T_Symbol.Bit");
		/// <summary>
		/// The 16Bit and 32Bit groups each have four formats: Signed, UnSigned, HEX and BCD. A
		/// digit can start the tail of a field name because it follows the prefix.
		/// </summary>
		public static KeyString ObsaTia_Class_T_Symbol_16BitSigned = new KeyString("ObsaTia.Class.T_Symbol.16BitSigned");
		public static KeyString ObsaTia_Class_T_Symbol_16BitUnSigned = new KeyString("ObsaTia.Class.T_Symbol.16BitUnSigned");
		public static KeyString ObsaTia_Class_T_Symbol_16BitHEX = new KeyString("ObsaTia.Class.T_Symbol.16BitHEX");
		public static KeyString ObsaTia_Class_T_Symbol_16BitBCD = new KeyString("ObsaTia.Class.T_Symbol.16BitBCD");
		public static KeyString ObsaTia_Class_T_Symbol_32BitSigned = new KeyString("ObsaTia.Class.T_Symbol.32BitSigned");
		public static KeyString ObsaTia_Class_T_Symbol_32BitUnSigned = new KeyString("ObsaTia.Class.T_Symbol.32BitUnSigned");
		public static KeyString ObsaTia_Class_T_Symbol_32BitHEX = new KeyString("ObsaTia.Class.T_Symbol.32BitHEX");
		public static KeyString ObsaTia_Class_T_Symbol_32BitBCD = new KeyString("ObsaTia.Class.T_Symbol.32BitBCD");
		/// <summary>
		/// Float, Double and String have no format variants.
		/// </summary>
		public static KeyString ObsaTia_Class_T_Symbol_Float = new KeyString("ObsaTia.Class.T_Symbol.Float");
		public static KeyString ObsaTia_Class_T_Symbol_Double = new KeyString("ObsaTia.Class.T_Symbol.Double");
		public static KeyString ObsaTia_Class_T_Symbol_String = new KeyString("ObsaTia.Class.T_Symbol.String");
		/// <summary>
		/// 8Bit has the same four formats as 16Bit and 32Bit but is declared after String.
		/// </summary>
		public static KeyString ObsaTia_Class_T_Symbol_8BitSigned = new KeyString("ObsaTia.Class.T_Symbol.8BitSigned");
		public static KeyString ObsaTia_Class_T_Symbol_8BitUnSigned = new KeyString("ObsaTia.Class.T_Symbol.8BitUnSigned");
		public static KeyString ObsaTia_Class_T_Symbol_8BitHEX = new KeyString("ObsaTia.Class.T_Symbol.8BitHEX");
		public static KeyString ObsaTia_Class_T_Symbol_8BitBCD = new KeyString("ObsaTia.Class.T_Symbol.8BitBCD");
		/// <summary>
		/// Time, TOD, Date and DT are four separate keys.
		/// </summary>
		public static KeyString ObsaTia_Class_T_Symbol_Time = new KeyString("ObsaTia.Class.T_Symbol.Time");
		public static KeyString ObsaTia_Class_T_Symbol_TOD = new KeyString("ObsaTia.Class.T_Symbol.TOD");
		public static KeyString ObsaTia_Class_T_Symbol_Date = new KeyString("ObsaTia.Class.T_Symbol.Date");
		public static KeyString ObsaTia_Class_T_Symbol_DT = new KeyString("ObsaTia.Class.T_Symbol.DT");
		/// <summary>
		/// ADDRESS_BIT and ADDRESS_WORD sit inside the T_Symbol run but do not share its prefix.
		/// </summary>
		public static KeyString ADDRESS_BIT = new KeyString("ADDRESS_BIT");
		public static KeyString ADDRESS_WORD = new KeyString("ADDRESS_WORD");
		/// <summary>
		/// None, 16Bit and 32Bit name a width with no format, and they are separate from
		/// 16BitSigned and the like.
		/// </summary>
		public static KeyString ObsaTia_Class_T_Symbol_None = new KeyString("ObsaTia.Class.T_Symbol.None");
		public static KeyString ObsaTia_Class_T_Symbol_16Bit = new KeyString("ObsaTia.Class.T_Symbol.16Bit");
		public static KeyString ObsaTia_Class_T_Symbol_32Bit = new KeyString("ObsaTia.Class.T_Symbol.32Bit");
		/// <summary>
		/// Unknown, BitUnknown and 16BitUnknown are three separate keys.
		/// </summary>
		public static KeyString ObsaTia_Class_T_Symbol_Unknown = new KeyString("ObsaTia.Class.T_Symbol.Unknown");
		public static KeyString ObsaTia_Class_T_Symbol_BitUnknown = new KeyString("ObsaTia.Class.T_Symbol.BitUnknown");
		public static KeyString ObsaTia_Class_T_Symbol_16BitUnknown = new KeyString("ObsaTia.Class.T_Symbol.16BitUnknown");

		/// コピートリガーが長い場合のエラー
		public static KeyStringWithArg ObsaTia_Class_CopyManager_TriggerLengthOver = new KeyStringWithArg("ObsaTia.Class.CopyManager.TriggerLengthOver");

		/// <summary>
		/// スペックシート取りこみ限界値オーバー
		/// </summary>
		public static KeyStringWithArg ObsaTia_PrwImportManager_SheetOverMessage = new KeyStringWithArg("ObsaTia.PrwImportManager.SheetOverMessage");

		//	◆アクション、◆データ転送　のそれぞれに対応するヘッダー
		public static KeyString ACTION_NAME = new KeyString("ACTION_NAME");
		/// <summary>
		/// ACTION_NAME and DATA_TRANSFER_NAME form a pair of header keys; DEVICE_CACHE_NAME follows
		/// with its own summary.
		/// </summary>
		public static KeyString DATA_TRANSFER_NAME = new KeyString("DATA_TRANSFER_NAME");

		/// <summary>
		/// デバイスキャッシュ名
		/// </summary>
		public static KeyString DEVICE_CACHE_NAME = new KeyString("DEVICE_CACHE_NAME");
		
		/// <summary>
		/// There are five compatibility keys: OLD and NEW each with UNSUPPORT and
		/// UNSUPPORT_PART_OF_FUNC, plus SPECIAL_SUPPORT.
		/// </summary>
		public static KeyString NPJDB_Compatibility_DFV_CA_OLD_UNSUPPORT_PART_OF_FUNC = new KeyString("NPJDB_Compatibility_DFV_CA_OLD_UNSUPPORT_PART_OF_FUNC");
		public static KeyString NPJDB_Compatibility_DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC = new KeyString("NPJDB_Compatibility_DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC");
		public static KeyString NPJDB_Compatibility_DFV_CA_OLD_UNSUPPORT = new KeyString("NPJDB_Compatibility_DFV_CA_OLD_UNSUPPORT");
		public static KeyString NPJDB_Compatibility_DFV_CA_NEW_UNSUPPORT = new KeyString("NPJDB_Compatibility_DFV_CA_NEW_UNSUPPORT");
		public static KeyString NPJDB_Compatibility_DFV_CA_SPECIAL_SUPPORT = new KeyString("NPJDB_Compatibility_DFV_CA_SPECIAL_SUPPORT");

		/// <summary>
		/// There are four ParameterSetBefore keys: a message, a title, and a Reload version of
		/// each.
		/// </summary>
		public static KeyString DradeVia_Action_ParameterSetBeforeMessage = new KeyString("DradeVia.Action.ParameterSetBeforeMessage");
		public static KeyString DradeVia_Action_ParameterSetBeforeMessageTitle = new KeyString("DradeVia.Action.ParameterSetBeforeMessageTitle");

		public static KeyString DradeVia_Action_ParameterSetBeforeMessageReload = new KeyString("DradeVia.Action.ParameterSetBeforeMessageReload");
		public static KeyString DradeVia_Action_ParameterSetBeforeMessageTitleReload = new KeyString("DradeVia.Action.ParameterSetBeforeMessageTitleReload");

		/// <summary>
		/// Transfer_Message runs from 1 to 3 and Confirm_Message from 1 to 6. The number follows an
		/// underscore inside the last segment, and neither series has a 0.
		/// </summary>
		public static KeyString APST_Transfer_Data_Transfer_Message_1 = new KeyString("APST.Transfer.Data.Transfer_Message_1");
		public static KeyString APST_Transfer_Data_Transfer_Message_2 = new KeyString("APST.Transfer.Data.Transfer_Message_2");
		public static KeyString APST_Transfer_Data_Transfer_Message_3 = new KeyString("APST.Transfer.Data.Transfer_Message_3");
		public static KeyString APST_Transfer_Data_Confirm_Message_1 = new KeyString("APST.Transfer.Data.Confirm_Message_1");
		public static KeyString APST_Transfer_Data_Confirm_Message_2 = new KeyString("APST.Transfer.Data.Confirm_Message_2");
		public static KeyString APST_Transfer_Data_Confirm_Message_3 = new KeyString("APST.Transfer.Data.Confirm_Message_3");
		public static KeyString APST_Transfer_Data_Confirm_Message_4 = new KeyString("APST.Transfer.Data.Confirm_Message_4");
		public static KeyString APST_Transfer_Data_Confirm_Message_5 = new KeyString("APST.Transfer.Data.Confirm_Message_5");
		public static KeyString APST_Transfer_Data_Confirm_Message_6 = new KeyString("APST.Transfer.Data.Confirm_Message_6");

		/// <summary>
		/// There are three ConnectionConstructionSummary keys: Match, Diff and IfSendMatch.
		/// </summary>
		public static KeyString APST_Transfer_ConnectionConstructionSummary_Match = new KeyString("APST.Transfer.ConnectionConstructionSummary.Match");
		public static KeyString APST_Transfer_ConnectionConstructionSummary_Diff = new KeyString("APST.Transfer.ConnectionConstructionSummary.Diff");
		public static KeyString APST_Transfer_ConnectionConstructionSummary_IfSendMatch = new KeyString("APST.Transfer.ConnectionConstructionSummary.IfSendMatch");

		/// <summary>
		/// MachineAllreadyRegist is spelled so and is KeyStringWithArg.
		/// </summary>
		public static KeyStringWithArg DradeVia_Thema_MachineAllreadyRegist = new KeyStringWithArg("DradeVia.Thema.MachineAllreadyRegist");

		/// <summary>
		/// NodeRegistMaxMachine and RegistNodeNotAGP are KeyStringWithArg; NotInputMachineName and
		/// EditTemplateError are KeyString.
		/// </summary>
		public static KeyStringWithArg DradeVia_Thema_NodeRegistMaxMachine = new KeyStringWithArg("DradeVia.Thema.NodeRegistMaxMachine");
		public static KeyStringWithArg DradeVia_Thema_RegistNodeNotAGP = new KeyStringWithArg("DradeVia.Thema.RegistNodeNotAGP");
		public static KeyString DradeVia_Thema_NotInputMachineName = new KeyString("DradeVia.Thema.NotInputMachineName");
		public static KeyString DradeVia_Thema_EditTemplateError = new KeyString("DradeVia.Thema.EditTemplateError");

		/// <summary>
		/// "DradeVia.Thema.NotUse.SoftwarePLC" adds a fourth segment. The station notice key
		/// "Station.Notice.SoftwarePLC.ChangeDriver" uses the same word as a separate literal.
		/// </summary>
		public static KeyString DradeVia_Thema_NotUse_SoftwarePLC = new KeyString("DradeVia.Thema.NotUse.SoftwarePLC");
		/// <summary>
		/// There are three NodeSelector option keys, RegistNewMemorylinkNode,
		/// RegistNewNodeAndMachine and UseExistingNode, none with a property segment.
		/// </summary>
		public static KeyString DradeVia_Thema_Controls_NodeSelector_RegistNewMemorylinkNode = new KeyString("DradeVia.Thema.Controls.NodeSelector.RegistNewMemorylinkNode");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_RegistNewNodeAndMachine = new KeyString("DradeVia.Thema.Controls.NodeSelector.RegistNewNodeAndMachine");
		public static KeyString DradeVia_Thema_Controls_NodeSelector_UseExistingNode = new KeyString("DradeVia.Thema.Controls.NodeSelector.UseExistingNode");
		public static KeyString DradeVia_Station_StationProperty_NotUsedMachineName = new KeyString("DradeVia.Station.StationProperty.NotUsedMachineName");

		/// <summary>
		/// OpenTemplateError and SaveTemplateError join EditTemplateError as three template error
		/// keys.
		/// </summary>
		public static KeyString DradeVia_Thema_OpenTemplateError = new KeyString("DradeVia.Thema.OpenTemplateError");
		public static KeyString DradeVia_Thema_SaveTemplateError = new KeyString("DradeVia.Thema.SaveTemplateError");
		public static KeyString DradeVia_Station_Notice_SoftwarePLC_ChangeDriver = new KeyString("DradeVia.Station.Notice.SoftwarePLC.ChangeDriver");

		/// <summary>
		/// Both keys spell "ImportReadercs" as written, and the second spells "NotSpecyfy"; the
		/// first is KeyStringWithArg.
		/// </summary>
		public static KeyStringWithArg APSTPrint_CSVImport_ImportReadercs_UnKnownSystemAreaMachineName = new KeyStringWithArg("APSTPrint.CSVImport.ImportReadercs.UnKnownSystemAreaMachineName");
		public static KeyString APSTPrint_CSVImport_ImportReadercs_NotSpecyfySystemAreaMachine = new KeyString("APSTPrint.CSVImport.ImportReadercs.NotSpecyfySystemAreaMachine");

		/// <summary>
		/// ノードコピペと置き換え機能
		/// </summary>
		public static KeyStringWithArg ObsaTia_Class_CopyPaste_NodeConnectConfigChecker_InValidConnectConfiguration = new KeyStringWithArg("ObsaTia.Class.CopyPaste.NodeConnectConfigChecker.InValidConnectConfiguration");

		// ★★ NPXでの運用を配慮
		public static KeyStringWithArg NPJDB_NPJFactory_D348firmedAppropriateVersion = new KeyStringWithArg("NPJDB.NPJFactory.D348firmedAppropriateVersion");
		/// <summary>
		/// The two NPJFactory keys differ in form: the first literal uses dots, the second
		/// underscores, so their literals do not share a prefix. NPXAndRuntimeVersionUpWhenUseTag
		/// below also uses underscores.
		/// </summary>
		public static KeyStringWithArg NPJDB_NPJFactory_MakeNPXConfirmedAppropriateVersion = new KeyStringWithArg("NPJDB_NPJFactory_MakeNPXConfirmedAppropriateVersion");
		/// <summary>
		/// IMPORT_FILE_FORMAT_NEW pairs with IMPORT_FILE_FORMAT_OLD.
		/// </summary>
		public static KeyString IMPORT_FILE_FORMAT_NEW = new KeyString("IMPORT_FILE_FORMAT_NEW");
		/// <summary>
		/// CONFIGURE_NETWORK is separate from the menu key "APST.MainMenu.CONFIGURE.NETWORK".
		/// </summary>
		public static KeyString CONFIGURE_NETWORK = new KeyString("CONFIGURE_NETWORK");


		/// <summary>
		/// The last segment uses Prx, while the prefix is PrwImportManager; both are kept as
		/// written.
		/// </summary>
		public static KeyString ObsaTia_PrwImportManager_CannotPrxImportNotSupportTag = new KeyString("ObsaTia.PrwImportManager.CannotPrxImportNotSupportTag");

		/// <summary>
		/// SrcGroupNoSupportError and DestGroupNoSupportError form a Src/Dest pair of
		/// KeyStringWithArg data keys.
		/// </summary>
		public static KeyStringWithArg DradeVia_Action_Data_SrcGroupNoSupportError = new KeyStringWithArg("DradeVia.Action.Data.SrcGroupNoSupportError");
		public static KeyStringWithArg DradeVia_Action_Data_DestGroupNoSupportError = new KeyStringWithArg("DradeVia.Action.Data.DestGroupNoSupportError");

		/// <summary>
		/// NPXでの運用を前提に対応
		/// </summary>
		public static KeyStringWithArg NPJDB_NPJFactory_NPXAndRuntimeVersionUpWhenUseTag = new KeyStringWithArg("NPJDB_NPJFactory_NPXAndRuntimeVersionUpWhenUseTag");
		#endregion
		
	}
}
