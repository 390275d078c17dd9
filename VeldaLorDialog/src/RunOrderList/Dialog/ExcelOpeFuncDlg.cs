/*
 * Edits one run-list step made of workbook, sheet, macro and export actions by mapping between a
 * command string and a set of radio buttons and text boxes. The constructor builds the controls
 * and applies defaults, then assigning ForcusString runs InitSetting, which splits the string on
 * RunOrderListCommon.ROL_VALUE_SEPARATOR and checks the matching action. Each action button's
 * CheckedChanged handler enables only the inputs that action needs. On OK, btn_OK_Click validates
 * those inputs through SheetErrorCheck, MacroErrorCheck or ExportErrorCheck and rebuilds the
 * string. All of this meets in m_strExcelSelect, which is written by the setter and by
 * btn_OK_Click and read by the parser and the getter.
 */
namespace VeldaLor.RunOrderList.Dialog
{
    using VeldaLor.Interface;
    using VeldaLor.UtilStr;
    using VeldaLor.Util;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Settings dialog for one run-list step. ForcusString carries the step as an encoded command
    /// string: it is read back into the controls when set, and rebuilt from the controls when OK
    /// passes validation.
    /// </summary>
    public class ExcelOpeFuncDlg : Form, IVeldaLorDialogInit
    {
        private Button btn_OK;
        private Button btn_Cancel;
        private Container components;
        private TextBox txt_SheetName;
        private Label lbl_SheetName;
        private RadioButton rdo_KaiSheet;
        private RadioButton rdo_SheetPrint;
        private RadioButton rdo_NewBook;
        private RadioButton rdo_BookDisp;
        private RadioButton rdo_BookNoDisp;
        private RadioButton rdo_BookPrint;
        private RadioButton rdo_Export;
        private RadioButton rdo_Macro;
        private RadioButton rdo_ExcelClose;
        private RadioButton rdo_Csv;
        private RadioButton rdo_Html;
        private Button btn_Init;
        private Button btn_Folder;
        private TextBox txt_Macro;
        private Label lbl_FileName;
        private Label lbl_ExportFolder;
        private Label lbl_ExportType;
        private Label lbl_Action;
        private TextBox txt_FileName;
        private TextBox txt_ExportFolder;
        private Panel pnl_Export;
        /// <summary>
        /// Column type given to the constructor. InitializeControls tests it against 4, and no
        /// other code reads it.
        /// </summary>
        private int m_intColumnType;
        /// <summary>
        /// Joined with the extension names below to give ".csv" and ".htm". FileName_Changed relies
        /// on both of these being exactly four characters long.
        /// </summary>
        private static string COMMA = ".";
        private static string EXT_CSV = "csv";
        /// <summary>
        /// Static field initializers run in textual order, so COMMA must stay declared above this
        /// line. If it were declared after, it would still be null here and the result would be
        /// "csv" with no dot.
        /// </summary>
        private static string EXT_CSV_WITH_COMMA = (COMMA + EXT_CSV);
        private static string EXT_HTM = "htm";
        private static string EXT_HTM_WITH_COMMA = (COMMA + EXT_HTM);
        private static string INIT_SHEET = "sheet1";
        private static string INIT_FOLDERBTN = "...";
        /// <summary>
        /// The %-codes are stored in the command string as typed. This dialog never expands them.
        /// </summary>
        private static string INIT_FILENAME = "Report_%Y%M%D%n";
        /// <summary>
        /// The file-name list leaves out "." so an extension can pass. The folder list leaves out
        /// the backslash so path separators can pass. Sheet and macro names allow neither.
        /// </summary>
        private static ArrayList ALIST_NOSAVE_FILE = new ArrayList(new string[] { "'", "=", "+", "-", "/", @"\", "|" });
        private static ArrayList ALIST_NOSAVE_FOLDER = new ArrayList(new string[] { "'", "=", "+", "-", ".", "/", "|" });
        private static ArrayList ALIST_NOSAVE_SHEET = new ArrayList(new string[] { "'", "=", "+", "-", ".", "/", @"\", "|" });
        /// <summary>
        /// Holds the same characters as the sheet list, and only MacroErrorCheck uses it.
        /// </summary>
        private static ArrayList MACRO_NOSAVE_SHEET = new ArrayList(new string[] { "'", "=", "+", "-", ".", "/", @"\", "|" });
        /// <summary>
        /// Starts empty, so a dialog that never receives a string and is never confirmed with OK
        /// returns an empty string from ForcusString.
        /// </summary>
        private string m_strExcelSelect = "";

        /// <summary>
        /// InitializeString fills in the defaults before InitializeControls applies the column-type
        /// restrictions.
        /// </summary>
        public ExcelOpeFuncDlg(int intColumnType)
        {
            // Must run first, because every later step writes to controls it creates. It checks
            // rdo_KaiSheet and rdo_Csv before their CheckedChanged handlers are attached, so no
            // handler fires and the first enabled states come from the resource values.
            this.InitializeComponent();
            // Stored before InitializeControls, which reads it.
            this.m_intColumnType = intColumnType;
            this.InitializeString();
            this.InitializeControls();
            this.InitializeDataBindings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and m_strExcelSelect keeps whatever
            // value it had.
            base.DialogResult = DialogResult.Cancel;
        }

        private void btn_Folder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = RemoteStringManager.GetString("VeldaLor.Dialog.ForlderChoosesError");
            dialog.RootFolder = Environment.SpecialFolder.Desktop;
            dialog.ShowNewFolderButton = true;
            // The folder box changes only when the browser returns OK, and cancelling keeps the
            // typed text.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.txt_ExportFolder.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Resets the file name to the default pattern with the extension of the current format,
        /// for example "Report_%Y%M%D%n.csv".
        /// </summary>
        private void btn_Init_Click(object sender, EventArgs e)
        {
            // The reset name already ends in the extension of the checked format, so
            // FileName_Changed has nothing to correct afterwards.
            if (this.rdo_Csv.Checked)
            {
                this.txt_FileName.Text = INIT_FILENAME + EXT_CSV_WITH_COMMA;
            }
            else if (this.rdo_Html.Checked)
            {
                this.txt_FileName.Text = INIT_FILENAME + EXT_HTM_WITH_COMMA;
            }
        }

        /// <summary>
        /// The command string is rebuilt even when validation fails. The dialog stays open in that
        /// case because DialogResult is only set to OK when bError is false.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Stays false for the new book, show book, hide book, print book and quit actions,
            // because they have no inputs to check.
            bool bError = false;
            if (this.rdo_KaiSheet.Checked)
            {
                // SheetErrorCheck does not take the flag as an argument; its own result is
                // assigned directly.
                bError = this.SheetErrorCheck();
                // Format is "#CopySheet<sep>name". InitSetting reads back everything after the
                // first separator, so a name that itself contains the separator survives the round
                // trip.
                this.m_strExcelSelect = "#CopySheet" + RunOrderListCommon.ROL_VALUE_SEPARATOR + this.txt_SheetName.Text;
            }
            else if (this.rdo_SheetPrint.Checked)
            {
                bError = this.SheetErrorCheck();
                this.m_strExcelSelect = "#PrintSheet" + RunOrderListCommon.ROL_VALUE_SEPARATOR + this.txt_SheetName.Text;
            }
            else if (this.rdo_NewBook.Checked)
            {
                // These argument-free commands consist of the tag alone, with no separator.
                this.m_strExcelSelect = "#NewBook";
            }
            else if (this.rdo_BookDisp.Checked)
            {
                this.m_strExcelSelect = "#DispBook";
            }
            else if (this.rdo_BookNoDisp.Checked)
            {
                this.m_strExcelSelect = "#HideBook";
            }
            else if (this.rdo_BookPrint.Checked)
            {
                this.m_strExcelSelect = "#PrintBook";
            }
            else if (this.rdo_ExcelClose.Checked)
            {
                this.m_strExcelSelect = "#QuitExcel";
            }
            else if (this.rdo_Macro.Checked)
            {
                // bError is still false here, so the macro check decides the result by itself.
                bError = this.MacroErrorCheck(bError);
                // As with the sheet commands, read-back takes everything after the first separator
                // as the macro name.
                this.m_strExcelSelect = "#RunMacro" + RunOrderListCommon.ROL_VALUE_SEPARATOR + this.txt_Macro.Text;
            }
            else if (this.rdo_Export.Checked)
            {
                // This must run before the command string is built. It may strip a trailing
                // backslash from the folder box, and the concatenation below reads the stripped
                // text.
                bError = this.ExportErrorCheck(bError);
                if (this.rdo_Csv.Checked)
                {
                    // Fields are command, format, folder, file at positions 0 to 3. InitSetting
                    // and InitFileFolderRead read them back by those same positions.
                    this.m_strExcelSelect = string.Concat(new object[] { "#Export", RunOrderListCommon.ROL_VALUE_SEPARATOR, "CSV", RunOrderListCommon.ROL_VALUE_SEPARATOR, this.txt_ExportFolder.Text, RunOrderListCommon.ROL_VALUE_SEPARATOR, this.txt_FileName.Text });
                }
                else if (this.rdo_Html.Checked)
                {
                    this.m_strExcelSelect = string.Concat(new object[] { "#Export", RunOrderListCommon.ROL_VALUE_SEPARATOR, "HTML", RunOrderListCommon.ROL_VALUE_SEPARATOR, this.txt_ExportFolder.Text, RunOrderListCommon.ROL_VALUE_SEPARATOR, this.txt_FileName.Text });
                }
            }
            // A failed check has already shown its message and moved focus to the box at fault, so
            // the user can correct it and press OK again.
            if (!bError)
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns bError unchanged when no problem is found, so an error flag the caller already
        /// set is kept. Only one message is shown, even when both fields are at fault.
        /// </summary>
        private bool ExportErrorCheck(bool bError)
        {
            string strErrMsg = string.Empty;
            // The converted copy feeds both the empty-name test and the character scan. The text
            // in the box itself is never changed here.
            string strBase = StrConverterUtils.ToLowerCase(this.txt_FileName.Text);
            // The comparison is on the lowercased text, so a bare ".CSV" or ".Htm" also counts as
            // having no file name.
            if ((strBase.Length == 0) || ((strBase == EXT_CSV_WITH_COMMA) || (strBase == EXT_HTM_WITH_COMMA)))
            {
                strErrMsg = RemoteStringManager.GetString("VeldaLor.Dialog.NoFileNameError");
                this.txt_FileName.Focus();
            }
            else
            {
                // The scan stops at the first forbidden character. For example, "a-b.csv" fails at
                // the "-" at index 1.
                for (int i = 0; i < strBase.Length; i++)
                {
                    if (ALIST_NOSAVE_FILE.Contains(strBase.Substring(i, 1)))
                    {
                        strErrMsg = RemoteStringManager.GetString("VeldaLor.Dialog.NouseFileNameError");
                        this.txt_FileName.Focus();
                        break;
                    }
                }
            }
            // This copy feeds only the character scan. The empty test and the trailing-backslash
            // trim read the raw text.
            string strFolderLower = StrConverterUtils.ToLowerCase(this.txt_ExportFolder.Text);
            // The empty-folder message is used only when the file name produced no message.
            if ((this.txt_ExportFolder.Text.Length == 0) && (strErrMsg == string.Empty))
            {
                strErrMsg = RemoteStringManager.GetString("VeldaLor.Dialog.NoForlderNameError");
                this.txt_ExportFolder.Focus();
            }
            else
            {
                // This branch also runs when the folder is empty but the file name already
                // produced a message; the loop does nothing then, so the file-name message stands.
                // When both boxes hold forbidden characters, the folder message replaces the
                // file-name message and focus moves to the folder box.
                for (int j = 0; j < strFolderLower.Length; j++)
                {
                    if (ALIST_NOSAVE_FOLDER.Contains(strFolderLower.Substring(j, 1)))
                    {
                        strErrMsg = RemoteStringManager.GetString("VeldaLor.Dialog.NouseFolderNameError");
                        this.txt_ExportFolder.Focus();
                        break;
                    }
                }
            }
            // A trailing backslash is dropped unless it follows a colon. "C:\Reports\" becomes
            // "C:\Reports", while a drive root such as "C:\" is kept.
            if (strErrMsg == string.Empty)
            {
                // Trace for "C:\": length 3, the last character is "\" and the one before it is
                // ":", so it is kept. A lone "\" has length 1, so strCharBeforeLast stays "" and
                // the text is trimmed to an empty string.
                int length = this.txt_ExportFolder.Text.Length;
                if (length > 0)
                {
                    string strLastChar = this.txt_ExportFolder.Text.Substring(length - 1, 1);
                    string strCharBeforeLast = "";
                    if (length > 1)
                    {
                        strCharBeforeLast = this.txt_ExportFolder.Text.Substring(length - 2, 1);
                    }
                    if (strLastChar.Equals(@"\") && (strCharBeforeLast != ":"))
                    {
                        this.txt_ExportFolder.Text = this.txt_ExportFolder.Text.Substring(0, this.txt_ExportFolder.Text.Length - 1);
                    }
                }
            }
            else
            {
                // Shown once for whichever message was set last. Focus was moved before this
                // point.
                MessageBox.Show(strErrMsg, RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                bError = true;
            }
            return bError;
        }

        private void ExportEnable(bool bEnabled)
        {
            this.lbl_FileName.Enabled = bEnabled;
            this.lbl_ExportFolder.Enabled = bEnabled;
            this.lbl_ExportType.Enabled = bEnabled;
            this.txt_ExportFolder.Enabled = bEnabled;
            this.txt_FileName.Enabled = bEnabled;
            this.btn_Init.Enabled = bEnabled;
            this.btn_Folder.Enabled = bEnabled;
            // pnl_Export contains lbl_Action and the CSV and HTML buttons, so disabling it also
            // disables those buttons.
            this.pnl_Export.Enabled = bEnabled;
        }

        /// <summary>
        /// Keeps the file name's extension in line with the selected format. Runs when the name box
        /// loses focus and when either format button changes.
        /// </summary>
        private void FileName_Changed(object sender, EventArgs e)
        {
            // bHasSelectedExt means the name already ends in the selected format's extension.
            // bKeepExt turns false only when the name ends in the other format's extension.
            bool bHasSelectedExt = false;
            bool bKeepExt = true;
            int length = this.txt_FileName.Text.Length;
            string strExt = MySubStringUtils.MySubString(this.txt_FileName.Text, COMMA, -1);
            // The case-converted copy makes the match ignore case. With CSV selected, "Report.CSV"
            // counts as already correct and is left unchanged.
            string strExtLower = StrConverterUtils.ToLowerCase(strExt);
            if (strExtLower.Equals(EXT_CSV))
            {
                if (!this.rdo_Csv.Checked)
                {
                    bKeepExt = false;
                }
                else
                {
                    bHasSelectedExt = true;
                }
            }
            else if (strExtLower.Equals(EXT_HTM))
            {
                if (!this.rdo_Html.Checked)
                {
                    bKeepExt = false;
                }
                else
                {
                    bHasSelectedExt = true;
                }
            }
            // The extension belongs to the other format, so the last four characters are cut. With
            // CSV selected, "Report.htm" becomes "Report" and then gets ".csv" below.
            if (!bKeepExt)
            {
                string strBaseName = this.txt_FileName.Text.Substring(0, length - 4);
                this.txt_FileName.Text = strBaseName;
            }
            // This also covers names with no recognised extension. "Report" becomes "Report.csv"
            // while CSV is selected.
            if (!bHasSelectedExt)
            {
                // When the name already carries the selected extension, nothing is appended. This
                // lets the handler run more than once for one format switch without stacking
                // extensions.
                if (this.rdo_Csv.Checked)
                {
                    this.txt_FileName.Text = this.txt_FileName.Text + EXT_CSV_WITH_COMMA;
                }
                else if (this.rdo_Html.Checked)
                {
                    this.txt_FileName.Text = this.txt_FileName.Text + EXT_HTM_WITH_COMMA;
                }
            }
        }

        /// <summary>
        /// The folder is field 2 and the file name is field 3 of an "#Export" command.
        /// </summary>
        private void InitFileFolderRead()
        {
            this.txt_ExportFolder.Text = MySubStringUtils.MySubString(this.m_strExcelSelect, RunOrderListCommon.ROL_VALUE_SEPARATOR, 2);
            this.txt_FileName.Text = MySubStringUtils.MySubString(this.m_strExcelSelect, RunOrderListCommon.ROL_VALUE_SEPARATOR, 3);
        }

        /// <summary>
        /// A leading field that matches no case leaves the constructor defaults in place.
        /// </summary>
        private void InitSetting()
        {
            // Field 0 is the command tag. It is compared case-sensitively against the cases below.
            string str = MySubStringUtils.MySubString(this.m_strExcelSelect, RunOrderListCommon.ROL_VALUE_SEPARATOR, 0);
            switch (str)
            {
                case "#CopySheet":
                    this.rdo_KaiSheet.Checked = true;
                    // IndexOf returns -1 when there is no separator. In that case -1 + 1 = 0, and
                    // the whole string would become the sheet name.
                    this.txt_SheetName.Text = this.m_strExcelSelect.Substring(this.m_strExcelSelect.IndexOf(RunOrderListCommon.ROL_VALUE_SEPARATOR) + 1);
                    return;

                case "#PrintSheet":
                    this.rdo_SheetPrint.Checked = true;
                    this.txt_SheetName.Text = this.m_strExcelSelect.Substring(this.m_strExcelSelect.IndexOf(RunOrderListCommon.ROL_VALUE_SEPARATOR) + 1);
                    return;

                case "#NewBook":
                    // Checking a book action fires rdo_Book_CheckedChanged, which disables the
                    // sheet, macro and export inputs.
                    this.rdo_NewBook.Checked = true;
                    return;

                case "#DispBook":
                    this.rdo_BookDisp.Checked = true;
                    return;

                case "#HideBook":
                    this.rdo_BookNoDisp.Checked = true;
                    return;

                case "#PrintBook":
                    this.rdo_BookPrint.Checked = true;
                    return;

                case "#QuitExcel":
                    this.rdo_ExcelClose.Checked = true;
                    return;

                case "#RunMacro":
                    // Checking this enables only the macro box through rdo_Macro_CheckedChanged,
                    // before the name is filled in.
                    this.rdo_Macro.Checked = true;
                    this.txt_Macro.Text = this.m_strExcelSelect.Substring(this.m_strExcelSelect.IndexOf(RunOrderListCommon.ROL_VALUE_SEPARATOR) + 1);
                    return;

                case "#Export":
                {
                    // The format is compared case-sensitively. Any value other than "CSV" or
                    // "HTML" leaves the current format selection unchanged.
                    string str2 = MySubStringUtils.MySubString(this.m_strExcelSelect, RunOrderListCommon.ROL_VALUE_SEPARATOR, 1);
                    // Checking this enables the export controls through rdo_Export_CheckedChanged.
                    this.rdo_Export.Checked = true;
                    if (str2.Equals("CSV"))
                    {
                        this.rdo_Csv.Checked = true;
                    }
                    else if (str2.Equals("HTML"))
                    {
                        this.rdo_Html.Checked = true;
                    }
                    // This runs after the format buttons are set. Their CheckedChanged events call
                    // FileName_Changed, which rewrites the name box, and the stored name then
                    // overwrites that result.
                    this.InitFileFolderRead();
                    return;
                }
            }
        }

        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(ExcelOpeFuncDlg));
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            this.rdo_KaiSheet = new RadioButton();
            this.rdo_SheetPrint = new RadioButton();
            this.rdo_NewBook = new RadioButton();
            this.rdo_BookDisp = new RadioButton();
            this.rdo_BookNoDisp = new RadioButton();
            this.rdo_BookPrint = new RadioButton();
            this.rdo_Export = new RadioButton();
            this.rdo_Macro = new RadioButton();
            this.rdo_ExcelClose = new RadioButton();
            this.txt_SheetName = new TextBox();
            this.lbl_SheetName = new Label();
            this.txt_Macro = new TextBox();
            this.lbl_FileName = new Label();
            this.lbl_ExportFolder = new Label();
            this.lbl_ExportType = new Label();
            this.pnl_Export = new Panel();
            this.lbl_Action = new Label();
            this.rdo_Html = new RadioButton();
            this.rdo_Csv = new RadioButton();
            this.txt_FileName = new TextBox();
            this.txt_ExportFolder = new TextBox();
            this.btn_Init = new Button();
            this.btn_Folder = new Button();
            this.pnl_Export.SuspendLayout();
            base.SuspendLayout();
            this.btn_OK.AccessibleDescription = manager.GetString("btn_OK.AccessibleDescription");
            this.btn_OK.AccessibleName = manager.GetString("btn_OK.AccessibleName");
            this.btn_OK.Anchor = (AnchorStyles) manager.GetObject("btn_OK.Anchor");
            this.btn_OK.BackgroundImage = (Image) manager.GetObject("btn_OK.BackgroundImage");
            this.btn_OK.Dock = (DockStyle) manager.GetObject("btn_OK.Dock");
            this.btn_OK.Enabled = (bool) manager.GetObject("btn_OK.Enabled");
            this.btn_OK.FlatStyle = (FlatStyle) manager.GetObject("btn_OK.FlatStyle");
            this.btn_OK.Font = (Font) manager.GetObject("btn_OK.Font");
            this.btn_OK.Image = (Image) manager.GetObject("btn_OK.Image");
            this.btn_OK.ImageAlign = (ContentAlignment) manager.GetObject("btn_OK.ImageAlign");
            this.btn_OK.ImageIndex = (int) manager.GetObject("btn_OK.ImageIndex");
            this.btn_OK.ImeMode = (ImeMode) manager.GetObject("btn_OK.ImeMode");
            this.btn_OK.Location = (Point) manager.GetObject("btn_OK.Location");
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.RightToLeft = (RightToLeft) manager.GetObject("btn_OK.RightToLeft");
            this.btn_OK.Size = (Size) manager.GetObject("btn_OK.Size");
            this.btn_OK.TabIndex = (int) manager.GetObject("btn_OK.TabIndex");
            this.btn_OK.Text = manager.GetString("btn_OK.Text");
            this.btn_OK.TextAlign = (ContentAlignment) manager.GetObject("btn_OK.TextAlign");
            this.btn_OK.Visible = (bool) manager.GetObject("btn_OK.Visible");
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.btn_Cancel.AccessibleDescription = manager.GetString("btn_Cancel.AccessibleDescription");
            this.btn_Cancel.AccessibleName = manager.GetString("btn_Cancel.AccessibleName");
            this.btn_Cancel.Anchor = (AnchorStyles) manager.GetObject("btn_Cancel.Anchor");
            this.btn_Cancel.BackgroundImage = (Image) manager.GetObject("btn_Cancel.BackgroundImage");
            this.btn_Cancel.Dock = (DockStyle) manager.GetObject("btn_Cancel.Dock");
            this.btn_Cancel.Enabled = (bool) manager.GetObject("btn_Cancel.Enabled");
            this.btn_Cancel.FlatStyle = (FlatStyle) manager.GetObject("btn_Cancel.FlatStyle");
            this.btn_Cancel.Font = (Font) manager.GetObject("btn_Cancel.Font");
            this.btn_Cancel.Image = (Image) manager.GetObject("btn_Cancel.Image");
            this.btn_Cancel.ImageAlign = (ContentAlignment) manager.GetObject("btn_Cancel.ImageAlign");
            this.btn_Cancel.ImageIndex = (int) manager.GetObject("btn_Cancel.ImageIndex");
            this.btn_Cancel.ImeMode = (ImeMode) manager.GetObject("btn_Cancel.ImeMode");
            this.btn_Cancel.Location = (Point) manager.GetObject("btn_Cancel.Location");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.RightToLeft = (RightToLeft) manager.GetObject("btn_Cancel.RightToLeft");
            this.btn_Cancel.Size = (Size) manager.GetObject("btn_Cancel.Size");
            this.btn_Cancel.TabIndex = (int) manager.GetObject("btn_Cancel.TabIndex");
            this.btn_Cancel.Text = manager.GetString("btn_Cancel.Text");
            this.btn_Cancel.TextAlign = (ContentAlignment) manager.GetObject("btn_Cancel.TextAlign");
            this.btn_Cancel.Visible = (bool) manager.GetObject("btn_Cancel.Visible");
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            this.rdo_KaiSheet.AccessibleDescription = manager.GetString("rdo_KaiSheet.AccessibleDescription");
            this.rdo_KaiSheet.AccessibleName = manager.GetString("rdo_KaiSheet.AccessibleName");
            this.rdo_KaiSheet.Anchor = (AnchorStyles) manager.GetObject("rdo_KaiSheet.Anchor");
            this.rdo_KaiSheet.Appearance = (Appearance) manager.GetObject("rdo_KaiSheet.Appearance");
            this.rdo_KaiSheet.BackgroundImage = (Image) manager.GetObject("rdo_KaiSheet.BackgroundImage");
            this.rdo_KaiSheet.CheckAlign = (ContentAlignment) manager.GetObject("rdo_KaiSheet.CheckAlign");
            this.rdo_KaiSheet.Checked = true;
            this.rdo_KaiSheet.Dock = (DockStyle) manager.GetObject("rdo_KaiSheet.Dock");
            this.rdo_KaiSheet.Enabled = (bool) manager.GetObject("rdo_KaiSheet.Enabled");
            this.rdo_KaiSheet.FlatStyle = (FlatStyle) manager.GetObject("rdo_KaiSheet.FlatStyle");
            this.rdo_KaiSheet.Font = (Font) manager.GetObject("rdo_KaiSheet.Font");
            this.rdo_KaiSheet.Image = (Image) manager.GetObject("rdo_KaiSheet.Image");
            this.rdo_KaiSheet.ImageAlign = (ContentAlignment) manager.GetObject("rdo_KaiSheet.ImageAlign");
            this.rdo_KaiSheet.ImageIndex = (int) manager.GetObject("rdo_KaiSheet.ImageIndex");
            this.rdo_KaiSheet.ImeMode = (ImeMode) manager.GetObject("rdo_KaiSheet.ImeMode");
            this.rdo_KaiSheet.Location = (Point) manager.GetObject("rdo_KaiSheet.Location");
            this.rdo_KaiSheet.Name = "rdo_KaiSheet";
            this.rdo_KaiSheet.RightToLeft = (RightToLeft) manager.GetObject("rdo_KaiSheet.RightToLeft");
            this.rdo_KaiSheet.Size = (Size) manager.GetObject("rdo_KaiSheet.Size");
            this.rdo_KaiSheet.TabIndex = (int) manager.GetObject("rdo_KaiSheet.TabIndex");
            this.rdo_KaiSheet.TabStop = true;
            this.rdo_KaiSheet.Text = manager.GetString("rdo_KaiSheet.Text");
            this.rdo_KaiSheet.TextAlign = (ContentAlignment) manager.GetObject("rdo_KaiSheet.TextAlign");
            this.rdo_KaiSheet.Visible = (bool) manager.GetObject("rdo_KaiSheet.Visible");
            this.rdo_KaiSheet.CheckedChanged += new EventHandler(this.rdo_Sheet_CheckedChanged);
            this.rdo_SheetPrint.AccessibleDescription = manager.GetString("rdo_SheetPrint.AccessibleDescription");
            this.rdo_SheetPrint.AccessibleName = manager.GetString("rdo_SheetPrint.AccessibleName");
            this.rdo_SheetPrint.Anchor = (AnchorStyles) manager.GetObject("rdo_SheetPrint.Anchor");
            this.rdo_SheetPrint.Appearance = (Appearance) manager.GetObject("rdo_SheetPrint.Appearance");
            this.rdo_SheetPrint.BackgroundImage = (Image) manager.GetObject("rdo_SheetPrint.BackgroundImage");
            this.rdo_SheetPrint.CheckAlign = (ContentAlignment) manager.GetObject("rdo_SheetPrint.CheckAlign");
            this.rdo_SheetPrint.Dock = (DockStyle) manager.GetObject("rdo_SheetPrint.Dock");
            this.rdo_SheetPrint.Enabled = (bool) manager.GetObject("rdo_SheetPrint.Enabled");
            this.rdo_SheetPrint.FlatStyle = (FlatStyle) manager.GetObject("rdo_SheetPrint.FlatStyle");
            this.rdo_SheetPrint.Font = (Font) manager.GetObject("rdo_SheetPrint.Font");
            this.rdo_SheetPrint.Image = (Image) manager.GetObject("rdo_SheetPrint.Image");
            this.rdo_SheetPrint.ImageAlign = (ContentAlignment) manager.GetObject("rdo_SheetPrint.ImageAlign");
            this.rdo_SheetPrint.ImageIndex = (int) manager.GetObject("rdo_SheetPrint.ImageIndex");
            this.rdo_SheetPrint.ImeMode = (ImeMode) manager.GetObject("rdo_SheetPrint.ImeMode");
            this.rdo_SheetPrint.Location = (Point) manager.GetObject("rdo_SheetPrint.Location");
            this.rdo_SheetPrint.Name = "rdo_SheetPrint";
            this.rdo_SheetPrint.RightToLeft = (RightToLeft) manager.GetObject("rdo_SheetPrint.RightToLeft");
            this.rdo_SheetPrint.Size = (Size) manager.GetObject("rdo_SheetPrint.Size");
            this.rdo_SheetPrint.TabIndex = (int) manager.GetObject("rdo_SheetPrint.TabIndex");
            this.rdo_SheetPrint.Text = manager.GetString("rdo_SheetPrint.Text");
            this.rdo_SheetPrint.TextAlign = (ContentAlignment) manager.GetObject("rdo_SheetPrint.TextAlign");
            this.rdo_SheetPrint.Visible = (bool) manager.GetObject("rdo_SheetPrint.Visible");
            this.rdo_SheetPrint.CheckedChanged += new EventHandler(this.rdo_Sheet_CheckedChanged);
            this.rdo_NewBook.AccessibleDescription = manager.GetString("rdo_NewBook.AccessibleDescription");
            this.rdo_NewBook.AccessibleName = manager.GetString("rdo_NewBook.AccessibleName");
            this.rdo_NewBook.Anchor = (AnchorStyles) manager.GetObject("rdo_NewBook.Anchor");
            this.rdo_NewBook.Appearance = (Appearance) manager.GetObject("rdo_NewBook.Appearance");
            this.rdo_NewBook.BackgroundImage = (Image) manager.GetObject("rdo_NewBook.BackgroundImage");
            this.rdo_NewBook.CheckAlign = (ContentAlignment) manager.GetObject("rdo_NewBook.CheckAlign");
            this.rdo_NewBook.Dock = (DockStyle) manager.GetObject("rdo_NewBook.Dock");
            this.rdo_NewBook.Enabled = (bool) manager.GetObject("rdo_NewBook.Enabled");
            this.rdo_NewBook.FlatStyle = (FlatStyle) manager.GetObject("rdo_NewBook.FlatStyle");
            this.rdo_NewBook.Font = (Font) manager.GetObject("rdo_NewBook.Font");
            this.rdo_NewBook.Image = (Image) manager.GetObject("rdo_NewBook.Image");
            this.rdo_NewBook.ImageAlign = (ContentAlignment) manager.GetObject("rdo_NewBook.ImageAlign");
            this.rdo_NewBook.ImageIndex = (int) manager.GetObject("rdo_NewBook.ImageIndex");
            this.rdo_NewBook.ImeMode = (ImeMode) manager.GetObject("rdo_NewBook.ImeMode");
            this.rdo_NewBook.Location = (Point) manager.GetObject("rdo_NewBook.Location");
            this.rdo_NewBook.Name = "rdo_NewBook";
            this.rdo_NewBook.RightToLeft = (RightToLeft) manager.GetObject("rdo_NewBook.RightToLeft");
            this.rdo_NewBook.Size = (Size) manager.GetObject("rdo_NewBook.Size");
            this.rdo_NewBook.TabIndex = (int) manager.GetObject("rdo_NewBook.TabIndex");
            this.rdo_NewBook.Text = manager.GetString("rdo_NewBook.Text");
            this.rdo_NewBook.TextAlign = (ContentAlignment) manager.GetObject("rdo_NewBook.TextAlign");
            this.rdo_NewBook.Visible = (bool) manager.GetObject("rdo_NewBook.Visible");
            this.rdo_NewBook.CheckedChanged += new EventHandler(this.rdo_Book_CheckedChanged);
            this.rdo_BookDisp.AccessibleDescription = manager.GetString("rdo_BookDisp.AccessibleDescription");
            this.rdo_BookDisp.AccessibleName = manager.GetString("rdo_BookDisp.AccessibleName");
            this.rdo_BookDisp.Anchor = (AnchorStyles) manager.GetObject("rdo_BookDisp.Anchor");
            this.rdo_BookDisp.Appearance = (Appearance) manager.GetObject("rdo_BookDisp.Appearance");
            this.rdo_BookDisp.BackgroundImage = (Image) manager.GetObject("rdo_BookDisp.BackgroundImage");
            this.rdo_BookDisp.CheckAlign = (ContentAlignment) manager.GetObject("rdo_BookDisp.CheckAlign");
            this.rdo_BookDisp.Dock = (DockStyle) manager.GetObject("rdo_BookDisp.Dock");
            this.rdo_BookDisp.Enabled = (bool) manager.GetObject("rdo_BookDisp.Enabled");
            this.rdo_BookDisp.FlatStyle = (FlatStyle) manager.GetObject("rdo_BookDisp.FlatStyle");
            this.rdo_BookDisp.Font = (Font) manager.GetObject("rdo_BookDisp.Font");
            this.rdo_BookDisp.Image = (Image) manager.GetObject("rdo_BookDisp.Image");
            this.rdo_BookDisp.ImageAlign = (ContentAlignment) manager.GetObject("rdo_BookDisp.ImageAlign");
            this.rdo_BookDisp.ImageIndex = (int) manager.GetObject("rdo_BookDisp.ImageIndex");
            this.rdo_BookDisp.ImeMode = (ImeMode) manager.GetObject("rdo_BookDisp.ImeMode");
            this.rdo_BookDisp.Location = (Point) manager.GetObject("rdo_BookDisp.Location");
            this.rdo_BookDisp.Name = "rdo_BookDisp";
            this.rdo_BookDisp.RightToLeft = (RightToLeft) manager.GetObject("rdo_BookDisp.RightToLeft");
            this.rdo_BookDisp.Size = (Size) manager.GetObject("rdo_BookDisp.Size");
            this.rdo_BookDisp.TabIndex = (int) manager.GetObject("rdo_BookDisp.TabIndex");
            this.rdo_BookDisp.Text = manager.GetString("rdo_BookDisp.Text");
            this.rdo_BookDisp.TextAlign = (ContentAlignment) manager.GetObject("rdo_BookDisp.TextAlign");
            this.rdo_BookDisp.Visible = (bool) manager.GetObject("rdo_BookDisp.Visible");
            this.rdo_BookDisp.CheckedChanged += new EventHandler(this.rdo_Book_CheckedChanged);
            this.rdo_BookNoDisp.AccessibleDescription = manager.GetString("rdo_BookNoDisp.AccessibleDescription");
            this.rdo_BookNoDisp.AccessibleName = manager.GetString("rdo_BookNoDisp.AccessibleName");
            this.rdo_BookNoDisp.Anchor = (AnchorStyles) manager.GetObject("rdo_BookNoDisp.Anchor");
            this.rdo_BookNoDisp.Appearance = (Appearance) manager.GetObject("rdo_BookNoDisp.Appearance");
            this.rdo_BookNoDisp.BackgroundImage = (Image) manager.GetObject("rdo_BookNoDisp.BackgroundImage");
            this.rdo_BookNoDisp.CheckAlign = (ContentAlignment) manager.GetObject("rdo_BookNoDisp.CheckAlign");
            this.rdo_BookNoDisp.Dock = (DockStyle) manager.GetObject("rdo_BookNoDisp.Dock");
            this.rdo_BookNoDisp.Enabled = (bool) manager.GetObject("rdo_BookNoDisp.Enabled");
            this.rdo_BookNoDisp.FlatStyle = (FlatStyle) manager.GetObject("rdo_BookNoDisp.FlatStyle");
            this.rdo_BookNoDisp.Font = (Font) manager.GetObject("rdo_BookNoDisp.Font");
            this.rdo_BookNoDisp.Image = (Image) manager.GetObject("rdo_BookNoDisp.Image");
            this.rdo_BookNoDisp.ImageAlign = (ContentAlignment) manager.GetObject("rdo_BookNoDisp.ImageAlign");
            this.rdo_BookNoDisp.ImageIndex = (int) manager.GetObject("rdo_BookNoDisp.ImageIndex");
            this.rdo_BookNoDisp.ImeMode = (ImeMode) manager.GetObject("rdo_BookNoDisp.ImeMode");
            this.rdo_BookNoDisp.Location = (Point) manager.GetObject("rdo_BookNoDisp.Location");
            this.rdo_BookNoDisp.Name = "rdo_BookNoDisp";
            this.rdo_BookNoDisp.RightToLeft = (RightToLeft) manager.GetObject("rdo_BookNoDisp.RightToLeft");
            this.rdo_BookNoDisp.Size = (Size) manager.GetObject("rdo_BookNoDisp.Size");
            this.rdo_BookNoDisp.TabIndex = (int) manager.GetObject("rdo_BookNoDisp.TabIndex");
            this.rdo_BookNoDisp.Text = manager.GetString("rdo_BookNoDisp.Text");
            this.rdo_BookNoDisp.TextAlign = (ContentAlignment) manager.GetObject("rdo_BookNoDisp.TextAlign");
            this.rdo_BookNoDisp.Visible = (bool) manager.GetObject("rdo_BookNoDisp.Visible");
            this.rdo_BookNoDisp.CheckedChanged += new EventHandler(this.rdo_Book_CheckedChanged);
            this.rdo_BookPrint.AccessibleDescription = manager.GetString("rdo_BookPrint.AccessibleDescription");
            this.rdo_BookPrint.AccessibleName = manager.GetString("rdo_BookPrint.AccessibleName");
            this.rdo_BookPrint.Anchor = (AnchorStyles) manager.GetObject("rdo_BookPrint.Anchor");
            this.rdo_BookPrint.Appearance = (Appearance) manager.GetObject("rdo_BookPrint.Appearance");
            this.rdo_BookPrint.BackgroundImage = (Image) manager.GetObject("rdo_BookPrint.BackgroundImage");
            this.rdo_BookPrint.CheckAlign = (ContentAlignment) manager.GetObject("rdo_BookPrint.CheckAlign");
            this.rdo_BookPrint.Dock = (DockStyle) manager.GetObject("rdo_BookPrint.Dock");
            this.rdo_BookPrint.Enabled = (bool) manager.GetObject("rdo_BookPrint.Enabled");
            this.rdo_BookPrint.FlatStyle = (FlatStyle) manager.GetObject("rdo_BookPrint.FlatStyle");
            this.rdo_BookPrint.Font = (Font) manager.GetObject("rdo_BookPrint.Font");
            this.rdo_BookPrint.Image = (Image) manager.GetObject("rdo_BookPrint.Image");
            this.rdo_BookPrint.ImageAlign = (ContentAlignment) manager.GetObject("rdo_BookPrint.ImageAlign");
            this.rdo_BookPrint.ImageIndex = (int) manager.GetObject("rdo_BookPrint.ImageIndex");
            this.rdo_BookPrint.ImeMode = (ImeMode) manager.GetObject("rdo_BookPrint.ImeMode");
            this.rdo_BookPrint.Location = (Point) manager.GetObject("rdo_BookPrint.Location");
            this.rdo_BookPrint.Name = "rdo_BookPrint";
            this.rdo_BookPrint.RightToLeft = (RightToLeft) manager.GetObject("rdo_BookPrint.RightToLeft");
            this.rdo_BookPrint.Size = (Size) manager.GetObject("rdo_BookPrint.Size");
            this.rdo_BookPrint.TabIndex = (int) manager.GetObject("rdo_BookPrint.TabIndex");
            this.rdo_BookPrint.Text = manager.GetString("rdo_BookPrint.Text");
            this.rdo_BookPrint.TextAlign = (ContentAlignment) manager.GetObject("rdo_BookPrint.TextAlign");
            this.rdo_BookPrint.Visible = (bool) manager.GetObject("rdo_BookPrint.Visible");
            this.rdo_BookPrint.CheckedChanged += new EventHandler(this.rdo_Book_CheckedChanged);
            this.rdo_Export.AccessibleDescription = manager.GetString("rdo_Export.AccessibleDescription");
            this.rdo_Export.AccessibleName = manager.GetString("rdo_Export.AccessibleName");
            this.rdo_Export.Anchor = (AnchorStyles) manager.GetObject("rdo_Export.Anchor");
            this.rdo_Export.Appearance = (Appearance) manager.GetObject("rdo_Export.Appearance");
            this.rdo_Export.BackgroundImage = (Image) manager.GetObject("rdo_Export.BackgroundImage");
            this.rdo_Export.CheckAlign = (ContentAlignment) manager.GetObject("rdo_Export.CheckAlign");
            this.rdo_Export.Dock = (DockStyle) manager.GetObject("rdo_Export.Dock");
            this.rdo_Export.Enabled = (bool) manager.GetObject("rdo_Export.Enabled");
            this.rdo_Export.FlatStyle = (FlatStyle) manager.GetObject("rdo_Export.FlatStyle");
            this.rdo_Export.Font = (Font) manager.GetObject("rdo_Export.Font");
            this.rdo_Export.Image = (Image) manager.GetObject("rdo_Export.Image");
            this.rdo_Export.ImageAlign = (ContentAlignment) manager.GetObject("rdo_Export.ImageAlign");
            this.rdo_Export.ImageIndex = (int) manager.GetObject("rdo_Export.ImageIndex");
            this.rdo_Export.ImeMode = (ImeMode) manager.GetObject("rdo_Export.ImeMode");
            this.rdo_Export.Location = (Point) manager.GetObject("rdo_Export.Location");
            this.rdo_Export.Name = "rdo_Export";
            this.rdo_Export.RightToLeft = (RightToLeft) manager.GetObject("rdo_Export.RightToLeft");
            this.rdo_Export.Size = (Size) manager.GetObject("rdo_Export.Size");
            this.rdo_Export.TabIndex = (int) manager.GetObject("rdo_Export.TabIndex");
            this.rdo_Export.Text = manager.GetString("rdo_Export.Text");
            this.rdo_Export.TextAlign = (ContentAlignment) manager.GetObject("rdo_Export.TextAlign");
            this.rdo_Export.Visible = (bool) manager.GetObject("rdo_Export.Visible");
            this.rdo_Export.CheckedChanged += new EventHandler(this.rdo_Export_CheckedChanged);
            this.rdo_Macro.AccessibleDescription = manager.GetString("rdo_Macro.AccessibleDescription");
            this.rdo_Macro.AccessibleName = manager.GetString("rdo_Macro.AccessibleName");
            this.rdo_Macro.Anchor = (AnchorStyles) manager.GetObject("rdo_Macro.Anchor");
            this.rdo_Macro.Appearance = (Appearance) manager.GetObject("rdo_Macro.Appearance");
            this.rdo_Macro.BackgroundImage = (Image) manager.GetObject("rdo_Macro.BackgroundImage");
            this.rdo_Macro.CheckAlign = (ContentAlignment) manager.GetObject("rdo_Macro.CheckAlign");
            this.rdo_Macro.Dock = (DockStyle) manager.GetObject("rdo_Macro.Dock");
            this.rdo_Macro.Enabled = (bool) manager.GetObject("rdo_Macro.Enabled");
            this.rdo_Macro.FlatStyle = (FlatStyle) manager.GetObject("rdo_Macro.FlatStyle");
            this.rdo_Macro.Font = (Font) manager.GetObject("rdo_Macro.Font");
            this.rdo_Macro.Image = (Image) manager.GetObject("rdo_Macro.Image");
            this.rdo_Macro.ImageAlign = (ContentAlignment) manager.GetObject("rdo_Macro.ImageAlign");
            this.rdo_Macro.ImageIndex = (int) manager.GetObject("rdo_Macro.ImageIndex");
            this.rdo_Macro.ImeMode = (ImeMode) manager.GetObject("rdo_Macro.ImeMode");
            this.rdo_Macro.Location = (Point) manager.GetObject("rdo_Macro.Location");
            this.rdo_Macro.Name = "rdo_Macro";
            this.rdo_Macro.RightToLeft = (RightToLeft) manager.GetObject("rdo_Macro.RightToLeft");
            this.rdo_Macro.Size = (Size) manager.GetObject("rdo_Macro.Size");
            this.rdo_Macro.TabIndex = (int) manager.GetObject("rdo_Macro.TabIndex");
            this.rdo_Macro.Text = manager.GetString("rdo_Macro.Text");
            this.rdo_Macro.TextAlign = (ContentAlignment) manager.GetObject("rdo_Macro.TextAlign");
            this.rdo_Macro.Visible = (bool) manager.GetObject("rdo_Macro.Visible");
            this.rdo_Macro.CheckedChanged += new EventHandler(this.rdo_Macro_CheckedChanged);
            this.rdo_ExcelClose.AccessibleDescription = manager.GetString("rdo_ExcelClose.AccessibleDescription");
            this.rdo_ExcelClose.AccessibleName = manager.GetString("rdo_ExcelClose.AccessibleName");
            this.rdo_ExcelClose.Anchor = (AnchorStyles) manager.GetObject("rdo_ExcelClose.Anchor");
            this.rdo_ExcelClose.Appearance = (Appearance) manager.GetObject("rdo_ExcelClose.Appearance");
            this.rdo_ExcelClose.BackgroundImage = (Image) manager.GetObject("rdo_ExcelClose.BackgroundImage");
            this.rdo_ExcelClose.CheckAlign = (ContentAlignment) manager.GetObject("rdo_ExcelClose.CheckAlign");
            this.rdo_ExcelClose.Cursor = Cursors.Default;
            this.rdo_ExcelClose.Dock = (DockStyle) manager.GetObject("rdo_ExcelClose.Dock");
            this.rdo_ExcelClose.Enabled = (bool) manager.GetObject("rdo_ExcelClose.Enabled");
            this.rdo_ExcelClose.FlatStyle = (FlatStyle) manager.GetObject("rdo_ExcelClose.FlatStyle");
            this.rdo_ExcelClose.Font = (Font) manager.GetObject("rdo_ExcelClose.Font");
            this.rdo_ExcelClose.Image = (Image) manager.GetObject("rdo_ExcelClose.Image");
            this.rdo_ExcelClose.ImageAlign = (ContentAlignment) manager.GetObject("rdo_ExcelClose.ImageAlign");
            this.rdo_ExcelClose.ImageIndex = (int) manager.GetObject("rdo_ExcelClose.ImageIndex");
            this.rdo_ExcelClose.ImeMode = (ImeMode) manager.GetObject("rdo_ExcelClose.ImeMode");
            this.rdo_ExcelClose.Location = (Point) manager.GetObject("rdo_ExcelClose.Location");
            this.rdo_ExcelClose.Name = "rdo_ExcelClose";
            this.rdo_ExcelClose.RightToLeft = (RightToLeft) manager.GetObject("rdo_ExcelClose.RightToLeft");
            this.rdo_ExcelClose.Size = (Size) manager.GetObject("rdo_ExcelClose.Size");
            this.rdo_ExcelClose.TabIndex = (int) manager.GetObject("rdo_ExcelClose.TabIndex");
            this.rdo_ExcelClose.Text = manager.GetString("rdo_ExcelClose.Text");
            this.rdo_ExcelClose.TextAlign = (ContentAlignment) manager.GetObject("rdo_ExcelClose.TextAlign");
            this.rdo_ExcelClose.Visible = (bool) manager.GetObject("rdo_ExcelClose.Visible");
            this.rdo_ExcelClose.CheckedChanged += new EventHandler(this.rdo_Book_CheckedChanged);
            this.txt_SheetName.AccessibleDescription = manager.GetString("txt_SheetName.AccessibleDescription");
            this.txt_SheetName.AccessibleName = manager.GetString("txt_SheetName.AccessibleName");
            this.txt_SheetName.Anchor = (AnchorStyles) manager.GetObject("txt_SheetName.Anchor");
            this.txt_SheetName.AutoSize = (bool) manager.GetObject("txt_SheetName.AutoSize");
            this.txt_SheetName.BackgroundImage = (Image) manager.GetObject("txt_SheetName.BackgroundImage");
            this.txt_SheetName.Dock = (DockStyle) manager.GetObject("txt_SheetName.Dock");
            this.txt_SheetName.Enabled = (bool) manager.GetObject("txt_SheetName.Enabled");
            this.txt_SheetName.Font = (Font) manager.GetObject("txt_SheetName.Font");
            this.txt_SheetName.ImeMode = (ImeMode) manager.GetObject("txt_SheetName.ImeMode");
            this.txt_SheetName.Location = (Point) manager.GetObject("txt_SheetName.Location");
            this.txt_SheetName.MaxLength = (int) manager.GetObject("txt_SheetName.MaxLength");
            this.txt_SheetName.Multiline = (bool) manager.GetObject("txt_SheetName.Multiline");
            this.txt_SheetName.Name = "txt_SheetName";
            this.txt_SheetName.PasswordChar = (char) manager.GetObject("txt_SheetName.PasswordChar");
            this.txt_SheetName.RightToLeft = (RightToLeft) manager.GetObject("txt_SheetName.RightToLeft");
            this.txt_SheetName.ScrollBars = (ScrollBars) manager.GetObject("txt_SheetName.ScrollBars");
            this.txt_SheetName.Size = (Size) manager.GetObject("txt_SheetName.Size");
            this.txt_SheetName.TabIndex = (int) manager.GetObject("txt_SheetName.TabIndex");
            this.txt_SheetName.Text = manager.GetString("txt_SheetName.Text");
            this.txt_SheetName.TextAlign = (HorizontalAlignment) manager.GetObject("txt_SheetName.TextAlign");
            this.txt_SheetName.Visible = (bool) manager.GetObject("txt_SheetName.Visible");
            this.txt_SheetName.WordWrap = (bool) manager.GetObject("txt_SheetName.WordWrap");
            this.lbl_SheetName.AccessibleDescription = manager.GetString("lbl_SheetName.AccessibleDescription");
            this.lbl_SheetName.AccessibleName = manager.GetString("lbl_SheetName.AccessibleName");
            this.lbl_SheetName.Anchor = (AnchorStyles) manager.GetObject("lbl_SheetName.Anchor");
            this.lbl_SheetName.AutoSize = (bool) manager.GetObject("lbl_SheetName.AutoSize");
            this.lbl_SheetName.Dock = (DockStyle) manager.GetObject("lbl_SheetName.Dock");
            this.lbl_SheetName.Enabled = (bool) manager.GetObject("lbl_SheetName.Enabled");
            this.lbl_SheetName.Font = (Font) manager.GetObject("lbl_SheetName.Font");
            this.lbl_SheetName.Image = (Image) manager.GetObject("lbl_SheetName.Image");
            this.lbl_SheetName.ImageAlign = (ContentAlignment) manager.GetObject("lbl_SheetName.ImageAlign");
            this.lbl_SheetName.ImageIndex = (int) manager.GetObject("lbl_SheetName.ImageIndex");
            this.lbl_SheetName.ImeMode = (ImeMode) manager.GetObject("lbl_SheetName.ImeMode");
            this.lbl_SheetName.Location = (Point) manager.GetObject("lbl_SheetName.Location");
            this.lbl_SheetName.Name = "lbl_SheetName";
            this.lbl_SheetName.RightToLeft = (RightToLeft) manager.GetObject("lbl_SheetName.RightToLeft");
            this.lbl_SheetName.Size = (Size) manager.GetObject("lbl_SheetName.Size");
            this.lbl_SheetName.TabIndex = (int) manager.GetObject("lbl_SheetName.TabIndex");
            this.lbl_SheetName.Text = manager.GetString("lbl_SheetName.Text");
            this.lbl_SheetName.TextAlign = (ContentAlignment) manager.GetObject("lbl_SheetName.TextAlign");
            this.lbl_SheetName.Visible = (bool) manager.GetObject("lbl_SheetName.Visible");
            this.txt_Macro.AccessibleDescription = manager.GetString("txt_Macro.AccessibleDescription");
            this.txt_Macro.AccessibleName = manager.GetString("txt_Macro.AccessibleName");
            this.txt_Macro.Anchor = (AnchorStyles) manager.GetObject("txt_Macro.Anchor");
            this.txt_Macro.AutoSize = (bool) manager.GetObject("txt_Macro.AutoSize");
            this.txt_Macro.BackgroundImage = (Image) manager.GetObject("txt_Macro.BackgroundImage");
            this.txt_Macro.Dock = (DockStyle) manager.GetObject("txt_Macro.Dock");
            this.txt_Macro.Enabled = (bool) manager.GetObject("txt_Macro.Enabled");
            this.txt_Macro.Font = (Font) manager.GetObject("txt_Macro.Font");
            this.txt_Macro.ImeMode = (ImeMode) manager.GetObject("txt_Macro.ImeMode");
            this.txt_Macro.Location = (Point) manager.GetObject("txt_Macro.Location");
            this.txt_Macro.MaxLength = (int) manager.GetObject("txt_Macro.MaxLength");
            this.txt_Macro.Multiline = (bool) manager.GetObject("txt_Macro.Multiline");
            this.txt_Macro.Name = "txt_Macro";
            this.txt_Macro.PasswordChar = (char) manager.GetObject("txt_Macro.PasswordChar");
            this.txt_Macro.RightToLeft = (RightToLeft) manager.GetObject("txt_Macro.RightToLeft");
            this.txt_Macro.ScrollBars = (ScrollBars) manager.GetObject("txt_Macro.ScrollBars");
            this.txt_Macro.Size = (Size) manager.GetObject("txt_Macro.Size");
            this.txt_Macro.TabIndex = (int) manager.GetObject("txt_Macro.TabIndex");
            this.txt_Macro.Text = manager.GetString("txt_Macro.Text");
            this.txt_Macro.TextAlign = (HorizontalAlignment) manager.GetObject("txt_Macro.TextAlign");
            this.txt_Macro.Visible = (bool) manager.GetObject("txt_Macro.Visible");
            this.txt_Macro.WordWrap = (bool) manager.GetObject("txt_Macro.WordWrap");
            this.lbl_FileName.AccessibleDescription = manager.GetString("lbl_FileName.AccessibleDescription");
            this.lbl_FileName.AccessibleName = manager.GetString("lbl_FileName.AccessibleName");
            this.lbl_FileName.Anchor = (AnchorStyles) manager.GetObject("lbl_FileName.Anchor");
            this.lbl_FileName.AutoSize = (bool) manager.GetObject("lbl_FileName.AutoSize");
            this.lbl_FileName.Dock = (DockStyle) manager.GetObject("lbl_FileName.Dock");
            this.lbl_FileName.Enabled = (bool) manager.GetObject("lbl_FileName.Enabled");
            this.lbl_FileName.Font = (Font) manager.GetObject("lbl_FileName.Font");
            this.lbl_FileName.Image = (Image) manager.GetObject("lbl_FileName.Image");
            this.lbl_FileName.ImageAlign = (ContentAlignment) manager.GetObject("lbl_FileName.ImageAlign");
            this.lbl_FileName.ImageIndex = (int) manager.GetObject("lbl_FileName.ImageIndex");
            this.lbl_FileName.ImeMode = (ImeMode) manager.GetObject("lbl_FileName.ImeMode");
            this.lbl_FileName.Location = (Point) manager.GetObject("lbl_FileName.Location");
            this.lbl_FileName.Name = "lbl_FileName";
            this.lbl_FileName.RightToLeft = (RightToLeft) manager.GetObject("lbl_FileName.RightToLeft");
            this.lbl_FileName.Size = (Size) manager.GetObject("lbl_FileName.Size");
            this.lbl_FileName.TabIndex = (int) manager.GetObject("lbl_FileName.TabIndex");
            this.lbl_FileName.Text = manager.GetString("lbl_FileName.Text");
            this.lbl_FileName.TextAlign = (ContentAlignment) manager.GetObject("lbl_FileName.TextAlign");
            this.lbl_FileName.Visible = (bool) manager.GetObject("lbl_FileName.Visible");
            this.lbl_ExportFolder.AccessibleDescription = manager.GetString("lbl_ExportFolder.AccessibleDescription");
            this.lbl_ExportFolder.AccessibleName = manager.GetString("lbl_ExportFolder.AccessibleName");
            this.lbl_ExportFolder.Anchor = (AnchorStyles) manager.GetObject("lbl_ExportFolder.Anchor");
            this.lbl_ExportFolder.AutoSize = (bool) manager.GetObject("lbl_ExportFolder.AutoSize");
            this.lbl_ExportFolder.Dock = (DockStyle) manager.GetObject("lbl_ExportFolder.Dock");
            this.lbl_ExportFolder.Enabled = (bool) manager.GetObject("lbl_ExportFolder.Enabled");
            this.lbl_ExportFolder.Font = (Font) manager.GetObject("lbl_ExportFolder.Font");
            this.lbl_ExportFolder.Image = (Image) manager.GetObject("lbl_ExportFolder.Image");
            this.lbl_ExportFolder.ImageAlign = (ContentAlignment) manager.GetObject("lbl_ExportFolder.ImageAlign");
            this.lbl_ExportFolder.ImageIndex = (int) manager.GetObject("lbl_ExportFolder.ImageIndex");
            this.lbl_ExportFolder.ImeMode = (ImeMode) manager.GetObject("lbl_ExportFolder.ImeMode");
            this.lbl_ExportFolder.Location = (Point) manager.GetObject("lbl_ExportFolder.Location");
            this.lbl_ExportFolder.Name = "lbl_ExportFolder";
            this.lbl_ExportFolder.RightToLeft = (RightToLeft) manager.GetObject("lbl_ExportFolder.RightToLeft");
            this.lbl_ExportFolder.Size = (Size) manager.GetObject("lbl_ExportFolder.Size");
            this.lbl_ExportFolder.TabIndex = (int) manager.GetObject("lbl_ExportFolder.TabIndex");
            this.lbl_ExportFolder.Text = manager.GetString("lbl_ExportFolder.Text");
            this.lbl_ExportFolder.TextAlign = (ContentAlignment) manager.GetObject("lbl_ExportFolder.TextAlign");
            this.lbl_ExportFolder.Visible = (bool) manager.GetObject("lbl_ExportFolder.Visible");
            this.lbl_ExportType.AccessibleDescription = manager.GetString("lbl_ExportType.AccessibleDescription");
            this.lbl_ExportType.AccessibleName = manager.GetString("lbl_ExportType.AccessibleName");
            this.lbl_ExportType.Anchor = (AnchorStyles) manager.GetObject("lbl_ExportType.Anchor");
            this.lbl_ExportType.AutoSize = (bool) manager.GetObject("lbl_ExportType.AutoSize");
            this.lbl_ExportType.Dock = (DockStyle) manager.GetObject("lbl_ExportType.Dock");
            this.lbl_ExportType.Enabled = (bool) manager.GetObject("lbl_ExportType.Enabled");
            this.lbl_ExportType.Font = (Font) manager.GetObject("lbl_ExportType.Font");
            this.lbl_ExportType.Image = (Image) manager.GetObject("lbl_ExportType.Image");
            this.lbl_ExportType.ImageAlign = (ContentAlignment) manager.GetObject("lbl_ExportType.ImageAlign");
            this.lbl_ExportType.ImageIndex = (int) manager.GetObject("lbl_ExportType.ImageIndex");
            this.lbl_ExportType.ImeMode = (ImeMode) manager.GetObject("lbl_ExportType.ImeMode");
            this.lbl_ExportType.Location = (Point) manager.GetObject("lbl_ExportType.Location");
            this.lbl_ExportType.Name = "lbl_ExportType";
            this.lbl_ExportType.RightToLeft = (RightToLeft) manager.GetObject("lbl_ExportType.RightToLeft");
            this.lbl_ExportType.Size = (Size) manager.GetObject("lbl_ExportType.Size");
            this.lbl_ExportType.TabIndex = (int) manager.GetObject("lbl_ExportType.TabIndex");
            this.lbl_ExportType.Text = manager.GetString("lbl_ExportType.Text");
            this.lbl_ExportType.TextAlign = (ContentAlignment) manager.GetObject("lbl_ExportType.TextAlign");
            this.lbl_ExportType.Visible = (bool) manager.GetObject("lbl_ExportType.Visible");
            this.pnl_Export.AccessibleDescription = manager.GetString("pnl_Export.AccessibleDescription");
            this.pnl_Export.AccessibleName = manager.GetString("pnl_Export.AccessibleName");
            this.pnl_Export.Anchor = (AnchorStyles) manager.GetObject("pnl_Export.Anchor");
            this.pnl_Export.AutoScroll = (bool) manager.GetObject("pnl_Export.AutoScroll");
            this.pnl_Export.AutoScrollMargin = (Size) manager.GetObject("pnl_Export.AutoScrollMargin");
            this.pnl_Export.AutoScrollMinSize = (Size) manager.GetObject("pnl_Export.AutoScrollMinSize");
            this.pnl_Export.BackgroundImage = (Image) manager.GetObject("pnl_Export.BackgroundImage");
            this.pnl_Export.Controls.Add(this.lbl_Action);
            this.pnl_Export.Controls.Add(this.rdo_Html);
            this.pnl_Export.Controls.Add(this.rdo_Csv);
            this.pnl_Export.Dock = (DockStyle) manager.GetObject("pnl_Export.Dock");
            this.pnl_Export.Enabled = (bool) manager.GetObject("pnl_Export.Enabled");
            this.pnl_Export.Font = (Font) manager.GetObject("pnl_Export.Font");
            this.pnl_Export.ImeMode = (ImeMode) manager.GetObject("pnl_Export.ImeMode");
            this.pnl_Export.Location = (Point) manager.GetObject("pnl_Export.Location");
            this.pnl_Export.Name = "pnl_Export";
            this.pnl_Export.RightToLeft = (RightToLeft) manager.GetObject("pnl_Export.RightToLeft");
            this.pnl_Export.Size = (Size) manager.GetObject("pnl_Export.Size");
            this.pnl_Export.TabIndex = (int) manager.GetObject("pnl_Export.TabIndex");
            this.pnl_Export.Text = manager.GetString("pnl_Export.Text");
            this.pnl_Export.Visible = (bool) manager.GetObject("pnl_Export.Visible");
            this.lbl_Action.AccessibleDescription = manager.GetString("lbl_Action.AccessibleDescription");
            this.lbl_Action.AccessibleName = manager.GetString("lbl_Action.AccessibleName");
            this.lbl_Action.Anchor = (AnchorStyles) manager.GetObject("lbl_Action.Anchor");
            this.lbl_Action.AutoSize = (bool) manager.GetObject("lbl_Action.AutoSize");
            this.lbl_Action.Dock = (DockStyle) manager.GetObject("lbl_Action.Dock");
            this.lbl_Action.Enabled = (bool) manager.GetObject("lbl_Action.Enabled");
            this.lbl_Action.Font = (Font) manager.GetObject("lbl_Action.Font");
            this.lbl_Action.Image = (Image) manager.GetObject("lbl_Action.Image");
            this.lbl_Action.ImageAlign = (ContentAlignment) manager.GetObject("lbl_Action.ImageAlign");
            this.lbl_Action.ImageIndex = (int) manager.GetObject("lbl_Action.ImageIndex");
            this.lbl_Action.ImeMode = (ImeMode) manager.GetObject("lbl_Action.ImeMode");
            this.lbl_Action.Location = (Point) manager.GetObject("lbl_Action.Location");
            this.lbl_Action.Name = "lbl_Action";
            this.lbl_Action.RightToLeft = (RightToLeft) manager.GetObject("lbl_Action.RightToLeft");
            this.lbl_Action.Size = (Size) manager.GetObject("lbl_Action.Size");
            this.lbl_Action.TabIndex = (int) manager.GetObject("lbl_Action.TabIndex");
            this.lbl_Action.Text = manager.GetString("lbl_Action.Text");
            this.lbl_Action.TextAlign = (ContentAlignment) manager.GetObject("lbl_Action.TextAlign");
            this.lbl_Action.Visible = (bool) manager.GetObject("lbl_Action.Visible");
            this.rdo_Html.AccessibleDescription = manager.GetString("rdo_Html.AccessibleDescription");
            this.rdo_Html.AccessibleName = manager.GetString("rdo_Html.AccessibleName");
            this.rdo_Html.Anchor = (AnchorStyles) manager.GetObject("rdo_Html.Anchor");
            this.rdo_Html.Appearance = (Appearance) manager.GetObject("rdo_Html.Appearance");
            this.rdo_Html.BackgroundImage = (Image) manager.GetObject("rdo_Html.BackgroundImage");
            this.rdo_Html.CheckAlign = (ContentAlignment) manager.GetObject("rdo_Html.CheckAlign");
            this.rdo_Html.Dock = (DockStyle) manager.GetObject("rdo_Html.Dock");
            this.rdo_Html.Enabled = (bool) manager.GetObject("rdo_Html.Enabled");
            this.rdo_Html.FlatStyle = (FlatStyle) manager.GetObject("rdo_Html.FlatStyle");
            this.rdo_Html.Font = (Font) manager.GetObject("rdo_Html.Font");
            this.rdo_Html.Image = (Image) manager.GetObject("rdo_Html.Image");
            this.rdo_Html.ImageAlign = (ContentAlignment) manager.GetObject("rdo_Html.ImageAlign");
            this.rdo_Html.ImageIndex = (int) manager.GetObject("rdo_Html.ImageIndex");
            this.rdo_Html.ImeMode = (ImeMode) manager.GetObject("rdo_Html.ImeMode");
            this.rdo_Html.Location = (Point) manager.GetObject("rdo_Html.Location");
            this.rdo_Html.Name = "rdo_Html";
            this.rdo_Html.RightToLeft = (RightToLeft) manager.GetObject("rdo_Html.RightToLeft");
            this.rdo_Html.Size = (Size) manager.GetObject("rdo_Html.Size");
            this.rdo_Html.TabIndex = (int) manager.GetObject("rdo_Html.TabIndex");
            this.rdo_Html.Text = manager.GetString("rdo_Html.Text");
            this.rdo_Html.TextAlign = (ContentAlignment) manager.GetObject("rdo_Html.TextAlign");
            this.rdo_Html.Visible = (bool) manager.GetObject("rdo_Html.Visible");
            this.rdo_Html.CheckedChanged += new EventHandler(this.FileName_Changed);
            this.rdo_Csv.AccessibleDescription = manager.GetString("rdo_Csv.AccessibleDescription");
            this.rdo_Csv.AccessibleName = manager.GetString("rdo_Csv.AccessibleName");
            this.rdo_Csv.Anchor = (AnchorStyles) manager.GetObject("rdo_Csv.Anchor");
            this.rdo_Csv.Appearance = (Appearance) manager.GetObject("rdo_Csv.Appearance");
            this.rdo_Csv.BackgroundImage = (Image) manager.GetObject("rdo_Csv.BackgroundImage");
            this.rdo_Csv.CheckAlign = (ContentAlignment) manager.GetObject("rdo_Csv.CheckAlign");
            this.rdo_Csv.Checked = true;
            this.rdo_Csv.Dock = (DockStyle) manager.GetObject("rdo_Csv.Dock");
            this.rdo_Csv.Enabled = (bool) manager.GetObject("rdo_Csv.Enabled");
            this.rdo_Csv.FlatStyle = (FlatStyle) manager.GetObject("rdo_Csv.FlatStyle");
            this.rdo_Csv.Font = (Font) manager.GetObject("rdo_Csv.Font");
            this.rdo_Csv.Image = (Image) manager.GetObject("rdo_Csv.Image");
            this.rdo_Csv.ImageAlign = (ContentAlignment) manager.GetObject("rdo_Csv.ImageAlign");
            this.rdo_Csv.ImageIndex = (int) manager.GetObject("rdo_Csv.ImageIndex");
            this.rdo_Csv.ImeMode = (ImeMode) manager.GetObject("rdo_Csv.ImeMode");
            this.rdo_Csv.Location = (Point) manager.GetObject("rdo_Csv.Location");
            this.rdo_Csv.Name = "rdo_Csv";
            this.rdo_Csv.RightToLeft = (RightToLeft) manager.GetObject("rdo_Csv.RightToLeft");
            this.rdo_Csv.Size = (Size) manager.GetObject("rdo_Csv.Size");
            this.rdo_Csv.TabIndex = (int) manager.GetObject("rdo_Csv.TabIndex");
            this.rdo_Csv.TabStop = true;
            this.rdo_Csv.Text = manager.GetString("rdo_Csv.Text");
            this.rdo_Csv.TextAlign = (ContentAlignment) manager.GetObject("rdo_Csv.TextAlign");
            this.rdo_Csv.Visible = (bool) manager.GetObject("rdo_Csv.Visible");
            this.rdo_Csv.CheckedChanged += new EventHandler(this.FileName_Changed);
            this.txt_FileName.AccessibleDescription = manager.GetString("txt_FileName.AccessibleDescription");
            this.txt_FileName.AccessibleName = manager.GetString("txt_FileName.AccessibleName");
            this.txt_FileName.Anchor = (AnchorStyles) manager.GetObject("txt_FileName.Anchor");
            this.txt_FileName.AutoSize = (bool) manager.GetObject("txt_FileName.AutoSize");
            this.txt_FileName.BackgroundImage = (Image) manager.GetObject("txt_FileName.BackgroundImage");
            this.txt_FileName.Dock = (DockStyle) manager.GetObject("txt_FileName.Dock");
            this.txt_FileName.Enabled = (bool) manager.GetObject("txt_FileName.Enabled");
            this.txt_FileName.Font = (Font) manager.GetObject("txt_FileName.Font");
            this.txt_FileName.ImeMode = (ImeMode) manager.GetObject("txt_FileName.ImeMode");
            this.txt_FileName.Location = (Point) manager.GetObject("txt_FileName.Location");
            this.txt_FileName.MaxLength = (int) manager.GetObject("txt_FileName.MaxLength");
            this.txt_FileName.Multiline = (bool) manager.GetObject("txt_FileName.Multiline");
            this.txt_FileName.Name = "txt_FileName";
            this.txt_FileName.PasswordChar = (char) manager.GetObject("txt_FileName.PasswordChar");
            this.txt_FileName.RightToLeft = (RightToLeft) manager.GetObject("txt_FileName.RightToLeft");
            this.txt_FileName.ScrollBars = (ScrollBars) manager.GetObject("txt_FileName.ScrollBars");
            this.txt_FileName.Size = (Size) manager.GetObject("txt_FileName.Size");
            this.txt_FileName.TabIndex = (int) manager.GetObject("txt_FileName.TabIndex");
            this.txt_FileName.Text = manager.GetString("txt_FileName.Text");
            this.txt_FileName.TextAlign = (HorizontalAlignment) manager.GetObject("txt_FileName.TextAlign");
            this.txt_FileName.Visible = (bool) manager.GetObject("txt_FileName.Visible");
            this.txt_FileName.WordWrap = (bool) manager.GetObject("txt_FileName.WordWrap");
            this.txt_FileName.Leave += new EventHandler(this.FileName_Changed);
            this.txt_ExportFolder.AccessibleDescription = manager.GetString("txt_ExportFolder.AccessibleDescription");
            this.txt_ExportFolder.AccessibleName = manager.GetString("txt_ExportFolder.AccessibleName");
            this.txt_ExportFolder.Anchor = (AnchorStyles) manager.GetObject("txt_ExportFolder.Anchor");
            this.txt_ExportFolder.AutoSize = (bool) manager.GetObject("txt_ExportFolder.AutoSize");
            this.txt_ExportFolder.BackgroundImage = (Image) manager.GetObject("txt_ExportFolder.BackgroundImage");
            this.txt_ExportFolder.Dock = (DockStyle) manager.GetObject("txt_ExportFolder.Dock");
            this.txt_ExportFolder.Enabled = (bool) manager.GetObject("txt_ExportFolder.Enabled");
            this.txt_ExportFolder.Font = (Font) manager.GetObject("txt_ExportFolder.Font");
            this.txt_ExportFolder.ImeMode = (ImeMode) manager.GetObject("txt_ExportFolder.ImeMode");
            this.txt_ExportFolder.Location = (Point) manager.GetObject("txt_ExportFolder.Location");
            this.txt_ExportFolder.MaxLength = (int) manager.GetObject("txt_ExportFolder.MaxLength");
            this.txt_ExportFolder.Multiline = (bool) manager.GetObject("txt_ExportFolder.Multiline");
            this.txt_ExportFolder.Name = "txt_ExportFolder";
            this.txt_ExportFolder.PasswordChar = (char) manager.GetObject("txt_ExportFolder.PasswordChar");
            this.txt_ExportFolder.RightToLeft = (RightToLeft) manager.GetObject("txt_ExportFolder.RightToLeft");
            this.txt_ExportFolder.ScrollBars = (ScrollBars) manager.GetObject("txt_ExportFolder.ScrollBars");
            this.txt_ExportFolder.Size = (Size) manager.GetObject("txt_ExportFolder.Size");
            this.txt_ExportFolder.TabIndex = (int) manager.GetObject("txt_ExportFolder.TabIndex");
            this.txt_ExportFolder.Text = manager.GetString("txt_ExportFolder.Text");
            this.txt_ExportFolder.TextAlign = (HorizontalAlignment) manager.GetObject("txt_ExportFolder.TextAlign");
            this.txt_ExportFolder.Visible = (bool) manager.GetObject("txt_ExportFolder.Visible");
            this.txt_ExportFolder.WordWrap = (bool) manager.GetObject("txt_ExportFolder.WordWrap");
            this.btn_Init.AccessibleDescription = manager.GetString("btn_Init.AccessibleDescription");
            this.btn_Init.AccessibleName = manager.GetString("btn_Init.AccessibleName");
            this.btn_Init.Anchor = (AnchorStyles) manager.GetObject("btn_Init.Anchor");
            this.btn_Init.BackgroundImage = (Image) manager.GetObject("btn_Init.BackgroundImage");
            this.btn_Init.Dock = (DockStyle) manager.GetObject("btn_Init.Dock");
            this.btn_Init.Enabled = (bool) manager.GetObject("btn_Init.Enabled");
            this.btn_Init.FlatStyle = (FlatStyle) manager.GetObject("btn_Init.FlatStyle");
            this.btn_Init.Font = (Font) manager.GetObject("btn_Init.Font");
            this.btn_Init.Image = (Image) manager.GetObject("btn_Init.Image");
            this.btn_Init.ImageAlign = (ContentAlignment) manager.GetObject("btn_Init.ImageAlign");
            this.btn_Init.ImageIndex = (int) manager.GetObject("btn_Init.ImageIndex");
            this.btn_Init.ImeMode = (ImeMode) manager.GetObject("btn_Init.ImeMode");
            this.btn_Init.Location = (Point) manager.GetObject("btn_Init.Location");
            this.btn_Init.Name = "btn_Init";
            this.btn_Init.RightToLeft = (RightToLeft) manager.GetObject("btn_Init.RightToLeft");
            this.btn_Init.Size = (Size) manager.GetObject("btn_Init.Size");
            this.btn_Init.TabIndex = (int) manager.GetObject("btn_Init.TabIndex");
            this.btn_Init.Text = manager.GetString("btn_Init.Text");
            this.btn_Init.TextAlign = (ContentAlignment) manager.GetObject("btn_Init.TextAlign");
            this.btn_Init.Visible = (bool) manager.GetObject("btn_Init.Visible");
            this.btn_Init.Click += new EventHandler(this.btn_Init_Click);
            this.btn_Folder.AccessibleDescription = manager.GetString("btn_Folder.AccessibleDescription");
            this.btn_Folder.AccessibleName = manager.GetString("btn_Folder.AccessibleName");
            this.btn_Folder.Anchor = (AnchorStyles) manager.GetObject("btn_Folder.Anchor");
            this.btn_Folder.BackgroundImage = (Image) manager.GetObject("btn_Folder.BackgroundImage");
            this.btn_Folder.Dock = (DockStyle) manager.GetObject("btn_Folder.Dock");
            this.btn_Folder.Enabled = (bool) manager.GetObject("btn_Folder.Enabled");
            this.btn_Folder.FlatStyle = (FlatStyle) manager.GetObject("btn_Folder.FlatStyle");
            this.btn_Folder.Font = (Font) manager.GetObject("btn_Folder.Font");
            this.btn_Folder.Image = (Image) manager.GetObject("btn_Folder.Image");
            this.btn_Folder.ImageAlign = (ContentAlignment) manager.GetObject("btn_Folder.ImageAlign");
            this.btn_Folder.ImageIndex = (int) manager.GetObject("btn_Folder.ImageIndex");
            this.btn_Folder.ImeMode = (ImeMode) manager.GetObject("btn_Folder.ImeMode");
            this.btn_Folder.Location = (Point) manager.GetObject("btn_Folder.Location");
            this.btn_Folder.Name = "btn_Folder";
            this.btn_Folder.RightToLeft = (RightToLeft) manager.GetObject("btn_Folder.RightToLeft");
            this.btn_Folder.Size = (Size) manager.GetObject("btn_Folder.Size");
            this.btn_Folder.TabIndex = (int) manager.GetObject("btn_Folder.TabIndex");
            this.btn_Folder.Text = manager.GetString("btn_Folder.Text");
            this.btn_Folder.TextAlign = (ContentAlignment) manager.GetObject("btn_Folder.TextAlign");
            this.btn_Folder.Visible = (bool) manager.GetObject("btn_Folder.Visible");
            this.btn_Folder.Click += new EventHandler(this.btn_Folder_Click);
            this.AccessibleDescription = manager.GetString("$this.AccessibleDescription");
            this.AccessibleName = manager.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = (Size) manager.GetObject("$this.AutoScaleBaseSize");
            this.AutoScroll = (bool) manager.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (Size) manager.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (Size) manager.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (Image) manager.GetObject("$this.BackgroundImage");
            base.ClientSize = (Size) manager.GetObject("$this.ClientSize");
            base.Controls.Add(this.btn_Folder);
            base.Controls.Add(this.btn_Init);
            base.Controls.Add(this.txt_ExportFolder);
            base.Controls.Add(this.txt_FileName);
            base.Controls.Add(this.txt_Macro);
            base.Controls.Add(this.txt_SheetName);
            base.Controls.Add(this.rdo_KaiSheet);
            base.Controls.Add(this.pnl_Export);
            base.Controls.Add(this.lbl_ExportType);
            base.Controls.Add(this.lbl_ExportFolder);
            base.Controls.Add(this.lbl_FileName);
            base.Controls.Add(this.lbl_SheetName);
            base.Controls.Add(this.rdo_ExcelClose);
            base.Controls.Add(this.rdo_Macro);
            base.Controls.Add(this.rdo_Export);
            base.Controls.Add(this.rdo_BookPrint);
            base.Controls.Add(this.rdo_BookNoDisp);
            base.Controls.Add(this.rdo_BookDisp);
            base.Controls.Add(this.rdo_NewBook);
            base.Controls.Add(this.rdo_SheetPrint);
            base.Controls.Add(this.btn_Cancel);
            base.Controls.Add(this.btn_OK);
            base.Enabled = (bool) manager.GetObject("$this.Enabled");
            base.Font = (Font) manager.GetObject("$this.Font");
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.ImeMode = (ImeMode) manager.GetObject("$this.ImeMode");
            base.Location = (Point) manager.GetObject("$this.Location");
            this.MaximizeBox = false;
            base.MaximumSize = (Size) manager.GetObject("$this.MaximumSize");
            base.MinimumSize = (Size) manager.GetObject("$this.MinimumSize");
            this.Name = "ExcelOpeFuncDlg";
            base.RightToLeft = (RightToLeft) manager.GetObject("$this.RightToLeft");
            base.StartPosition = (FormStartPosition) manager.GetObject("$this.StartPosition");
            this.Text = manager.GetString("$this.Text");
            this.pnl_Export.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// For column type 4, quitting and opening a new book cannot be chosen.
        /// </summary>
        public void InitializeControls()
        {
            // The two buttons are only disabled here. InitSetting can still check them when the
            // incoming string names one of these actions.
            if (this.m_intColumnType == 4)
            {
                this.rdo_ExcelClose.Enabled = false;
                this.rdo_NewBook.Enabled = false;
            }
        }

        public void InitializeDataBindings()
        {
        }

        public void InitializeString()
        {
            this.btn_OK.Text = RemoteStringManager.GetString("VeldaLor.Dialog.OKButton");
            this.btn_Cancel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CancelButton");
            this.rdo_KaiSheet.Text = RemoteStringManager.GetString("VeldaLor.Dialog.SheetCopy");
            this.rdo_SheetPrint.Text = RemoteStringManager.GetString("VeldaLor.Dialog.SheetPrint");
            this.rdo_NewBook.Text = RemoteStringManager.GetString("VeldaLor.Dialog.NewBook");
            this.rdo_BookDisp.Text = RemoteStringManager.GetString("VeldaLor.Dialog.BookDisp");
            this.rdo_BookNoDisp.Text = RemoteStringManager.GetString("VeldaLor.Dialog.NoBookDisp");
            this.rdo_BookPrint.Text = RemoteStringManager.GetString("VeldaLor.Dialog.BookPrint");
            this.rdo_Export.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Export");
            this.rdo_Macro.Text = RemoteStringManager.GetString("VeldaLor.Dialog.MacroExecution");
            this.rdo_ExcelClose.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ExcelClose");
            // Sheet name and file name start from the fixed defaults, not from resources.
            this.txt_SheetName.Text = INIT_SHEET;
            this.lbl_SheetName.Text = RemoteStringManager.GetString("VeldaLor.Dialog.SheetName");
            this.lbl_FileName.Text = RemoteStringManager.GetString("VeldaLor.Dialog.FileName");
            this.lbl_ExportFolder.Text = RemoteStringManager.GetString("VeldaLor.Dialog.SaveFolder");
            this.lbl_ExportType.Text = RemoteStringManager.GetString("VeldaLor.Dialog.SaveType");
            this.lbl_Action.Text = RemoteStringManager.GetString("VeldaLor.Dialog.LastPageRemoveActionReport");
            this.rdo_Html.Text = RemoteStringManager.GetString("VeldaLor.Dialog.HtmlExtension");
            this.rdo_Csv.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CsvExtension");
            // The default name carries ".csv" to match rdo_Csv, which InitializeComponent leaves
            // checked.
            this.txt_FileName.Text = INIT_FILENAME + EXT_CSV_WITH_COMMA;
            this.btn_Init.Text = RemoteStringManager.GetString("VeldaLor.Dialog.InitReturnButton");
            this.btn_Folder.Text = INIT_FOLDERBTN;
            this.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ExcelOpeFuncDlgTitle");
        }

        /// <summary>
        /// Unlike the sheet check, an empty macro name is an error. As with ExportErrorCheck, an
        /// incoming true is returned unchanged.
        /// </summary>
        private bool MacroErrorCheck(bool bError)
        {
            string text = string.Empty;
            // Only an exactly empty string counts as missing. A name of spaces goes on to the
            // character scan.
            if (this.txt_Macro.Text == "")
            {
                text = RemoteStringManager.GetString("VeldaLor.Dialog.NoMacroError");
            }
            else
            {
                int length = this.txt_Macro.Text.Length;
                if (length > 0)
                {
                    for (int i = 0; i < length; i++)
                    {
                        // The scan stops at the first forbidden character. For example, "Mod1.Run"
                        // is rejected at the "." at index 4.
                        if (MACRO_NOSAVE_SHEET.Contains(this.txt_Macro.Text.Substring(i, 1)))
                        {
                            text = RemoteStringManager.GetString("VeldaLor.Dialog.MacroCharError");
                            break;
                        }
                    }
                }
            }
            if (text != string.Empty)
            {
                MessageBox.Show(text, RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Focus is moved after the message closes, so the user returns to the macro box.
                this.txt_Macro.Focus();
                bError = true;
            }
            return bError;
        }

        private void MacroEnable(bool bEnabled)
        {
            this.txt_Macro.Enabled = bEnabled;
        }

        /// <summary>
        /// Each radio handler sets the enabled state of all three input groups. The groups
        /// therefore end up matching whichever action was changed last.
        /// </summary>
        private void rdo_Book_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the new book, show book, hide book, print book and quit buttons, none of
            // which take input.
            this.SheetEnable(false);
            this.MacroEnable(false);
            this.ExportEnable(false);
        }

        private void rdo_Export_CheckedChanged(object sender, EventArgs e)
        {
            this.SheetEnable(false);
            this.MacroEnable(false);
            this.ExportEnable(true);
        }

        private void rdo_Macro_CheckedChanged(object sender, EventArgs e)
        {
            this.SheetEnable(false);
            this.MacroEnable(true);
            this.ExportEnable(false);
        }

        private void rdo_Sheet_CheckedChanged(object sender, EventArgs e)
        {
            this.SheetEnable(true);
            this.MacroEnable(false);
            this.ExportEnable(false);
        }

        /// <summary>
        /// Starts from its own false flag rather than an incoming one, and btn_OK_Click assigns the
        /// result directly.
        /// </summary>
        private bool SheetErrorCheck()
        {
            string text = string.Empty;
            bool flag = false;
            // An empty sheet name passes this check and is stored as is.
            if (this.txt_SheetName.Text != "")
            {
                for (int i = 0; i < this.txt_SheetName.Text.Length; i++)
                {
                    // For example, "Sheet-1" is rejected at the "-" at index 5.
                    if (ALIST_NOSAVE_SHEET.Contains(this.txt_SheetName.Text.Substring(i, 1)))
                    {
                        text = RemoteStringManager.GetString("VeldaLor.Dialog.NouseSheetNameError");
                        break;
                    }
                }
            }
            if (text != string.Empty)
            {
                MessageBox.Show(text, RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txt_SheetName.Focus();
                flag = true;
            }
            return flag;
        }

        private void SheetEnable(bool bEnabled)
        {
            // Only the sheet label and box change state; the two sheet action buttons stay
            // enabled.
            this.lbl_SheetName.Enabled = bEnabled;
            this.txt_SheetName.Enabled = bEnabled;
        }

        /// <summary>
        /// Setting this to "excel" skips InitSetting and keeps the defaults. Any other value is
        /// parsed as a command string.
        /// </summary>
        public string ForcusString
        {
            get
            {
                // Returns the last assigned string, or the one btn_OK_Click last rebuilt, whether
                // or not its validation passed.
                return this.m_strExcelSelect;
            }
            set
            {
                // The value is stored first because InitSetting reads m_strExcelSelect rather than
                // a parameter. A null value throws at the Equals call below.
                this.m_strExcelSelect = value;
                // The comparison is case-sensitive, so "Excel" is parsed. It matches no tag and
                // leaves the defaults.
                if (!this.m_strExcelSelect.Equals("excel"))
                {
                    this.InitSetting();
                }
            }
        }
    }
}
