/*
 * A modal dialog for defining or editing an array data type: a name, an element type chosen from
 * the VARFile's data type list, and a start and end index. The caller builds it with an editor
 * mode, calls Initialize with the VARFile and the edit flag, and sets m_DataTypeIndex before
 * showing it. On Load the combo box and fields are filled, and two up-down controls keep narrowing
 * each other's limits so that start never exceeds end. On OK the name and the three other values
 * are passed as strings to AddDataType or EditDataType, and the outcome comes back through the
 * public fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using System.Resources;

namespace BradeVel.Drivers.PRIVATO
{
    public class Array : Form
    {
        private Button          btCancel;
        private Button          btOK;
        private TextBox         tbArray;
        private Label           lbArrayName;
        private ComboBox        cbDataType;
        private Label           lbDataType;
        private NumericUpDown   udStart;
        private Label           lbStart;
        private Label           lbEnd;
        private NumericUpDown   udEnd;

        /// <summary>
        /// Supplies the data type list shown in the combo box and receives the add or edit call on
        /// OK.
        /// </summary>
        private VARFile         m_VARFile;

        /// <summary>
        /// Filled by the out parameter of AddDataType or EditDataType on each OK press, even when
        /// that call returns false; it stays false if OK is never pressed.
        /// </summary>
        public bool             m_DataTypeModified;

        /// <summary>
        /// Load treats -1 as a new, blank type; any other value indexes m_stDataTypeList. In ADD
        /// mode it is overwritten by AddDataType's out parameter.
        /// </summary>
        public int              m_DataTypeIndex;

        /// <summary>
        /// Defaults to true, so the form is editable unless Initialize says otherwise.
        /// </summary>
        private bool            m_bEnableEdit = true;
        /// <summary>
        /// Filled by Initialize with a copy of the caller's array.
        /// </summary>
        private VAREntry[]      m_VAREntryList;
        /// <summary>
        /// Holds the localized strings for the view-only title suffix and the close caption.
        /// </summary>
        private ResourceManager m_rmString;

        private Container       components = null;

        // =========================================================
        // Constructor and Initalizer
        //
        private VARFile.DATA_TYPE_EDITOR_MODE  editorMode;
        /// <summary>
        /// The editor mode decides whether OK adds a new type or edits the one at m_DataTypeIndex.
        /// </summary>
        public Array(VARFile.DATA_TYPE_EDITOR_MODE edMode)
        {
            InitializeComponent();

            m_DataTypeModified = false;

            // create the Resourcemanager for VARFileEditor
            string strName = string.Format("{0}.String", GetType().Namespace);
            m_rmString = new ResourceManager(strName, Assembly.GetExecutingAssembly());

            editorMode = edMode;
        }

        /// <summary>
        /// Must run before the form loads, because Array_Load reads m_VARFile. In view-only mode
        /// this disables the name box and hides OK, and Load disables the remaining inputs.
        /// </summary>
        public void Initialize(VARFile VARFileInstance, VAREntry[] VAREntryList, bool bEnableEdit)
        {
            m_VARFile = VARFileInstance;
            // A null VAREntryList throws here.
            m_VAREntryList = new VAREntry[VAREntryList.Length];
            VAREntryList.CopyTo(m_VAREntryList, 0);
      
            m_bEnableEdit = bEnableEdit;

            if (!m_bEnableEdit)
            {
                // disable the view elements of in the form
                this.Text += string.Format(" - {0}", m_rmString.GetString("VAR_EDIT_VIEW"));
                tbArray.Enabled = false;
                btOK.Enabled = false;
                btOK.Visible = false;
                // With OK hidden, Cancel becomes the only way out, so it is relabelled as a close
                // button.
                btCancel.Text = m_rmString.GetString("VAR_TITLE_CLOSE");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // apply the localized properties shared by all controls
        private static void ApplyControlResources(Control control, ResourceManager resources, string name)
        {
            // Each value is looked up under the key "<name>.<Property>". If a value-type entry is
            // missing, its cast throws.
            control.AccessibleDescription = resources.GetString(name + ".AccessibleDescription");
            control.AccessibleName        = resources.GetString(name + ".AccessibleName");
            control.Anchor                = (AnchorStyles)resources.GetObject(name + ".Anchor");
            control.Dock                  = (DockStyle)resources.GetObject(name + ".Dock");
            control.Enabled               = (bool)resources.GetObject(name + ".Enabled");
            control.Font                  = (Font)resources.GetObject(name + ".Font");
            control.ImeMode               = (ImeMode)resources.GetObject(name + ".ImeMode");
            control.Location              = (Point)resources.GetObject(name + ".Location");
            control.Name                  = name;
            control.RightToLeft           = (RightToLeft)resources.GetObject(name + ".RightToLeft");
            control.Size                  = (Size)resources.GetObject(name + ".Size");
            control.TabIndex              = (int)resources.GetObject(name + ".TabIndex");
            control.Visible               = (bool)resources.GetObject(name + ".Visible");
        }

        // apply the localized properties of a label
        private static void ApplyLabelResources(Label label, ResourceManager resources, string name)
        {
            label.AutoSize   = (bool)resources.GetObject(name + ".AutoSize");
            label.Image      = (Image)resources.GetObject(name + ".Image");
            label.ImageAlign = (ContentAlignment)resources.GetObject(name + ".ImageAlign");
            label.ImageIndex = (int)resources.GetObject(name + ".ImageIndex");
            label.TextAlign  = (ContentAlignment)resources.GetObject(name + ".TextAlign");
            // Label-specific properties are applied first and Text last, after the shared ones.
            ApplyControlResources(label, resources, name);
            label.Text       = resources.GetString(name + ".Text");
        }

        // apply the localized properties of a button
        private static void ApplyButtonResources(Button button, ResourceManager resources, string name)
        {
            button.BackgroundImage = (Image)resources.GetObject(name + ".BackgroundImage");
            button.FlatStyle       = (FlatStyle)resources.GetObject(name + ".FlatStyle");
            button.Image           = (Image)resources.GetObject(name + ".Image");
            button.ImageAlign      = (ContentAlignment)resources.GetObject(name + ".ImageAlign");
            button.ImageIndex      = (int)resources.GetObject(name + ".ImageIndex");
            button.TextAlign       = (ContentAlignment)resources.GetObject(name + ".TextAlign");
            // Button-specific properties are applied first and Text last, after the shared ones.
            ApplyControlResources(button, resources, name);
            button.Text            = resources.GetString(name + ".Text");
        }

        // apply the localized properties of an up-down control
        private static void ApplyUpDownResources(NumericUpDown upDown, ResourceManager resources, string name)
        {
            // The range is fixed to the 16-bit signed limits, whatever the resources say. The two
            // ValueChanged handlers later narrow it.
            upDown.Maximum            = 32767;
            upDown.Minimum            = -32768;
            upDown.TextAlign          = (HorizontalAlignment)resources.GetObject(name + ".TextAlign");
            upDown.ThousandsSeparator = (bool)resources.GetObject(name + ".ThousandsSeparator");
            upDown.UpDownAlign        = (LeftRightAlignment)resources.GetObject(name + ".UpDownAlign");
            ApplyControlResources(upDown, resources, name);
        }

        /// <summary>
        /// udEnd.Value is set to 1 before its ValueChanged handler is attached, so that assignment
        /// does not change udStart's limits.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(Array));
            tbArray     = new TextBox();
            lbArrayName = new Label();
            btCancel    = new Button();
            btOK        = new Button();
            cbDataType  = new ComboBox();
            lbDataType  = new Label();
            udStart     = new NumericUpDown();
            lbStart     = new Label();
            lbEnd       = new Label();
            udEnd       = new NumericUpDown();
            ((ISupportInitialize)udStart).BeginInit();
            ((ISupportInitialize)udEnd).BeginInit();
            SuspendLayout();

            // tbArray
            tbArray.AutoSize        = (bool)resources.GetObject("tbArray.AutoSize");
            tbArray.BackgroundImage = (Image)resources.GetObject("tbArray.BackgroundImage");
            tbArray.MaxLength       = (int)resources.GetObject("tbArray.MaxLength");
            tbArray.Multiline       = (bool)resources.GetObject("tbArray.Multiline");
            tbArray.PasswordChar    = (char)resources.GetObject("tbArray.PasswordChar");
            tbArray.ScrollBars      = (ScrollBars)resources.GetObject("tbArray.ScrollBars");
            tbArray.TextAlign       = (HorizontalAlignment)resources.GetObject("tbArray.TextAlign");
            tbArray.WordWrap        = (bool)resources.GetObject("tbArray.WordWrap");
            ApplyControlResources(tbArray, resources, "tbArray");
            tbArray.Text            = resources.GetString("tbArray.Text");
            tbArray.KeyPress       += new KeyPressEventHandler(tbArray_KeyPress);

            // lbArrayName
            ApplyLabelResources(lbArrayName, resources, "lbArrayName");

            // btCancel
            btCancel.DialogResult = DialogResult.Cancel;
            ApplyButtonResources(btCancel, resources, "btCancel");

            // btOK
            ApplyButtonResources(btOK, resources, "btOK");
            btOK.Click += new EventHandler(btOK_Click);

            // cbDataType
            cbDataType.BackgroundImage  = (Image)resources.GetObject("cbDataType.BackgroundImage");
            cbDataType.DropDownStyle    = ComboBoxStyle.DropDownList;
            cbDataType.IntegralHeight   = (bool)resources.GetObject("cbDataType.IntegralHeight");
            cbDataType.ItemHeight       = (int)resources.GetObject("cbDataType.ItemHeight");
            cbDataType.MaxDropDownItems = (int)resources.GetObject("cbDataType.MaxDropDownItems");
            cbDataType.MaxLength        = (int)resources.GetObject("cbDataType.MaxLength");
            ApplyControlResources(cbDataType, resources, "cbDataType");
            cbDataType.Text             = resources.GetString("cbDataType.Text");

            // lbDataType
            ApplyLabelResources(lbDataType, resources, "lbDataType");

            // udStart
            ApplyUpDownResources(udStart, resources, "udStart");
            udStart.ValueChanged += new EventHandler(udStart_ValueChanged);

            // lbStart
            ApplyLabelResources(lbStart, resources, "lbStart");

            // lbEnd
            ApplyLabelResources(lbEnd, resources, "lbEnd");

            // udEnd
            ApplyUpDownResources(udEnd, resources, "udEnd");
            udEnd.Value = 1;
            udEnd.ValueChanged += new EventHandler(udEnd_ValueChanged);

            // form
            AcceptButton          = btOK;
            AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            AccessibleName        = resources.GetString("$this.AccessibleName");
            AutoScaleBaseSize     = (Size)resources.GetObject("$this.AutoScaleBaseSize");
            AutoScroll            = (bool)resources.GetObject("$this.AutoScroll");
            AutoScrollMargin      = (Size)resources.GetObject("$this.AutoScrollMargin");
            AutoScrollMinSize     = (Size)resources.GetObject("$this.AutoScrollMinSize");
            BackgroundImage       = (Image)resources.GetObject("$this.BackgroundImage");
            CancelButton          = btCancel;
            ClientSize            = (Size)resources.GetObject("$this.ClientSize");
            Controls.Add(lbEnd);
            Controls.Add(udEnd);
            Controls.Add(lbStart);
            Controls.Add(udStart);
            Controls.Add(cbDataType);
            Controls.Add(lbDataType);
            Controls.Add(btCancel);
            Controls.Add(btOK);
            Controls.Add(tbArray);
            Controls.Add(lbArrayName);
            Enabled               = (bool)resources.GetObject("$this.Enabled");
            Font                  = (Font)resources.GetObject("$this.Font");
            FormBorderStyle       = FormBorderStyle.FixedSingle;
            Icon                  = (Icon)resources.GetObject("$this.Icon");
            ImeMode               = (ImeMode)resources.GetObject("$this.ImeMode");
            Location              = (Point)resources.GetObject("$this.Location");
            MaximumSize           = (Size)resources.GetObject("$this.MaximumSize");
            MinimumSize           = (Size)resources.GetObject("$this.MinimumSize");
            Name                  = "Array";
            RightToLeft           = (RightToLeft)resources.GetObject("$this.RightToLeft");
            ShowInTaskbar         = false;
            SizeGripStyle         = SizeGripStyle.Hide;
            StartPosition         = (FormStartPosition)resources.GetObject("$this.StartPosition");
            Text                  = resources.GetString("$this.Text");
            ControlBox            = false;
            Load                 += new EventHandler(Array_Load);

            ((ISupportInitialize)udStart).EndInit();
            ((ISupportInitialize)udEnd).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Fills the combo box and shows either a blank new type or the type at m_DataTypeIndex,
        /// then applies both dependent-limit handlers so each control's range matches the other's
        /// value.
        /// </summary>
        private void Array_Load(object sender, EventArgs e)
        {
            int     nIndex;

            // disable controls when no edit is allowed
            if (!m_bEnableEdit)
            {
                cbDataType.Enabled = false;
                udStart.Enabled = false;
                udEnd.Enabled = false;
            }

            // fill the combo box with the available data type names
            cbDataType.Items.Clear();
            // Only the first m_DataTypeCount entries are listed.
            for (nIndex = 0; nIndex < m_VARFile.m_DataTypeCount; nIndex++)
            {
                cbDataType.Items.Add(m_VARFile.m_stDataTypeList[nIndex].m_strName);
            }

            // display the data type
            if (m_DataTypeIndex == -1)
            {
                // new type
                tbArray.Text        = "";
                // The combo box is a DropDownList, so this text shows only if an item named "INT"
                // exists.
                cbDataType.Text     = "INT";
                udStart.Value       = 0;
                udEnd.Value         = 1;
            }
            else
            {
                // display the current type
                tbArray.Text    = m_VARFile.m_stDataTypeList[m_DataTypeIndex].m_strName;
                // m_usArrayType is itself an index into the same list, and it names the element
                // type.
                cbDataType.Text = m_VARFile.m_stDataTypeList[m_VARFile.m_stDataTypeList[m_DataTypeIndex].m_usArrayType].m_strName;
                // set the array´s start index
                decimal dIndex = m_VARFile.m_stDataTypeList[m_DataTypeIndex].m_sSubItemsInfo;
                // adjust it into the limits
                if (dIndex > 32767)
                    dIndex = 32767;
                else if (dIndex < -32768)
                    dIndex = -32768;
                // array´s end index
                decimal dSize = m_VARFile.m_stDataTypeList[m_DataTypeIndex].m_usArraySize;
                // The size is capped at 32768, the number of values the index range can hold.
                if (dSize > 32768)
                    dSize = 32768;
                // For example, a start of -5 and a size of 10 give an end of -5 + 10 - 1 = 4. A
                // start of 0 with a size of 40000 is capped to 0 + 32768 - 1 = 32767.
                decimal dEndIndex = dIndex + dSize - 1;
                // adjust it into the limits
                if (dEndIndex > 32767)
                    dEndIndex = 32767;
                else if (dIndex < -32768)
                    dEndIndex = -32768;
                // set the end control
                udStart.Value = dIndex;
                // Assigning udStart.Value first fires its handler, which moves udEnd's limits to
                // the new start and to the start plus 32767, capped at 32767, before the end is
                // assigned.
                udEnd.Value = dEndIndex;
            }
            // set the dependent end value
            udStart_ValueChanged();
            // set the dependent start value
            udEnd_ValueChanged();
}

        /// <summary>
        /// Names that map to one of the standard data types are refused. The dialog stays open with
        /// the name selected so the user can retype it.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            // check whether the name is a predefined data type name
            if (m_VARFile.m_TblDataTypes.ContainsKey(tbArray.Text) &&
                ((int)m_VARFile.m_TblDataTypes[tbArray.Text] < m_VARFile.m_StandardDataTypesCount))
            {
                // data type name is invalid -> select all text
                tbArray.SelectAll();
                tbArray.Focus();
                return;
            }

            // The order is fixed: name, start text, end text, element type name.
            string[]    strDataType = new string[4];
            bool        bResult;

            strDataType[0] = tbArray.Text;
            // The displayed text of each up-down control is passed, not its decimal Value.
            strDataType[1] = udStart.Text;
            strDataType[2] = udEnd.Text;
            strDataType[3] = cbDataType.Text;

            // create or modify array item
            bResult = false;
            if (editorMode == VARFile.DATA_TYPE_EDITOR_MODE.ADD)
            {
              // In ADD mode the new type's index comes back through m_DataTypeIndex.
              bResult = m_VARFile.AddDataType(true, strDataType, out m_DataTypeModified, out m_DataTypeIndex);
            }
            else
            {
              // In edit mode the type at the current m_DataTypeIndex is changed.
              bResult = m_VARFile.EditDataType(true, strDataType, m_DataTypeIndex, out m_DataTypeModified);
            }

            // On failure the dialog simply stays open; nothing is reported here.
            if( bResult)
            {
                // close the dialog with success
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Rejects any character up to code 255 that is not a control key, a letter, a digit or
        /// '_'. For example, '-' (45) is blocked, 'é' (233) passes as a letter, and every character
        /// above 255 passes.
        /// </summary>
        private void tbArray_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow only control characters, letters/digits and underscore
            if (!char.IsControl(e.KeyChar) && !char.IsLetterOrDigit(e.KeyChar)
              && (e.KeyChar != '_') && (e.KeyChar <= 255))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// This wrapper lets Array_Load apply the same logic directly, without event arguments.
        /// </summary>
        private void udStart_ValueChanged(object sender, EventArgs e)
        {
            udStart_ValueChanged();
        }

        /// <summary>
        /// Keeps end at or after start, and the span within 32768 values.
        /// </summary>
        private void udStart_ValueChanged()
        {
            // my min value is the new max value in end
            udEnd.Minimum = udStart.Value;

            // my max value is the smaller one of the new max value in end and min + size - 1
            decimal dSize = udStart.Value + 32767;
            // For example, a start of -10 gives an end range of -10 to 32757. A start of 100 gives
            // 32867, which is capped to 32767.
            if (dSize > 32767)
                dSize = 32767;
            udEnd.Maximum = dSize;
        }

        private void udEnd_ValueChanged(object sender, EventArgs e)
        {
            udEnd_ValueChanged();
        }

        /// <summary>
        /// Mirrors udStart_ValueChanged: start stays at or before end, and the span stays within
        /// 32768 values.
        /// </summary>
        private void udEnd_ValueChanged()
        {
            // my max value is the new max value in start
            udStart.Maximum = udEnd.Value;

            // my min value is the bigger one of the new min value in start and max - 32767
            decimal dSize = udEnd.Value - 32767;
            // For example, an end of 100 gives a start range of -32667 to 100. An end of -10 gives
            // -32777, which is capped to -32768.
            if (dSize < -32768)
                dSize = -32768;
            udStart.Minimum = dSize;
        }
    }
}
