/*
 * Collects message keys as static fields of MMK, each built from a string literal that matches the
 * field's own name, so callers can name a caption or message by field, such as MMK.NPJ_SAVE,
 * rather than by raw text. The first block holds short KeyString captions, mostly operation names.
 * The rest gives each key a comment with its message text, its {n} placeholders and its ［引数］
 * argument notes, and many of those keys use KeyStringWithArg. All fields are initialized in
 * textual order when the class is first touched, so an exception from any KeyString or
 * KeyStringWithArg constructor would surface as a TypeInitializationException on every later
 * access to MMK.
 */
#region
using System.Resources;
#endregion

namespace APSTEnv
{
	/// <summary>
	/// NPX_MMK の概要の説明です。
	/// </summary>
	public class MMK
	{
		/// <summary>
		/// Public parameterless constructor with an empty body; every member is static, so an
		/// instance carries no state and the keys are reached through the class name alone.
		/// </summary>
		public MMK(){}
		///////////////////////////////////////////////////////////////////////////
		// パブリックメンバ
		///////////////////////////////////////////////////////////////////////////
		public static KeyString		PROSTUDIO = new KeyString("PROSTUDIO");				//	プロスタ
		/// <summary>
		/// Kept apart from NPJ_FILE_NOT_FOUND_ERROR further down, which is a KeyStringWithArg
		/// taking the file name as argument 0; this entry is a plain caption key with no argument
		/// slots.
		/// </summary>
		public static KeyString		NPJ_FILE = new KeyString("NPJ_FILE");				//	npjファイル
		/// <summary>
		/// Caption key for saving; the overwrite confirmation and the failure text are separate
		/// keys, NPJ_SAVE_MESSAGE and NPJ_SAVE_ERROR, the latter taking an error detail such as a
		/// disk-space message as argument 0.
		/// </summary>
		public static KeyString		NPJ_SAVE = new KeyString("NPJ_SAVE");				//	保存
		/// <summary>
		/// Shares its prefix with PASSWORD_ERROR and NOW_PASSWORD_ERROR below, which are separate
		/// keys for the messages about a wrong new or current password; this one carries only the
		/// caption.
		/// </summary>
		public static KeyString		PASSWORD_CHANGE = new KeyString("PASSWORD_CHANGE");	//パスワード変更
		/// <summary>
		/// Caption for the confirmation input; the message for a confirmation that does not match
		/// is the distinct key PASSWORD_SURE_ERROR further down.
		/// </summary>
		public static KeyString		PASSWORD_SURE = new KeyString("PASSWORD_SURE");		//パスワード(確認)
		/// <summary>
		/// No inline label accompanies this key; its name shares the EDIT_CANCEL prefix with
		/// EDIT_CANCEL_MESSAGE and EDIT_CANCEL_MESSAGE_EX below, which hold the confirmation texts
		/// for ordinary and unsaved edits.
		/// </summary>
		public static KeyString		EDIT_CANCEL_CAPTION = new KeyString("EDIT_CANCEL_CAPTION");
		/// <summary>
		/// Caption key for input checks; the individual validation messages such as NOT_INPUT,
		/// TEXTVALUE_ERROR and MAX_OVER_ERROR are separate KeyStringWithArg entries further down,
		/// each with its own argument layout.
		/// </summary>
		public static KeyString		INPUT_VALUE_CHECK = new KeyString("INPUT_VALUE_CHECK");			//	入力値検査
		/// <summary>
		/// Distinct from FIND_NODE_MESSAGE below, which is a KeyStringWithArg; the two differ both
		/// in key string and in type, so one cannot stand in for the other.
		/// </summary>
		public static KeyString		FIND_NODE = new KeyString("FIND_NODE");				//	検索
		/// <summary>
		/// Caption for node editing; NODE_NOT_EXIST and NODE_NOT_SELECTED below are separate
		/// message keys with the same NODE_ prefix.
		/// </summary>
		public static KeyString		NODE_EDIT = new KeyString("NODE_EDIT");				//	編集
		/// <summary>
		/// Caption for node deletion; a general deletion confirmation exists separately as
		/// DELETE_MESSAGE, whose argument 0 names what is being deleted.
		/// </summary>
		public static KeyString		NODE_DELETE = new KeyString("NODE_DELETE");			//	削除
		/// <summary>
		/// Caption for a node-type change; the warning about the data removed by such a change is
		/// NODETYPE_CHANGE_MESSAGE, and NODETYPE_CANNOT_CHANGE_MESSAGE is a further separate key.
		/// </summary>
		public static KeyString		NODETYPE_CHANGE = new KeyString("NODETYPE_CHANGE");	//	局種変更
		/// <summary>
		/// Caption for pasting a node; the general paste failure keys PASTE_ERROR and
		/// PASTE_FORMAT_ERROR_MESSAGE are defined apart from it further down, the first as a
		/// KeyStringWithArg.
		/// </summary>
		public static KeyString		NODE_PASTE = new KeyString("NODE_PASTE");			//	貼り付け
		/// <summary>
		/// Caption for PRW import; PRW_LINK_MESSAGE, PRW_LINK_OFF_MESSAGE and PRW_CHANGED_MESSAGE
		/// below are the related message keys, the last taking a change count as argument 0.
		/// </summary>
		public static KeyString		PRW_IMPORT = new KeyString("PRW_IMPORT");			//	prwインポート
		/// <summary>
		/// Driver captions come as a delete and paste pair, each with a literal matching its field
		/// name.
		/// </summary>
		public static KeyString		DRIVER_DELETE = new KeyString("DRIVER_DELETE");		//	ドライバ削除
		/// <summary>
		/// Paste caption for drivers; a separate key, MAX_OVER_PASTE_MESSAGE, carries the
		/// paste-limit text, and its limit sits at argument index 1 rather than 0.
		/// </summary>
		public static KeyString		DRIVER_PASTE = new KeyString("DRIVER_PASTE");		//	ドライバ貼り付け
		/// <summary>
		/// Equipment captions follow the same delete and paste pattern; DUPLICATION_ERROR below is
		/// the distinct KeyStringWithArg for a duplicated equipment name, taking that name as
		/// argument 0.
		/// </summary>
		public static KeyString		MACHINE_DELETE= new KeyString("MACHINE_DELETE");	//	設備削除
		/// <summary>
		/// Paste caption for equipment; the missing space before the equals sign has no effect, and
		/// the key stays "MACHINE_PASTE".
		/// </summary>
		public static KeyString		MACHINE_PASTE= new KeyString("MACHINE_PASTE");		//	設備貼り付
		/// <summary>
		/// Symbol-sheet captions; EXCEEDED_NUMBER_OF_SYMBOL_SHEET further down is the separate
		/// message for reaching the limit on sheets.
		/// </summary>
		public static KeyString		SYMBOLSHEET_DELETE = new KeyString("SYMBOLSHEET_DELETE");	//	シンボルシート削除
		/// <summary>
		/// Paste caption for whole symbol sheets, separate from SYMBOL_PASTE three lines below,
		/// which is labelled for pasting symbols.
		/// </summary>
		public static KeyString		SYMBOLSHEET_PASTE = new KeyString("SYMBOLSHEET_PASTE");		//	シンボルシート貼り付 
		/// <summary>
		/// Symbol operation captions run from here to SYMBOL_CHECK, each with its own literal; the
		/// failure messages such as CANNOT_SYMBOL_CUT and CANNOT_SYMBOL_PASTE are separate keys
		/// further down.
		/// </summary>
		public static KeyString		SYMBOL_COPY= new KeyString("SYMBOL_COPY");			//	シンボルコピー
		/// <summary>
		/// Caption for cutting symbols; the cut failure message is CANNOT_SYMBOL_CUT, and
		/// CANNOT_MULTIPLE_COPY_CUT_NODEWITHTAG is another separate key about cutting while other
		/// symbols are selected.
		/// </summary>
		public static KeyString		SYMBOL_CUT = new KeyString("SYMBOL_CUT");			//	シンボル切り抜
		/// <summary>
		/// Caption for pasting symbols; the failure text with the matching name is
		/// CANNOT_SYMBOL_PASTE, also a plain KeyString.
		/// </summary>
		public static KeyString		SYMBOL_PASTE = new KeyString("SYMBOL_PASTE");		//	シンボル貼り付
		/// <summary>
		/// Caption for deleting symbols; CANNOT_SYMBOL_DELETE is the failure key with the matching
		/// name.
		/// </summary>
		public static KeyString		SYMBOL_DELETE = new KeyString("SYMBOL_DELETE");		//	シンボル削除
		/// <summary>
		/// Caption for inserting symbols; CANNOT_SYMBOL_INSERT is the failure key with the matching
		/// name, and INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_SYMBOL takes the symbol limit as argument
		/// 0.
		/// </summary>
		public static KeyString		SYMBOL_INSERT = new KeyString("SYMBOL_INSERT");		//	シンボル挿入
		/// <summary>
		/// Caption for grouping; the grouping messages further down split into
		/// CANNOT_SYMBOL_GROUPING with an error detail as argument 0, the plain CANNOT_GROUP_*
		/// keys, and SYMBOL_GROUPING_NESTING for the nesting warning.
		/// </summary>
		public static KeyString		SYMBOL_GROUPING = new KeyString("SYMBOL_GROUPING");//	グループ化
		/// <summary>
		/// Caption for releasing a group; CANNOT_SYMBOL_GROUPRELEASE below is the KeyStringWithArg
		/// failure key taking an error detail as argument 0.
		/// </summary>
		public static KeyString		SYMBOL_GROUPRELEASE = new KeyString("SYMBOL_GROUPRELEASE");	//	グループ解除
		/// <summary>
		/// Caption for the symbol check; the message for nothing being selected is
		/// SYMBOLCHECK_NOT_SELECTED, whose literal has no underscore between SYMBOL and CHECK, so
		/// the two keys do not share a prefix.
		/// </summary>
		public static KeyString		SYMBOL_CHECK = new KeyString("SYMBOL_CHECK");				//	シンボル検査
		/// <summary>
		/// Caption for deleting user definitions; a key further down, USREDEF_DELETE, has two
		/// letters swapped relative to this one, so the two literals are separate keys and the
		/// field chosen decides which one is meant.
		/// </summary>
		public static KeyString		USERDEF_DELETE = new KeyString("USERDEF_DELETE");			//	ユーザ定義削除
		/// <summary>
		/// Global-definition captions come as a delete and paste pair;
		/// INPUT_STRING_NEITHER_NUMBER_NOR_GLOBAL_DEFINE below is an unrelated message that also
		/// mentions global definitions.
		/// </summary>
		public static KeyString		GLOBALDEF_DELETE = new KeyString("GLOBALDEF_DELETE");		//	グローバル定義削除
		/// <summary>
		/// Paste caption for global definitions; its literal matches the field name exactly, as
		/// each key in this class does.
		/// </summary>
		public static KeyString		GLOBALDEF_PASTE = new KeyString("GLOBALDEF_PASTE");			//	グローバル定義貼り付け
		/// <summary>
		/// Action captions for edit, delete and paste mirror the trigger and provide triplets that
		/// follow; ACTIONCONTENTS_NOT_FOUND below is a separate message key about action
		/// definitions.
		/// </summary>
		public static KeyString		ACTION_EDIT = new KeyString("ACTION_EDIT");					//	動作編集
		/// <summary>
		/// Delete caption for actions; like each caption key in this block it is a plain KeyString,
		/// so no argument slots go with it.
		/// </summary>
		public static KeyString		ACTION_DELETE = new KeyString("ACTION_DELETE");				//	動作削除
		/// <summary>
		/// Paste caption for actions; COMMANDLIST_MAX_DATA_IN_ADDING_ACTION_TRIGGER further down is
		/// a separate message about the command-list limit when adding actions and triggers.
		/// </summary>
		public static KeyString		ACTION_PASTE = new KeyString("ACTION_PASTE");				//	動作貼り付け
		/// <summary>
		/// Trigger captions repeat the edit, delete and paste pattern of the action keys above,
		/// with the prefix changed in both field name and literal.
		/// </summary>
		public static KeyString		TRIGGER_EDIT = new KeyString("TRIGGER_EDIT");				//	トリガ編集
		/// <summary>
		/// Its literal differs from ACTION_DELETE only in prefix, so copying a neighbouring line
		/// without changing both the field name and the literal gives a field holding another
		/// entry's key.
		/// </summary>
		public static KeyString		TRIGGER_DELETE = new KeyString("TRIGGER_DELETE");			//	トリガ削除
		/// <summary>
		/// Paste caption for triggers; it shares the command-list limit message named above with
		/// the action keys rather than having its own.
		/// </summary>
		public static KeyString		TRIGGER_PASTE = new KeyString("TRIGGER_PASTE");				//	トリガ貼り付け
		/// <summary>
		/// Provide captions for edit, delete and paste; the field names use PROVIDE while the
		/// inline labels describe reference editing, and only the quoted literal forms the key.
		/// </summary>
		public static KeyString		PROVIDE_EDIT = new KeyString("PROVIDE_EDIT");				//	参照編集
		/// <summary>
		/// Delete caption in the provide group, a plain KeyString with the literal
		/// "PROVIDE_DELETE".
		/// </summary>
		public static KeyString		PROVIDE_DELETE = new KeyString("PROVIDE_DELETE");			//	参照削除
		/// <summary>
		/// Paste caption in the provide group; the shared paste failure keys PASTE_ERROR and
		/// PASTE_FORMAT_ERROR_MESSAGE are defined separately below.
		/// </summary>
		public static KeyString		PROVIDE_PASTE = new KeyString("PROVIDE_PASTE");				//	参照貼り付け
		/// <summary>
		/// Only an edit caption exists for notices in this block; NOTICE_EDIT_NO_COMMAND below
		/// holds the message about a required notice name being absent.
		/// </summary>
		public static KeyString		NOTICE_EDIT = new KeyString("NOTICE_EDIT");					//	通達設定編集
		/// <summary>
		/// Only a paste caption exists for the command list here; the two COMMANDLIST_MAX_DATA_*
		/// keys further down hold the limit messages for adding data and for adding actions or
		/// triggers.
		/// </summary>
		public static KeyString		COMMANDLIST_PASTE = new KeyString("COMMANDLIST_PASTE");		//	コマンドリスト貼り付け
		/// <summary>
		/// Cache captions for edit, delete and paste; the edit entry's label speaks of device
		/// references while the literal stays "CACHE_EDIT".
		/// </summary>
		public static KeyString		CACHE_EDIT = new KeyString("CACHE_EDIT");					//	デバイス参照編集
		/// <summary>
		/// Delete caption for caches, a plain KeyString like its neighbours.
		/// </summary>
		public static KeyString		CACHE_DELETE = new KeyString("CACHE_DELETE");				//	キャッシュ削除
		/// <summary>
		/// A look-alike key CASHE_PASTE appears among the failure messages below; its literal
		/// differs from "CACHE_PASTE" by one letter, so the two are distinct keys and must not be
		/// merged or swapped.
		/// </summary>
		public static KeyString		CACHE_PASTE = new KeyString("CACHE_PASTE");					//	キャッシュ貼り付け
		/// <summary>
		/// Caption for scenario files, closing the run of operation captions that began with
		/// PROSTUDIO; smaller caption groups follow after the blank line.
		/// </summary>
		public static KeyString		SCENARIO_FILE = new KeyString("SCENARIO_FILE");				//	シナリオファイル

		/// <summary>
		/// Wizard and print captions form their own group;
		/// APSTPRINT_PRINTMANAGER_NOT_INSTALL_PRINTER further down is the distinct message for
		/// having no printer installed.
		/// </summary>
		public static KeyString		THEMA_WIZARD = new KeyString("THEMA_WIZARD");				//	画面作成ウィザード
		/// <summary>
		/// Caption for printing, a plain KeyString with no argument slots.
		/// </summary>
		public static KeyString		PRINT_OUT = new KeyString("PRINT_OUT");						//	印刷

		/// <summary>
		/// File export, import and transfer captions form the last caption group before the message
		/// keys begin.
		/// </summary>
		public static KeyString		EXPORT = new KeyString("EXPORT");							//	ファイル出力
		/// <summary>
		/// Caption for importing; IMPORT_DATADELETE_MESSAGE and IMPORT_ERROR below are separate
		/// keys, the latter a KeyStringWithArg whose argument 0 carries the reason text.
		/// </summary>
		public static KeyString		IMPORT = new KeyString("IMPORT");							//	ファイル取込
		/// <summary>
		/// Caption for NPJ transfer; TRANSFER_NPJ_NOT_SELECTED_NODE further down is the separate
		/// message for no project being selected, and after this line the message keys start, each
		/// preceded by a separator line, its message text and a ［引数］ line.
		/// </summary>
		public static KeyString		NPJ_TRANSFER = new KeyString("NPJ_TRANSFER");				//	NPJ転送
		///////////////////////////////////////////////////////////////////////////
		//	定義なし
		//	［引数］なし
		public static KeyString		NOT_DEFINE_ERROR = new KeyString("NOT_DEFINE_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	npjファイルが開けません。\n{0:参照されている可能性があります}
		//	［引数］なし
		public static KeyStringWithArg		NPJ_OPEN_ERROR = new KeyStringWithArg("NPJ_OPEN_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	指定されたnpjファイル「{0:ファイル名}」が存在しません。
		//	［引数｟0:ファイル名｠］開こうとしたnpjファイル名
		public static KeyStringWithArg		NPJ_FILE_NOT_FOUND_ERROR = new KeyStringWithArg("NPJ_FILE_NOT_FOUND_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	上書き保存しますか？
		//	［引数］なし
		public static KeyString		NPJ_SAVE_MESSAGE = new KeyString("NPJ_SAVE_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	npjファイルの保存に失敗しました{0:エラー詳細}
		//	［引数｟0:エラー詳細｠］ex)  空き容量が不足しています
		public static KeyStringWithArg		NPJ_SAVE_ERROR = new KeyStringWithArg("NPJ_SAVE_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	バックアップファイル作成に失敗しました。 FileName={0:ファイル名}
		//	［引数｟0:ファイル名｠］FileName
		public static KeyStringWithArg		FILE_BACKUP_ERROR = new KeyStringWithArg("FILE_BACKUP_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	ファイルがオープンできません。 FileName={0:ファイル名}
		//	［引数｟0:ファイル名｠］FileName
		public static KeyStringWithArg		FILE_OPEN_ERROR = new KeyStringWithArg("FILE_OPEN_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	ファイル書き込みに失敗しました
		//	［引数］なし
		public static KeyString		FILE_WRITE_ERROR = new KeyString("FILE_WRITE_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	新しいパスワードが違います。\nもう一度入力してください。
		//	［引数］なし
		public static KeyString		PASSWORD_ERROR = new KeyString("PASSWORD_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	現在のパスワードが違います。\nもう一度入力してください。
		//	［引数］なし
		public static KeyString		NOW_PASSWORD_ERROR = new KeyString("NOW_PASSWORD_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	新しいパスワードが異なります。\nもう一度入力してください。
		//	［引数］なし
		public static KeyString		PASSWORD_SURE_ERROR = new KeyString("PASSWORD_SURE_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	{0:実行ファイル名}を起動することができません。
		//	［引数｟0:実行ファイル名｠］i.e. ProExplorer.exe
		public static KeyStringWithArg		APPLICATION_CANNOT_EXECUTE = new KeyStringWithArg("APPLICATION_CANNOT_EXECUTE");
		///////////////////////////////////////////////////////////////////////////
		//	編集をキャンセルします。\n\nよろしいですか？
		//	［引数］なし
		public static KeyString		EDIT_CANCEL_MESSAGE = new KeyString("EDIT_CANCEL_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	【未保存】編集をキャンセルします。\n\nよろしいですか？
		//	［引数］なし
		public static KeyString		EDIT_CANCEL_MESSAGE_EX = new KeyString("EDIT_CANCEL_MESSAGE_EX");

		///////////////////////////////////////////////////////////////////////////
		//	{0:定義名}を入力してください。
		//	［引数｟0:定義名｠］i.e. 端子名、コメント、設備名、デバイス名
		public static KeyStringWithArg		NOT_INPUT = new KeyStringWithArg("NOT_INPUT");
		///////////////////////////////////////////////////////////////////////////
		//	{0:定義名}と{1:比較先定義名}を入力してください。
		//	［引数｟0:定義名｠］i.e. 端子名、コメント、設備名、デバイス名
		//	［引数｟1:比較先定義名｠］i.e. 端子名、コメント、設備名、デバイス名
		public static KeyStringWithArg		NOT_EXIST = new KeyStringWithArg("NOT_EXIST");
		///////////////////////////////////////////////////////////////////////////
		//	{0:定義名}に使用できない文字が入っています。
		//	［引数｟0:定義名｠］i.e. 端子名、コメント、設備名、デバイス名
		public static KeyStringWithArg		TEXTVALUE_ERROR = new KeyStringWithArg("TEXTVALUE_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	{0:定義名1}・{1:定義名2}に使用できない文字が入っています。
		//	［引数｟0:定義名1｠］i.e. 端子名、コメント、設備名、デバイス名
		//	［引数｟1:定義名2｠］i.e. 端子名、コメント、設備名、デバイス名
		public static KeyStringWithArg		TEXTVALUE_ERROR_EX = new KeyStringWithArg("TEXTVALUE_ERROR_EX");
		///////////////////////////////////////////////////////////////////////////
		//	コメントが他局のコメントと重複しています
		//	［引数］なし
		public static KeyString		COMMENT_VALUE_ERROR = new KeyString("COMMENT_VALUE_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	設備名が局内で重複しています（設備名：{0:設備名}） 
		//	設備名：{0:設備名}を変更してください
		//	［引数｟0:設備名｠］i.e. NODE0000
		public static KeyStringWithArg		DUPLICATION_ERROR = new KeyStringWithArg("DUPLICATION_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	IPアドレスを入力してください
		//	［引数］なし
		public static KeyString		NTHING_IPADDRESS = new KeyString("NTHING_IPADDRESS");
		///////////////////////////////////////////////////////////////////////////
		//	ファイル名を入力してください。
		//	［引数］なし
		public static KeyString		FILE_NOT_INPUT = new KeyString("FILE_NOT_INPUT");
		///////////////////////////////////////////////////////////////////////////
		//	ファイル{0:ファイル名}が存在しません。
		//	［引数｟0:ファイル名｠］i.e. NODE0000
		public static KeyStringWithArg		FILE_NOT_EXIST = new KeyStringWithArg("FILE_NOT_EXIST");
		///////////////////////////////////////////////////////////////////////////
		//	{0:定義名}で未入力、かつ{1:比較定義名}で入力された定義があります{1:比較定義名}{0:定義名}
		//	［引数｟0:定義名｠］i.e. NODE0000、未入力
		//	［引数｟1:比較定義名｠］i.e. NODE0000、未入力
		public static KeyStringWithArg		ZORO_IS_INVALID_NUMBER = new KeyStringWithArg("ZORO_IS_INVALID_NUMBER");
		///////////////////////////////////////////////////////////////////////////
		//	入力されたフォルダパスが存在しません
		//	［引数］なし
		public static KeyString		FOLDER_NOT_EXIST = new KeyString("FOLDER_NOT_EXIST");
		///////////////////////////////////////////////////////////////////////////
		//	［引数］なし
		public static KeyString		CANNOT_UNCFOLDER = new KeyString("CANNOT_UNCFOLDER");
		///////////////////////////////////////////////////////////////////////////
		//	入力された値が上限を超えています{0:表示名}[上限値：{1:上限値}]
		//	［引数｟0:表示名｠］i.e. 章数、幅、高さ
		//	［引数｟1:上限値｠］i.e. 100、60、65535
		public static KeyStringWithArg		MAX_OVER_ERROR = new KeyStringWithArg("MAX_OVER_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	入力されたデバイス名称を利用できません
		//	[Y,b0n] : n=0 から 31
		//	[M,b0n] : n=0 から 3F
		//	[L,b0n] : n=0 から 1F
		//	[B,xn] : x=1～9、A～F、n=0 から F
		//	[DiSj,Xn] : i=1～フィールド数、n=0 から F
		//	［引数］なし
		public static KeyStringWithArg		DEVICE_STRING_ERROR = new KeyStringWithArg("DEVICE_STRING_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	シンボルのグループ化に失敗しました：{0:エラー詳細メッセージ}
		//	［引数｟0:エラー詳細メッセージ｠］
		public static KeyStringWithArg		CANNOT_SYMBOL_GROUPING = new KeyStringWithArg("CANNOT_SYMBOL_GROUPING");
		///////////////////////////////////////////////////////////////////////////
		//	シンボルのグループ解除に失敗しました：{0:エラー詳細メッセージ}
		//	［引数｟0:エラー詳細メッセージ｠］
		public static KeyStringWithArg		CANNOT_SYMBOL_GROUPRELEASE = new KeyStringWithArg("CANNOT_SYMBOL_GROUPRELEASE");
		///////////////////////////////////////////////////////////////////////////
		//	改行を変える時、グループ内はグループ化できません.
		//	［引数］なし
		public static KeyString		CANNOT_GROUP_IN_ARRAY_GROUP_MSG = new KeyString("CANNOT_GROUP_IN_ARRAY_GROUP_MSG");
		///////////////////////////////////////////////////////////////////////////
		//	これ以上ネスティングできません.（{0:番号}重まで）
		//	［引数｟0:番号｠］i.e. 8
		public static KeyString		CANNOT_GROUP_OVER_NEST = new KeyString("CANNOT_GROUP_OVER_NEST");
		///////////////////////////////////////////////////////////////////////////
		//	シンボルのグループ化に失敗しました
		//	［引数］なし
		public static KeyString		CANNOT_GROUP_IN_DATA_COUNT_IS_ZERO = new KeyString("CANNOT_GROUP_IN_DATA_COUNT_IS_ZERO");
		///////////////////////////////////////////////////////////////////////////
		//	改行の設定を変える時、グループのTOPシンボルのオフセットが０ではない時、
		//	グループ化できません.
		//	［引数］なし
		public static KeyString		CANNOT_GROUP_IN_ARRAY_TOPSYMBOL_OF_GROUP_OFFSET = new KeyString("CANNOT_GROUP_IN_ARRAY_TOPSYMBOL_OF_GROUP_OFFSET");
		///////////////////////////////////////////////////////////////////////////
		//	シンボルが選択されていません。
		//	シンボル検査を行うには、検査対象図形のシンボルを選択して下さい
		//	［引数］なし
		public static KeyString		SYMBOLCHECK_NOT_SELECTED = new KeyString("SYMBOLCHECK_NOT_SELECTED");
		///////////////////////////////////////////////////////////////////////////
		//	{0:選択されていないの情報名}が選択されていません。
		//	［引数｟0:選択されていないの情報名｠］
		public static KeyStringWithArg		NO_SELECTED = new KeyStringWithArg("NO_SELECTED");
		///////////////////////////////////////////////////////////////////////////
		//	{0:選択されていないの情報名}かPLC名が選択されていません。
		//	［引数｟0:選択されていないの情報名｠］
		public static KeyStringWithArg		NO_SELECTED_EX = new KeyStringWithArg("NO_SELECTED_EX");
		///////////////////////////////////////////////////////////////////////////
		//	{0:PLC名}が存在しません。
		//	［引数｟0:PLC名｠］
		public static KeyStringWithArg		NO_PLC_ERROR = new KeyStringWithArg("NO_PLC_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	文字列は{0:最大文字サイズ}文字となるように入力してください。
		//	［引数｟0:最大文字サイズ｠］i.e. 32
		public static KeyStringWithArg		SYMBOL_STRING_ERROR = new KeyStringWithArg("SYMBOL_STRING_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	編集対象ノードが見つかりませんでした。
		//	\n『次へ』を選択すると、ネットワークプロジェクト直下のノード名が選択されます。\n終了しますか?
		//	［引数］なし
		public static KeyStringWithArg		FIND_NODE_MESSAGE = new KeyStringWithArg("FIND_NODE_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	ノードが作成されていません。
		//	［引数］なし
		public static KeyString		NODE_NOT_EXIST = new KeyString("NODE_NOT_EXIST");
		///////////////////////////////////////////////////////////////////////////
		//	ノードが選択されていません。
		//	［引数］なし
		public static KeyString		NODE_NOT_SELECTED = new KeyString("NODE_NOT_SELECTED");
		///////////////////////////////////////////////////////////////////////////
		//	局種変更(ﾋﾞｯﾄﾄﾞﾗｲﾊﾞー/MPｴｸｽﾊﾟﾝﾄﾞﾕﾆｯﾄﾄﾞﾗｲﾊﾞﾏｽﾀｰ/MPｴｸｽﾊﾟﾝﾄﾞﾕﾆｯﾄ)を行うと、下記対象データの削除を行います。
		//	　設備、代表シンボルシート、代表シンボル、バインド情報(画面上)
		//	\n局種変更を実行しますか?
		//	［引数］なし
		public static KeyString		NODETYPE_CHANGE_MESSAGE = new KeyString("NODETYPE_CHANGE_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	変更次第、リンクされたPRWファイルの内容に合わせます。
		//	［引数］なし
		public static KeyString		PRW_LINK_MESSAGE = new KeyString("PRW_LINK_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	［引数］なし
		public static KeyString		PRW_LINK_OFF_MESSAGE = new KeyString("PRW_LINK_OFF_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	リンクされたPRWファイルの内容が変更されました。(変更:{0:変更数}件)
		//	\nリンクを解除して、このドライバに対する変更を編集しますか？
		//	［引数｟0:変更数｠］i.e. 線形補間ﾃｰﾌﾞﾙのﾃﾞｰﾀ数を「2」に変更する
		public static KeyStringWithArg		PRW_CHANGED_MESSAGE = new KeyStringWithArg("PRW_CHANGED_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	シンボルが選択されていません。
		//	［引数］なし
		public static KeyString		SYMBOL_NOT_SELECTED = new KeyString("SYMBOL_NOT_SELECTED");
		///////////////////////////////////////////////////////////////////////////
		//	シンボルの切り抜きに失敗しました
		//	シンボル検査を実行してください
		//	［引数］なし
		public static KeyString		CANNOT_SYMBOL_CUT = new KeyString("CANNOT_SYMBOL_CUT");
		///////////////////////////////////////////////////////////////////////////
		//	シンボルの貼り付けに失敗しました
		//	［引数］なし
		public static KeyString		CANNOT_SYMBOL_PASTE = new KeyString("CANNOT_SYMBOL_PASTE");
		///////////////////////////////////////////////////////////////////////////
		//	シンボルの削除に失敗しました
		//	［引数］なし
		public static KeyString		CANNOT_SYMBOL_DELETE = new KeyString("CANNOT_SYMBOL_DELETE");
		///////////////////////////////////////////////////////////////////////////
		//	シンボルの挿入に失敗しました
		//	［引数］なし
		public static KeyString		CANNOT_SYMBOL_INSERT = new KeyString("CANNOT_SYMBOL_INSERT");
		///////////////////////////////////////////////////////////////////////////
		//	この操作を行うと全体のネスティングが大きくなります。
		//	よろしいですか?
		//	［引数］なし
		public static KeyString		SYMBOL_GROUPING_NESTING = new KeyString("SYMBOL_GROUPING_NESTING");
		///////////////////////////////////////////////////////////////////////////
		//	{0:リソース:削除するもの}を削除します。
		//	［削除するもの]に「すべて」が入っている場合か、コメント削除以外では、下記のメッセージの後ろにつける。
		//	{0:リソース:選択}{0:リソース:削除対象}状態のものをすべて削除しますか?
		//	［引数｟0:リソース:削除するもの｠］i.e. シンボル
		public static KeyStringWithArg		DELETE_MESSAGE = new KeyStringWithArg("DELETE_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	右側に表示されている項目すべて
		//	［引数］なし
		public static KeyStringWithArg		DELETE_MESSAGE_ALL_OBJECT = new KeyStringWithArg("DELETE_MESSAGE_ALL_OBJECT");
		///////////////////////////////////////////////////////////////////////////
		//	定義数の上限値を超えるので貼り付けることができません[上限値:{1:上限数}]
		//	［引数｟1:上限数｠］
		public static KeyStringWithArg		MAX_OVER_PASTE_MESSAGE = new KeyStringWithArg("MAX_OVER_PASTE_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	貼り付けを行えませんでした
		//	［引数］なし
		public static KeyStringWithArg		PASTE_ERROR = new KeyStringWithArg("PASTE_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	選択されたデータと貼り付け対象データの形式が違うので貼り付けできません
		//	［引数］なし
		public static KeyString		PASTE_FORMAT_ERROR_MESSAGE = new KeyString("PASTE_FORMAT_ERROR_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	編集対象のネットワークプロジェクト直下の通達以外のデータが削除されます。\nよろしいですか?
		//	［引数］なし
		public static KeyString		IMPORT_DATADELETE_MESSAGE = new KeyString("IMPORT_DATADELETE_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	取り込みを行えませんでした。{0}
		//	「定義数の上限値を超えるので、取込できません」、「固定ジャンプで配されている機能は貼り付けできません」、
		//	「独自機能で…」　のどちらかが、{0}に入る。
		//	［引数］なし
		public static KeyStringWithArg		IMPORT_ERROR = new KeyStringWithArg("IMPORT_ERROR");
		///////////////////////////////////////////////////////////////////////////
		//	プロサーバーが動作していないためプロサーバーの設定は取得いたしません。
		//	［引数］なし
		public static KeyString		PROSREVER_NOT_RUNNING_MESSAGE = new KeyString("PROSREVER_NOT_RUNNING_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	通達名に「PLCからの指令読込み通知」が存在しないので、編集できません。
		//	［引数］なし
		public static KeyString		NOTICE_EDIT_NO_COMMAND = new KeyString("NOTICE_EDIT_NO_COMMAND");
		///////////////////////////////////////////////////////////////////////////
		//	ExperienceVersion.かわすくんが始まっているので、終了させますか？
		//	［引数］なし
		public static KeyString		EXPERIENCE_EXIT = new KeyString("EXPERIENCE_EXIT");
		///////////////////////////////////////////////////////////////////////////
		//	ユーザー定義が削除されます。\n この操作を行うと全体のユーザー定義の大きさがかわります。
		//	［引数］なし
		public static KeyString		USREDEF_DELETE = new KeyString("USREDEF_DELETE");
		///////////////////////////////////////////////////////////////////////////
		//	入力値が配列の次元数を超えています。
		//	［引数］なし
		public static KeyStringWithArg		INPUT_DIMENTION_NUMBER_IS_OVER = new KeyStringWithArg("INPUT_DIMENTION_NUMBER_IS_OVER");
		///////////////////////////////////////////////////////////////////////////
		//	配列要素数に数値または定義済みのグローバル定義をセットしてください。\n（「+」「-」「*」「/」「%」も使用できます）
		//	［引数］なし
		public static KeyString		INPUT_STRING_NEITHER_NUMBER_NOR_GLOBAL_DEFINE = new KeyString("INPUT_STRING_NEITHER_NUMBER_NOR_GLOBAL_DEFINE");
		///////////////////////////////////////////////////////////////////////////
		//	配列要素数として{0:最大文字サイズ}桁をこえる値が入力されています。
		//	［引数｟0:最大文字サイズ｠］
		public static KeyStringWithArg		INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_ARRAY = new KeyStringWithArg("INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_ARRAY");
		///////////////////////////////////////////////////////////////////////////
		//	Pro-Studioのネットワークプロジェクトを再読込します。\n動作中にネットワークプロジェクトを編集した場合は、マージ作業が必要となります。
		//	［引数］なし
		public static KeyString		PROSERVER_NPX_FILE_RELOAD_BECAUSE_OF_DIFFERENCE_WITH_PROSTUDIOS = new KeyString("PROSERVER_NPX_FILE_RELOAD_BECAUSE_OF_DIFFERENCE_WITH_PROSTUDIOS");
		///////////////////////////////////////////////////////////////////////////
		//	ネットワークプロジェクトを再読込します。\n動作中にネットワークプロジェクトを編集した場合は、マージ作業が必要となります。
		//	［引数］なし
		public static KeyString		PROSERVER_NPX_FILE_RELOAD_BECAUSE_OF_EDITING_NPX_FILE = new KeyString("PROSERVER_NPX_FILE_RELOAD_BECAUSE_OF_EDITING_NPX_FILE");
		///////////////////////////////////////////////////////////////////////////
		//	Pro-Studioのネットワークプロジェクトを再読み込みしていないのでネットワークプロジェクトの再読込を行いません。
		//	トランスファー動作中にネットワークプロジェクトを編集した場合は、マージ作業が必要となります。
		//	［引数］なし
		public static KeyString		PROSERVER_NPX_FILE_RELOAD_BECAUSE_OF_DIFFERENCE_AND_EDITING_NPX_FILE = new KeyString("PROSERVER_NPX_FILE_RELOAD_BECAUSE_OF_DIFFERENCE_AND_EDITING_NPX_FILE");
		///////////////////////////////////////////////////////////////////////////
		//	{0:ファイル名}が再読込によって上書きされたため、\nネットワークプロジェクトを保存できません。
		//	［引数｟0:ファイル名｠］i.e.C:\ProjectPath\Project.npj
		public static KeyStringWithArg		SHOW_NPJ_FILE_NOT_SAVING_BECAUSEOF_RELOADING_TO_PROSERVER = new KeyStringWithArg("SHOW_NPJ_FILE_NOT_SAVING_BECAUSEOF_RELOADING_TO_PROSERVER");
		///////////////////////////////////////////////////////////////////////////
		//	プロサーバーからエラーが帰ってきました。{0:エラーメッセージ}\nファイルに保存されているネットワークプロジェクトをトランスファーする場合は、先にネットワークプロジェクトを保存してください
		//	［引数｟0:ファイル名｠］i.e. トランスファーは、値を受け取られませんでした。再度、実行して下さい。
		public static KeyStringWithArg		PROSERVER_EX_ERROR_RETURNED = new KeyStringWithArg("PROSERVER_EX_ERROR_RETURNED");
		///////////////////////////////////////////////////////////////////////////
		//	Pro-Studioの設定を変更する前にネットワークプロジェクトを保存しますか？
		//	［引数］なし
		public static KeyString		PREPARE_TO_CHANGE_THE_NETWORK_SETTING = new KeyString("PREPARE_TO_CHANGE_THE_NETWORK_SETTING");
		///////////////////////////////////////////////////////////////////////////
		//	{0:動作}を実行する前にネットワークプロジェクトを保存しますか？
		//	［引数｟0:ファイル名｠］なし
		public static KeyStringWithArg		SAVING_BOFORE_IT_EXECUTES = new KeyStringWithArg("SAVING_BOFORE_IT_EXECUTES");
		///////////////////////////////////////////////////////////////////////////
		//	Pro-Studioを二重で起動することはできません。
		//	［引数］なし
		public static KeyString		ALREADY_NPX_FILE_OPENED_ERROR_MESSAGE = new KeyString("ALREADY_NPX_FILE_OPENED_ERROR_MESSAGE");
		///////////////////////////////////////////////////////////////////////////
		//	Pro-Studioを同時にたくさん起動させすぎています。
		//	［引数］なし
		public static KeyString		DOUBLE_START_PROSTUDIO_EX = new KeyString("DOUBLE_START_PROSTUDIO_EX");
		///////////////////////////////////////////////////////////////////////////
		//	これ以上、シンボルシートを生成することはできません。
		//	［引数］なし
		public static KeyString		EXCEEDED_NUMBER_OF_SYMBOL_SHEET = new KeyString("EXCEEDED_NUMBER_OF_SYMBOL_SHEET");
		///////////////////////////////////////////////////////////////////////////
		//	入力された値がシンボル数の上限値を超えています[上限値:{0:上限数}]
		//	［引数｟0:上限数｠］
		public static KeyStringWithArg		INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_SYMBOL = new KeyStringWithArg("INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_SYMBOL");
		///////////////////////////////////////////////////////////////////////////
		//	グループ化対象のシンボルが選択されていません。(Ctrlキー + グループ開始で選択)
		//	［引数］なし
		public static KeyString		NOT_SELECTED_GROUP_START = new KeyString("NOT_SELECTED_GROUP_START");
		///////////////////////////////////////////////////////////////////////////
		//	アクセス権がありません。\nファイル名: {0:ファイル名}
		//	［引数］なし
		public static KeyStringWithArg		NPJDBAccessDeniedException = new KeyStringWithArg("NPJDBAccessDeniedException");
		///////////////////////////////////////////////////////////////////////////
		//	指定されたnpjファイルは開けません。\nファイル名: {0:ファイル名}
		//	［引数］なし
		public static KeyStringWithArg		NPJDBFileNotFoundException = new KeyStringWithArg("NPJDBFileNotFoundException");
		///////////////////////////////////////////////////////////////////////////
		//	指定されたnpjファイルは正しい形式ではありません。\nファイル名: {0:ファイル名}
		//	［引数］なし
		public static KeyStringWithArg		NPJDBInvalidDataException = new KeyStringWithArg("NPJDBInvalidDataException");
		///////////////////////////////////////////////////////////////////////////
		//	テーブルにアクセス中です。アクセスしたテーブル名: {0:テーブル名}
		//	［引数］なし
		public static KeyStringWithArg		NPJDBInvalidTableException = new KeyStringWithArg("NPJDBInvalidTableException");
		///////////////////////////////////////////////////////////////////////////
		//	npjデータベースが使用中のため処理を完了できませんでした。\nファイル名: {0:ファイル名}
		//	［引数］なし
		public static KeyStringWithArg		NPJDBShareDBException = new KeyStringWithArg("NPJDBShareDBException");
		///////////////////////////////////////////////////////////////////////////
		//	予期しないエラーが発生しました。npjファイル: {0:ファイル名}
		//	［引数］なし
		public static KeyStringWithArg		NPJDBException = new KeyStringWithArg("NPJDBException");
		///////////////////////////////////////////////////////////////////////////
		//	この操作を実行できません。
		//	［引数］なし
		public static KeyString		NPJDBOperationException = new KeyString("NPJDBOperationException");
		///////////////////////////////////////////////////////////////////////////
		//	やり直せる操作はありません。
		//	［引数］なし
		public static KeyString		NPJRedoException = new KeyString("NPJRedoException");
		///////////////////////////////////////////////////////////////////////////
		//	元に戻せる操作がありません。
		//	［引数］なし
		public static KeyString		NPJUndoException = new KeyString("NPJUndoException");
		///////////////////////////////////////////////////////////////////////////
		//	ドライブの空き容量が不足しています。
		//	［引数］なし
		public static KeyString		NPJDBDiskFullException = new KeyString("NPJDBDiskFullException");
		///////////////////////////////////////////////////////////////////////////
		//	書き込みが禁止されているため、保存できません。
		//	［引数］なし
		public static KeyString		NPJDBWriteProtectException = new KeyString("NPJDBWriteProtectException");
		///////////////////////////////////////////////////////////////////////////
		//	ファイル名に無効な文字が含まれています。別の名前を指定して下さい。
		//	［引数］なし
		public static KeyString		NPJDBSourceFileNameException = new KeyString("NPJDBSourceFileNameException");
		///////////////////////////////////////////////////////////////////////////
		//	ドライブの準備ができていません。
		//	［引数］なし
		public static KeyString		NPJDBDiskNotReadyException = new KeyString("NPJDBDiskNotReadyException");

		///////////////////////////////////////////////////////////////////////////
		//	バージョンアップ中にエラーが発生しました。
		//	［引数］なし
		public static KeyString		NPJV4ConvertErrorException = new KeyString("NPJV4ConvertErrorException");
		///////////////////////////////////////////////////////////////////////////
		//	ファイルパスに無効な文字が含まれています。別の名前を指定して下さい。\nファイル名: {0:ファイル名}
		//	［引数｟0:ファイル名｠］i.e. C:\Project\examples\NPJSample.npj
		public static KeyStringWithArg		NPJDBInvalidFilePathException = new KeyStringWithArg("NPJDBInvalidFilePathException");
		///////////////////////////////////////////////////////////////////////////
		//	バージョンアップ対象のデータベースをコピーしている最中にエラーが発生しました。保存先のパスが長すぎます。保存先パス「{0:保存先パス}」
		//	［引数｟0:保存先パス｠］
		public static KeyStringWithArg		NPJDBFILE_COPY_ERROR_PATH_TOO_LONG = new KeyStringWithArg("NPJDBFILE_COPY_ERROR_PATH_TOO_LONG");


		///////////////////////////////////////////////////////////////////////////
		//	オーダーの貼り付けに失敗しました
		//	［引数］なし
		public static KeyString		ORDER_PASTE = new KeyString("ORDER_PASTE");
		///////////////////////////////////////////////////////////////////////////
		//	キャッシュの貼り付けに失敗しました
		//	［引数］なし
		public static KeyString		CASHE_PASTE = new KeyString("CASHE_PASTE");
		///////////////////////////////////////////////////////////////////////////
		//	デバイスキャッシュの貼り付けに失敗しました
		//	［引数］なし
		public static KeyString		DEVICECASHERECORD_PASTE = new KeyString("DEVICECASHERECORD_PASTE");

		///////////////////////////////////////////////////////////////////////////
		//	定義したデータ型が不明のため、データ型選択画面を開きます。
		//	［引数］なし
		public static KeyString		REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN = new KeyString("REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN");

		///////////////////////////////////////////////////////////////////////////
		//	{0}によってオープンされています。 {0}
		//	　
		//	お手数ですが、確認の上、操作を再実行してください。
		//	［引数｟0:変更者名｠］　i.e. NPX56をProServerが読み込んでいる。
		public static KeyStringWithArg ALREADY_OPEN_NPX = new KeyStringWithArg("ALREADY_OPEN_NPX");

		///////////////////////////////////////////////////////////////////////////
		//	現在の動作環境では同時起動数の上限に達している為、処理を中止します。
		//	［引数］なし
		public static KeyString		TOO_MANY_PROSTUDIO_STARTED = new KeyString("TOO_MANY_PROSTUDIO_STARTED");

		///////////////////////////////////////////////////////////////////////////
		//	IPアドレスが入力されていません
		//	［引数］なし
		public static KeyString NOTHING_IPADDRESS = new KeyString("NOTHING_IPADDRESS");

		///////////////////////////////////////////////////////////////////////////
		//	デフォルトゲートウェイのIPアドレスが正しくありません
		//	［引数］なし
		public static KeyString INVALID_GATEWAY_ADDRESS = new KeyString("INVALID_GATEWAY_ADDRESS");

		///////////////////////////////////////////////////////////////////////////
		//	サブネットマスクが正しくありません
		//	［引数］なし
		public static KeyString INVALID_SUBNET_MASK = new KeyString("INVALID_SUBNET_MASK");

		///////////////////////////////////////////////////////////////////////////
		//	シンボルの生成に失敗しました
		//	再度シンボルシートにシンボルを張り付けて下さい。
		//	［引数］なし
		public static KeyString		SYMBOL_CONSTRUCT_ERROR = new KeyString("SYMBOL_CONSTRUCT_ERROR");

		///////////////////////////////////////////////////////////////////////////
		//	ブートオプション{0:エラー番号}の設定エラーのためデフォ ルト値にリセットしました。
		//	［引数｟0:エラー番号｠］
		public static KeyStringWithArg BOOT_OPTION_ERROR = new KeyStringWithArg("BOOT_OPTION_ERROR");

		///////////////////////////////////////////////////////////////////////////
		//	動作定義をお読み込み出来ませんでした。
		//	［引数］なし
		public static KeyString ACTIONCONTENTS_NOT_FOUND = new KeyString("ACTIONCONTENTS_NOT_FOUND");

		///////////////////////////////////////////////////////////////////////////
		//	転送するネットワークプロジェクトを選択してください。
		//	［引数］なし
		public static KeyString TRANSFER_NPJ_NOT_SELECTED_NODE = new KeyString("TRANSFER_NPJ_NOT_SELECTED_NODE");

		///////////////////////////////////////////////////////////////////////////
		//	削除するネットワークプロジェクトを選択してください。
		//	［引数］なし
		public static KeyString DEL_NETWORKPROJECT_NOT_SELECTED_NODE = new KeyString("DEL_NETWORKPROJECT_NOT_SELECTED_NODE");

		///////////////////////////////////////////////////////////////////////////
		//	状態を確認するネットワークプロジェクトを選択 してください。
		//	［引数］なし
		public static KeyString CONFIRM_NODE_STATE_NOT_SELECTED_NODE = new KeyString("CONFIRM_NODE_STATE_NOT_SELECTED_NODE");

		///////////////////////////////////////////////////////////////////////////
		//	COMファイル(NET Ver.)の読み込みに失敗しました。｟0:BASICエラーメッセージ｠
		//	［引数］なし
		public static KeyStringWithArg COM_DLL_LOAD_ERROR = new KeyStringWithArg("COM_DLL_LOAD_ERROR");

		///////////////////////////////////////////////////////////////////////////
		//	全角文字は全角１文字分です。 （ｶﾅ文字を含んでいません かなは使えません ）
		//	［引数］なし
		public static KeyString COM_SAVE_AS_CAPTION = new KeyString("COM_SAVE_AS_CAPTION");

		///////////////////////////////////////////////////////////////////////////
		//	COMファイルはフルパスで指定して下さい｟0:BASICエラーメッセージ｠
		//	［引数］なし
		public static KeyStringWithArg COM_FILE_PATH_CHECK = new KeyStringWithArg("COM_FILE_PATH_CHECK");

		///////////////////////////////////////////////////////////////////////////
		//	 局がロック中です。｟0:局名｠
		//	 このAPSTでは、GP3000の店について、透録名「編集セッションオープン」・「編集セッションクローズ」
		//	 通知「編集セッション」を認識できない。
		//	 （P.Gen3ではできる。編集オープンした人がミスなどで編集側を閉じられなくなったとしても、透録名：「編集セッションクローズ」で対応できた）
		//	［引数］なし
		public static KeyString STATION_EDITTING_NOW = new KeyString( "STATION_EDITTING_NOW" );

		///////////////////////////////////////////////////////////////////////////
		//	局種が[ GP3000 ]ですがGPプロジェクトファイルではありません。
		//	［引数］なし
		public static KeyStringWithArg NODE_TYPE_ERROR_GP3000 = new KeyStringWithArg("NODE_TYPE_ERROR_GP3000");

		///////////////////////////////////////////////////////////////////////////
		//	局種が[ GP2000 ]ですがGPプロジェクトファイルではありません。
		//	［引数］なし
		public static KeyStringWithArg NODE_TYPE_ERROR_GP2000 = new KeyStringWithArg("NODE_TYPE_ERROR_GP2000");

		///////////////////////////////////////////////////////////////////////////
		//	{0:エラー対象データ名}のデータ数が運用限界値を超えています。(1から{1:データ数})
		//	［引数｟0:エラー対象データ名｠］ 定数データ、文字列データ、ローカル文字列 i.e.ローカル文字列
		//	［引数｟1:データ数｠］i.e. デバイスの場合   32768
		public static KeyStringWithArg DATA_SOURCE_INVALID_DATA_NUMBER = new KeyStringWithArg("DATA_SOURCE_INVALID_DATA_NUMBER");

		///////////////////////////////////////////////////////////////////////////
		//	定数データのデータ数が入力したデータ数よりも小さいので
		//	定数がセットされていないデータは削除済みの状態でインポートされました。
		//	［引数］
		public static KeyString DATA_SOURCE_CONSTDATA_IS_SHORT = new KeyString("DATA_SOURCE_CONSTDATA_IS_SHORT");
	
		///////////////////////////////////////////////////////////////////////////
		//	取り込み対象定数の形式が不正、もしくは定数のタイプと不一致
		//	［引数］なし
		public static KeyString DATA_SOURCE_CONSTDATA_INVALID_FORMAT = new KeyString("DATA_SOURCE_CONSTDATA_INVALID_FORMAT");
	
		///////////////////////////////////////////////////////////////////////////
		//	このエラーが出た場合はデータは削除された状態で取り込みます。
		//	［引数］なし
		public static KeyStringWithArg DATA_SOURCE_CONSTDATA_OTHER_ERROR = new KeyStringWithArg("DATA_SOURCE_CONSTDATA_OTHER_ERROR");

		///////////////////////////////////////////////////////////////////////////
		//	コマンドリストに追加できるデータ数が上限に達したので、データを追加できませんでした。
		//	［引数］なし
		public static KeyString COMMANDLIST_MAX_DATA_IN_ADDING_DATA_FORWARD = new KeyString("COMMANDLIST_MAX_DATA_IN_ADDING_DATA_FORWARD");

		///////////////////////////////////////////////////////////////////////////
		//	コマンドリストに追加できるデータ数が上限に達したので、追加動作・トリガ条件を定義できませんでした。
		//	［引数］なし
		public static KeyString COMMANDLIST_MAX_DATA_IN_ADDING_ACTION_TRIGGER = new KeyString("COMMANDLIST_MAX_DATA_IN_ADDING_ACTION_TRIGGER");

		////////////////////////////////////////////////////////////////////////
		// 指定のシンボルをひとまとめにすると、データ長が64ビットを超えるので、グループ化できません
		public static KeyString CANNOT_COMBINE_SYMBOL_IN_WORD_DIMENTION = new KeyString("CANNOT_COMBINE_SYMBOL_IN_WORD_DIMENTION");

		////////////////////////////////////////////////////////////////////////
		// 指定のシンボルをひとまとめにすると、データ長が4ﾋﾞｯﾄｵﾌｾｯﾄの場合は16ビット以内、
		// 0ビットｵﾌｾｯﾄの場合は32ビットを超えるので、グループ化できません
		public static KeyString CANNOT_COMBINE_SYMBOL_IN_BIT_DIMENTION = new KeyString("CANNOT_COMBINE_SYMBOL_IN_BIT_DIMENTION");

		///////////////////////////////////////////////////////////////////////////
		//	{1:表示名}の数が{2:上限数}を超えています。
		//	［引数｟1:表示名｠］
		//	［引数｟2:上限数｠］
		public static KeyStringWithArg		COMMON_MAX_OVER_MESSAGE_SIMPLE = new KeyStringWithArg("COMMON_MAX_OVER_MESSAGE_SIMPLE");

        ///////////////////////////////////////////////////////////////////////////
        //	ネットワークプロジェクトの保存に失敗しました。\n指定ファイルは「.bak」拡張子のファイルです。\n拡張子を「.npj」に変更して、異なるファイル名で保存してください。
        //	［引数］
        public static KeyString BAK_FILE_CAN_NOT_SAVING = new KeyString("BAK_FILE_CAN_NOT_SAVING");

        ///////////////////////////////////////////////////////////////////////////
        //	トランスファーの動作は、先に {0:ネットワークプロジェクトオープン} を行った Pro-Studioの動作となります。
        //	［引数］
        public static KeyString PROSERVER_NPX_FILE_RELOAD_BEFORE_TRANSFER = new KeyString("PROSERVER_NPX_FILE_RELOAD_BEFORE_TRANSFER");

		///////////////////////////////////////////////////////////////////////////
		//	{0:ファイル名}を読み込みを実行する前に編集中の{0:ファイル名}を保存しますか?
		//	［引数｟0:ファイル名｠］最新版じゃない局の収集を実行する前に保存しますか?
		public static KeyStringWithArg LOADING_BEFORE_IT_EXECUTES = new KeyStringWithArg("LOADING_BEFORE_IT_EXECUTES");

		///////////////////////////////////////////////////////////////////////////
		//	{0:ファイル名}の起動を実行する前に編集中の{0:ファイル名}を保存しますか?
		//	［引数｟0:ファイル名｠］最新版じゃない局の収集を実行する前に保存しますか?
		public static KeyStringWithArg STARTING_BEFORE_IT_EXECUTES = new KeyStringWithArg("STARTING_BEFORE_IT_EXECUTES");

		///////////////////////////////////////////////////////////////////////////
		//	{0:通信エラー}通信エラーが発生しました。
		//	現在終了処理中ですが、すべてのデータが転送されていない可能性があります。
		//	すべてのデータ転送を行いますか?
		//	［引数｟0:通信エラー｠］
		public static KeyStringWithArg APST_TRNSFERMAIN_CONNECTION_ERROR_INTERUPTED_CONTIUE_QUESTION = new KeyStringWithArg("APST_TRNSFERMAIN_CONNECTION_ERROR_INTERUPTED_CONTIUE_QUESTION");

		///////////////////////////////////////////////////////////////////////////
		// {0:通信エラー}通信エラーが発生しました。
		// 現在終了処理中ですが、すべてのデータが転送されていない可能性があります。
		// 最後に{1:最後に変更したデバイス名}を変更しましたが、よろしいですか?
		// ［引数｟0:通信エラー｠］i.e. ﾈｯﾄﾜｧｰｸｽﾄﾚｰｼﾞのスロット数でオーバー。
		// ［引数｟1:最後に変更したデバイス名｠］不完全実行の場合
		public static KeyStringWithArg APST_TRNSFERMAIN_CONNECTION_ERROR_INTERUPTED_CONTIUE_QUESTION_LAST = new KeyStringWithArg("APST_TRNSFERMAIN_CONNECTION_ERROR_INTERUPTED_CONTIUE_QUESTION_LAST");

		///////////////////////////////////////////////////////////////////////////
		//	印刷できるプリンタが1つもインストールされていません。
		//	［引数]なし
		public static KeyString APSTPRINT_PRINTMANAGER_NOT_INSTALL_PRINTER = new KeyString("APSTPRINT_PRINTMANAGER_NOT_INSTALL_PRINTER");

		///////////////////////////////////////////////////////////////////////////
		//	Pro-Studioは正しくインストールされていません。Pro-Studioを再起動してください。
		//	Pro-Studioを再インストールしてください
		//	［引数］なし
		public static KeyString APST_MAINFORM_NOT_INSTALL_CORRECTLY = new KeyString("APST_MAINFORM_NOT_INSTALL_CORRECTLY");

		///////////////////////////////////////////////////////////////////////////
		//	Pro-Studio EX層計算エンジンで、計算回数の上限値を超えました。
		//	［引数］なし
		public static KeyString ReachedIndexMax = new KeyString("ReachedIndexMax");

		///////////////////////////////////////////////////////////////////////////
		//	スクリプト全体の命令数が上限値を超えたため処理を中断します。
		//	［引数］なし
		public static KeyString NumberOfIndexHasReachedMaxValue = new KeyString("NumberOfIndexHasReachedMaxValue");

		///////////////////////////////////////////////////////////////////////////
		//	指定の値はGP3000が文字列として扱うシンボルです。
		//	［引数］なし
		public static KeyStringWithArg  STRING_TAG_CAN_NOT_USE   = new KeyStringWithArg("STRING_TAG_CAN_NOT_USE");

		///////////////////////////////////////////////////////////////////////////
		//	シンボル {0:シンボル名} では{1:シンボル名}に32bit型以上の長さの型が選択できません
		//	［引数］なし
		public static KeyStringWithArg DT_TAG_CAN_NOT_USE = new KeyStringWithArg("DT_TAG_CAN_NOT_USE");

		///////////////////////////////////////////////////////////////////////////
		//	PROSミニ、PROSAⅡは局種変更できません。
		//	［引数］なし
		public static KeyString NODETYPE_CANNOT_CHANGE_MESSAGE = new KeyString("NODETYPE_CANNOT_CHANGE_MESSAGE");

		///////////////////////////////////////////////////////////////////////////
		//	指定の局はGP3000が含まれているため、CSVインポートすることはできません。
		//	［引数｟0:シンボルが含まれる局定義名｠］
		public static KeyStringWithArg CANNOT_CSV_IMPORT_NOT_SUPPORT_TAG = new KeyStringWithArg("CANNOT_CSV_IMPORT_NOT_SUPPORT_TAG");

		///////////////////////////////////////////////////////////////////////////
		//	局の{0:対象定義} の元に戻すことはできません。
		//	［引数］
		public static KeyString COPY_CUT_NODE = new KeyString("COPY_CUT_NODE");

		///////////////////////////////////////////////////////////////////////////
		//	シンボル {0:シンボル名}はサイズ特定の冗長シンボルであるため <br />他のシンボルと合わせて選択した状態では切り抜きはできません
		//	［引数］
		public static KeyStringWithArg CANNOT_MULTIPLE_COPY_CUT_NODEWITHTAG = new KeyStringWithArg("CANNOT_MULTIPLE_COPY_CUT_NODEWITHTAG");

		///////////////////////////////////////////////////////////////////////////
		//	画面データの数が{1:上限数}を超える可能性があります。
		//	［引数］
		public static KeyStringWithArg STD_MAX_OVER_WARNING_LT3000 = new KeyStringWithArg("STD_MAX_OVER_WARNING_LT3000");

		///////////////////////////////////////////////////////////////////////////
		//	画面データの数が画面に構成可能な総表示部品数の上限を超える可能があります。
		//	［引数］
		public static KeyStringWithArg STD_MAX_OVER_WARNING_GP3000 = new KeyStringWithArg("STD_MAX_OVER_WARNING_GP3000"); 
	}

}
