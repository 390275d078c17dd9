/*
 * Builds and keeps up the two-mode entry list of the IOIEntryList form, which shows either tags
 * grouped under scope headers or data types, and imports tags into m_DriverStorage. In tag mode
 * UpdateList clears and refills lbEntryList together with m_ListTag, a parallel list of keys where
 * row i of the list box has key i. Scope headers carry "<scope>!!!" keys and tags carry "<scope
 * hex>!<NAME>" keys; counting, drawing, tooltips and double-click all read this list by row index.
 * Filter, scope, mode and version changes rebuild the list and then call AdjustAfterSelection,
 * which sets the buttons and the enable check box and refreshes the status labels. m_bDataTypeMode
 * and m_bCustomFilter are shared flags that steer these paths.
 */
namespace BradeVel.Drivers.ROC_ETIP 
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using BradeVel.BaseClasses.EditDriver.Interface;

    public partial class IOIEntryList : System.Windows.Forms.Form
    {
        #region Private Methods
        /// <summary>
        /// Adds or replaces one tag in m_DriverStorage. It returns false when the import range
        /// skips the tag or a check rejects it, and true when the tag is stored or an existing
        /// in-use tag is kept. Each rejection appends three entries to tagFailedList: the name, the
        /// message or type text, and the scope number in decimal. A changed replacement appends two
        /// entries to tagReplacedList: the name and the scope number.
        /// </summary>
        private bool ImportTag(string strTagName, string strDataType,
            ushort scopeIndex,
            ArrayList tagFailedList,
            ArrayList tagReplacedList,
            Hashtable renamedDTList,
            IMPORT_DATA_RANGE range,
            bool bFromRSLogix, bool bForceUpdate, bool bIsAlias)
        {
            TagEntry tag = new TagEntry();
            tag.Name = strTagName;
            tag.ScopeIndex = scopeIndex;
            if (bIsAlias)
            {
                tag.IsAlias = true;
            }
            // Lookup key is the scope as four uppercase hex digits, '!', then the name in upper
            // case. Scope 10 and "Motor" give "000A!MOTOR", so names match regardless of case
            // within a scope.
            string strFullTagName = scopeIndex.ToString("X4") + "!"
                + tag.Name.ToUpper();
            int tagIndex = m_DriverStorage.GetTagIndex(strFullTagName);
            // NEW imports only tags not yet stored and EXISTING imports only tags already stored;
            // any other range value imports both.
            if (tagIndex != -1)
            {
                if (range == IMPORT_DATA_RANGE.NEW)
                {
                    return false;
                }
            }
            else
            {
                if (range == IMPORT_DATA_RANGE.EXISTING)
                {
                    return false;
                }
            }

            string errMsg;
            // When parsing succeeds, the out value is used from here on as the data type name: it
            // is checked, looked up and compared with the existing tag's type below.
            if (!tag.ParseDataTypeArray(strDataType, out errMsg))
            {
                tagFailedList.Add(tag.Name);
                tagFailedList.Add(errMsg);
                tagFailedList.Add(scopeIndex.ToString());
                return false;
            }
            // When bFromRSLogix is set, non-alias tags may not use the internal type names tested
            // by CheckInternalDTName.
            if (bFromRSLogix && !bIsAlias && this.CheckInternalDTName(errMsg))
            {
                tagFailedList.Add(tag.Name);
                tagFailedList.Add(errMsg);
                tagFailedList.Add(scopeIndex.ToString());
                return false;
            }
            // The raw imported name is validated here, after the type checks, and it fails with
            // the same three-entry record.
            if (!DriverStorage.IsValidName(strTagName, true))
            {
                tagFailedList.Add(tag.Name);
                tagFailedList.Add(errMsg);
                tagFailedList.Add(scopeIndex.ToString());
                return false;
            }
            // renamedDTList maps an imported type name to the name it now has in storage, so the
            // lookup uses the renamed type. A null table means there are no renames.
            if (renamedDTList != null && renamedDTList.ContainsKey(errMsg))
            {
                errMsg = (string)renamedDTList[errMsg];
            }
            uint index;
            // ConfirmDataType yields the storage index of the type, and that index becomes
            // tag.DataType. A failure rejects the tag with the type name as its message.
            if (!m_DriverStorage.ConfirmDataType(errMsg, out index))
            {
                tagFailedList.Add(strTagName);
                tagFailedList.Add(errMsg);
                tagFailedList.Add(scopeIndex.ToString());
                return false;
            }
            // This rewrite happens after the index has been resolved, so it only affects the
            // comparison with the existing tag's type name further down.
            if (bFromRSLogix && errMsg == "LINT")
            {
                errMsg = "LINT_TC";
            }
            tag.DataType = (ushort)index;

            if (tagIndex != -1) // found duplicated tag
            {
                TagEntry existTag = m_DriverStorage.GetTag(tagIndex);
                // Without bForceUpdate, an existing tag that is in use is left unchanged, and the
                // call still reports success.
                if (!bForceUpdate && existTag.IsInUse)
                {
                    return true;
                }
                DataTypeEntry existDT = m_DriverStorage.GetDataType(
                    (int)existTag.DataType);
                // A replacement is recorded only when the array-qualified name or the type name
                // differs; an identical reimport replaces the tag without a record.
                if (tag.NameWithArray != existTag.NameWithArray ||
                    errMsg != existDT.Name)
                {
                    // The membership check keeps repeated imports of one name from adding it
                    // twice.
                    if (!tagReplacedList.Contains(existTag.Name))
                    {
                        tagReplacedList.Add(existTag.Name);
                        tagReplacedList.Add(scopeIndex.ToString());
                    }
                }
                string strExistTagName = existTag.Name;
                // should not track this case
                if (!m_bStopTrackInUseTag)
                {
                    // Only a name that differs from the stored one by case alone is carried into
                    // m_UsedTagList. Entries there are the bare name for scope 0 and the prefixed
                    // scope name, '.', name for other scopes. m_bInUseTagChanged records that the
                    // list was edited.
                    if (existTag.IsInUse && strTagName != strExistTagName &&
                        strTagName.ToUpper() == strExistTagName.ToUpper())
                    {
                        string tmpStr = scopeIndex == 0 ? strExistTagName :
                            m_DriverStorage.GetScopeNameWithPrefix(scopeIndex) +
                            '.' + strExistTagName;
                        int nameIndex = m_UsedTagList.IndexOf(tmpStr);
                        if (nameIndex != -1)
                        {
                            m_bInUseTagChanged = true;
                            string strReplacer = scopeIndex == 0 ? strTagName :
                                m_DriverStorage.GetScopeNameWithPrefix(scopeIndex) +
                                '.' + strTagName;
                            m_UsedTagList[nameIndex] = strReplacer;
                        }
                    }
                }
                // The new entry inherits the disabled and in-use flags, so reimporting does not
                // reset them.
                tag.IsDisabled = existTag.IsDisabled;

                tag.IsInUse = existTag.IsInUse;
                // The old entry is deleted before the new one is added, so only one tag holds the
                // key.
                m_DriverStorage.DeleteTag((ushort)tagIndex);
            }
            m_DriverStorage.AddTag(tag);
            return true;
        }

        /// <summary>
        /// Selects the first combo row whose ListBoxItem.Index equals dataTypeIndex; if no row
        /// matches, the selection is left unchanged. Every item must be a ListBoxItem, or the cast
        /// throws.
        /// </summary>
        public static void SelectDataTypeInCombo(int dataTypeIndex, ComboBox combo)
        {
            ListBoxItem item = null;
            for (int i = 0; i < combo.Items.Count; i++)
            {
                item = (ListBoxItem)combo.Items[i];
                if (dataTypeIndex == item.Index)
                {
                    combo.SelectedIndex = i;
                    return;
                }
            }
        }

        // create associated tag node in visible tag control
        private ArrayList CreateTagNode(ushort scopeIndex, string strFilter)
        {
            // Returns display lines for the tags of one scope, each indented by four spaces, and
            // appends the matching keys to m_ListTag in the same order. The caller must add these
            // lines right after the scope header so that rows and keys stay aligned.
            ArrayList tagList = new ArrayList();
            // -1 means no filter. The special values -2 (not in use), -3 (in use), -4 (disabled)
            // and -5 (enabled) list the scope's tags whether or not the scope is expanded.
            int nFilter = -1;
            if (!m_bCustomFilter)
            {
                ListBoxItem item = (ListBoxItem)cboFilter.SelectedItem;
                if (item != null)
                {
                    nFilter = item.Index;
                    if (nFilter == -2)      // not in use tags
                    {
                        for (int j = 0; j < m_DriverStorage.TagCount; j++)
                        {
                            TagEntry tag = m_DriverStorage.GetTag(j);
                            if (tag.ScopeIndex == scopeIndex)
                            {
                                if (!tag.IsInUse)
                                {
                                    tagList.Add("    " + tag.NameWithArray);
                                    m_ListTag.Add(tag.ScopeIndex.ToString("X4")
                                        + "!" + tag.Name.ToUpper());
                                }
                            }
                        }
                        return tagList;
                    }
                    else if (nFilter == -3)
                    {
                        for (int j = 0; j < m_DriverStorage.TagCount; j++)
                        {
                            TagEntry tag = m_DriverStorage.GetTag(j);
                            if (tag.ScopeIndex == scopeIndex)
                            {
                                if (tag.IsInUse)
                                {
                                    tagList.Add("    " + tag.NameWithArray);
                                    m_ListTag.Add(tag.ScopeIndex.ToString("X4")
                                        + "!" + tag.Name.ToUpper());
                                }
                            }
                        }
                        return tagList;
                    }
                    else if (nFilter == -4) // disable tag
                    {
                        for (int j = 0; j < m_DriverStorage.TagCount; j++)
                        {
                            TagEntry tag = m_DriverStorage.GetTag(j);
                            if (tag.ScopeIndex == scopeIndex && tag.IsDisabled)
                            {
                                tagList.Add("    " + tag.NameWithArray);
                                m_ListTag.Add(tag.ScopeIndex.ToString("X4")
                                    + "!" + tag.Name.ToUpper());
                            }
                        }
                        return tagList;
                    }
                    else if (nFilter == -5) // enable tag
                    {
                        for (int j = 0; j < m_DriverStorage.TagCount; j++)
                        {
                            TagEntry tag = m_DriverStorage.GetTag(j);
                            if (tag.ScopeIndex == scopeIndex && !tag.IsDisabled)
                            {
                                tagList.Add("    " + tag.NameWithArray);
                                m_ListTag.Add(tag.ScopeIndex.ToString("X4")
                                    + "!" + tag.Name.ToUpper());
                            }
                        }
                        return tagList;
                    }
                }
            }
            // All other filters list tags only when the scope is marked expanded in
            // m_ScopeExpandList; double-clicking a header toggles that mark.
            if ((bool)m_ScopeExpandList[scopeIndex])
            {
                for (int j = 0; j < m_DriverStorage.TagCount; j++)
                {
                    TagEntry tag = m_DriverStorage.GetTag(j);
                    if (tag.ScopeIndex == scopeIndex)
                    {
                        if (m_bCustomFilter)
                        {
                            // UpdateList has already uppercased strFilter, so this is a
                            // case-insensitive prefix match: "MO" matches "Motor" but not
                            // "AMotor". A null or empty filter lets every tag through.
                            if (strFilter == null || strFilter == "" ||
                                tag.Name.ToUpper().IndexOf(strFilter) == 0)
                            {
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (nFilter != -1 && tag.DataType != nFilter)
                        {
                            // A non-negative filter value is a data type index and is compared
                            // with the tag's DataType.
                            continue;
                        }
                        m_DriverStorage.GetTagLeafCount(tag);
                        {
                            tagList.Add("    " + tag.NameWithArray);
                            m_ListTag.Add(tag.ScopeIndex.ToString("X4")
                                + "!" + tag.Name.ToUpper());
                        }
                    }
                }
            }
            return tagList;
        }

        /// <summary>
        /// Rebuilds lbEntryList for the current mode and filters, then widens the horizontal scroll
        /// range to fit the longest row and refreshes the status labels.
        /// </summary>
        private void UpdateList()
        {
            string strFilter = null;
            if (m_bCustomFilter)
            {
                // A typed filter is uppercased once here, both for the prefix test in
                // CreateTagNode and for the data type population.
                strFilter = cboFilter.Text.ToUpper();
            }
            // populate selected info
            if (m_bDataTypeMode)
            {
                lbEntryList.DataSource = null;
                ArrayList tagList = new ArrayList();
                lbEntryList.Items.Clear();
                ListBoxItem item = (ListBoxItem)cboFilter.SelectedItem;
                int filterIndex = -1;
                if (item != null)
                {
                    filterIndex = item.Index;
                }
                // Storage fills the list with data types, using the typed text and the chosen
                // filter index, which is -1 when nothing is selected.
                m_DriverStorage.PopulateControlWithDataTypes(lbEntryList.Items,
                    strFilter, filterIndex);
                lbEntryList.SelectedIndex = -1;
            }
            else
            {
                // m_ListTag and the list box are cleared together, and every row added below gets
                // its key in the same order.
                m_ListTag.Clear();
                lbEntryList.Items.Clear();
                ArrayList tagList;
                // cmbScope index 0 or 1 shows the controller scope. The last index lists programs
                // like index 0 but shows the controller only if that index is 1 or less.
                if (this.cmbScope.SelectedIndex <= 1)
                {
                    // Scope headers use the key "<scope>!!!", with the scope number in decimal, so
                    // int.Parse can read it back on double-click. Tag keys never contain "!!!".
                    // The key goes in before its line: the list may draw the line at once.
                    this.m_ListTag.Add("0!!!");
                    this.lbEntryList.Items.Add("Controller");
                    tagList = CreateTagNode(0, strFilter);
                    if (tagList.Count > 0)
                    {
                        lbEntryList.Items.AddRange(tagList.ToArray());
                    }
                }
                if (m_DriverStorage.ScopeCount > 0)
                {
                    // Program scopes are numbered from 1 in the order of scope.Names. For example,
                    // cmbScope index 3 lists only the second program (ePrg 2), unless 3 is the
                    // last index.
                    ushort ePrg = 1;
                    Scope scope = m_DriverStorage.ScopeList[0] as Scope;
                    bool bAllFilter = (this.cmbScope.SelectedIndex == 0 
                        || this.cmbScope.SelectedIndex == this.cmbScope.Items.Count - 1);
                    foreach (string prgName in scope.Names)
                    {
                        if (bAllFilter || cmbScope.SelectedIndex - 1 == ePrg)
                        {
                            this.m_ListTag.Add(String.Format("{0}!!!", ePrg));
                            this.lbEntryList.Items.Add("PRG:" + prgName);
                            tagList = CreateTagNode(ePrg, strFilter);
                            if (tagList.Count > 0)
                            {
                                lbEntryList.Items.AddRange(tagList.ToArray());
                            }
                        }
                        ePrg++;
                    }
                }
            }

            // resize horizontal scrollbar
            int itemWidth = this.lbEntryList.Width;
            // Every row is measured in the list font, and 10 pixels are added as margin.
            // HorizontalExtent is set only when the widest row is wider than the list.
            int maxWidth = 0;
            Graphics graphics = this.lbEntryList.CreateGraphics();
            int stringWidth;
            for (int i = 0; i < this.lbEntryList.Items.Count; i++)
            {
                stringWidth = (int)graphics.MeasureString(
                    this.lbEntryList.Items[i].ToString(),
                    this.lbEntryList.Font).Width;
                if (maxWidth < stringWidth)
                {
                    maxWidth = stringWidth;
                }
            }
            maxWidth += 10;
            if (maxWidth > itemWidth)
            {
                this.lbEntryList.HorizontalExtent = maxWidth;
            }
            this.UpdateStatus();
        }

        /// <summary>
        /// Data type mode shows row and selection counts. Tag mode with the All filter or a typed
        /// filter shows the stored tag total; with another filter it shows the number of tag rows
        /// on display and the filter text. Header rows never count as selected.
        /// </summary>
        private void UpdateStatus()
        {
            if (m_bDataTypeMode)
            {
                this.lblStatus.Text = String.Format(m_RM.GetString("DATA_TYPES_STATUS"),
                    this.lbEntryList.Items.Count.ToString(), this.lbEntryList.SelectedItems.Count);
            }
            else
            {
                ListBoxItem item = (ListBoxItem)this.cboFilter.SelectedItem;
                if ((item != null && item.Index == -1) || this.m_bCustomFilter)
                {
                    this.lblStatus.Text = String.Format(m_RM.GetString("ALL_TAGS_STATUS"),
                        this.m_DriverStorage.TagCount,
                        this.GetNonRootSelectedItemCount());
                }
                else
                {
                    this.lblStatus.Text = String.Format(m_RM.GetString("FILTER_STATUS"),
                        this.GetNonRootItemCount(), this.cboFilter.Text,
                        this.GetNonRootSelectedItemCount());
                }
            }
            // The stats line always shows the stored tag count against MaxTagCount.
            this.lblStats.Text = String.Format(m_RM.GetString("TAG_DATA_STATS_MSG"),
                        this.m_DriverStorage.GetTagCount(), this.m_DriverStorage.MaxTagCount);
        }

        /// <summary>
        /// Counts selected rows whose key has no "!!!", which excludes scope headers. This depends
        /// on m_ListTag matching the list rows.
        /// </summary>
        private int GetNonRootSelectedItemCount()
        {
            int iCount = 0;
            foreach (int i in this.lbEntryList.SelectedIndices)
            {
                string strIndex = this.m_ListTag[i] as string;
                if (strIndex.IndexOf("!!!") == -1)
                {
                    iCount++;
                }
            }
            return iCount;
        }

        /// <summary>
        /// Combines the disabled flags of the selected tags: Checked when all are enabled,
        /// Unchecked when all are disabled, and Indeterminate when they are mixed or only headers
        /// are selected. For example, with an enabled tag and then a disabled one selected, the
        /// first sets Checked and the second turns it into Indeterminate.
        /// </summary>
        private CheckState GetSelectedItemEnableState()
        {
            CheckState state = CheckState.Indeterminate;
            // m_bTagDisableStates gets one flag per selected row, false for headers. It is kept
            // only for an Indeterminate result; otherwise it is set back to null at the end.
            this.m_bTagDisableStates = new bool[this.lbEntryList.SelectedIndices.Count];
            bool bSet = false;
            int index = 0;
            string strIndex;
            TagEntry tag;
            foreach (int i in this.lbEntryList.SelectedIndices)
            {
                strIndex = this.m_ListTag[i] as string;
                if (strIndex.IndexOf("!!!") != -1)
                {
                    this.m_bTagDisableStates[index++] = false;
                    continue;
                }
                tag = this.m_DriverStorage.GetTag(strIndex);
                if (tag.IsDisabled)
                {
                    if (!bSet)
                    {
                        state = CheckState.Unchecked;
                        bSet = true;
                    }
                    else if (state == CheckState.Checked)
                    {
                        state = CheckState.Indeterminate;
                    }
                }
                else
                {
                    if (!bSet)
                    {
                        bSet = true;
                        state = CheckState.Checked;
                    }
                    else if (state == CheckState.Unchecked)
                    {
                        state = CheckState.Indeterminate;
                    }
                }
                this.m_bTagDisableStates[index++] = tag.IsDisabled;
            }
            if (state != CheckState.Indeterminate)
            {
                this.m_bTagDisableStates = null;
            }
            return state;
        }

        /// <summary>
        /// Counts the tag rows currently listed, skipping scope headers.
        /// </summary>
        private int GetNonRootItemCount()
        {
            int iCount = 0;
            foreach (string strIndex in this.m_ListTag)
            {
                if (strIndex.IndexOf("!!!") == -1)
                {
                    iCount++;
                }
            }
            return iCount;
        }
        /// <summary>
        /// Refills cboFilter for the current mode and then selects its All entry, whose index is
        /// -1.
        /// </summary>
        private void UpdateFilters()
        {
            this.cboFilter.Items.Clear();
            this.cboFilter.Items.Add(new ListBoxItem(this.m_RM.GetString("IOILIST_CMB_ALL"), -1));
            // Tag mode lists All, Disable (-4) and Enable (-5), sets a separator at index 3 where
            // the data types begin, appends the data types, and sets a second separator at index
            // 9.
            int idx = 3;
            int dt_sep_idx = 9;
            if (!this.m_bDataTypeMode)
            {
                this.cboFilter.DrawMode = DrawMode.OwnerDrawFixed;
                cboFilter.Items.Add(new ListBoxItem(this.m_RM.GetString("IOILIST_CMB_DISABLE"), -4));

                cboFilter.Items.Add(new ListBoxItem(this.m_RM.GetString("IOILIST_CMB_ENABLE"), -5));
                this.cboFilter.SetSeparator(idx);
                this.m_DriverStorage.PopulateControlWithDataTypes(this.cboFilter.Items, null, -1);
                this.cboFilter.SetSeparator(dt_sep_idx);

                // update width
                DriverStorage.AdjustComboBoxWidth(this.cboFilter);
            }
            else
            {
                // Data type mode keeps only the All entry and uses normal drawing.
                this.cboFilter.DrawMode = DrawMode.Normal;
            }
            this.lbEntryList.SelectedIndex = -1;

            IOIEntryList.SelectDataTypeInCombo(-1, this.cboFilter);
        }

        private void lbEntryList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            AdjustAfterSelection();
        }

        /// <summary>
        /// Enables the buttons and the enable check box to match the current selection.
        /// m_bChangeEnable stays true while the check box is set here and is cleared before the
        /// status is refreshed.
        /// </summary>
        private void AdjustAfterSelection()
        {
            SELECTION_MODE modeSelection = SELECTION_MODE.NONE;
            if (this.lbEntryList.SelectedItems.Count == 1) modeSelection = SELECTION_MODE.SINGLE;
            else if (this.lbEntryList.SelectedItems.Count > 1) modeSelection = SELECTION_MODE.MULTI;

            this.m_bChangeEnable = true;
            if (this.lbEntryList.SelectedIndex == -1)
            {
                this.btEdit.Enabled = false;
                this.btDelete.Enabled = false;
                this.btView.Enabled = false;
                this.chkEnable.Enabled = false;
                this.chkEnable.Checked = false;
            }
            else
            {
                if (this.m_bDataTypeMode)
                {
                    // The type index of the first selected row decides edit and delete; indexes
                    // below BaseTypeCount are base types.
                    ushort uiSelected = (ushort)((ListBoxItem)this.lbEntryList.Items[
                        this.lbEntryList.SelectedIndex]).Index;
                    // Edit requires editing to be allowed, a single selection, and a type that is
                    // neither a base type nor predefined (checked below). Delete is blocked only
                    // for a single selected base type.
                    this.btEdit.Enabled = m_bEnableEdit
                       && modeSelection == SELECTION_MODE.SINGLE
                        && !(uiSelected < m_DriverStorage.BaseTypeCount);
                    this.btDelete.Enabled = m_bEnableEdit 
                        && (modeSelection != SELECTION_MODE.NONE);
                    if (!this.m_bEnableEdit
                        || (modeSelection == SELECTION_MODE.SINGLE &&
                        uiSelected < m_DriverStorage.BaseTypeCount))
                    {
                        this.btDelete.Enabled = false;
                    }
                    this.btView.Enabled = (modeSelection == SELECTION_MODE.SINGLE);
                    if (!this.m_bEnableEdit || (modeSelection == SELECTION_MODE.SINGLE &&
                        m_DriverStorage.IsPredefined(this.lbEntryList.SelectedItem.ToString())))
                    {
                        this.btEdit.Enabled = false;
                    }
                    // disable view when no subitem exists
                    ListBoxItem typeItem = (ListBoxItem)this.lbEntryList.SelectedItem;
                    if (typeItem == null)
                    {
                        this.btView.Enabled = false;
                    }
                    else
                    {
                        DataTypeEntry dtEntry = this.m_DriverStorage.GetDataType(typeItem.Index);
                        // View stays enabled only for a type that has a custom string size or
                        // sub-items.
                        if (dtEntry.CustomStringSize == 0 && dtEntry.SubItems.Count == 0)
                        {
                            this.btView.Enabled = false;
                        }
                    }
                    this.chkEnable.Enabled = false;
                    this.chkEnable.Checked = false;
                    if (this.m_bTagDisableStates != null)
                    {
                        this.m_bTagDisableStates = null;
                    }
                }
                else
                {
                    // These counts exclude headers, so selecting only a scope header leaves edit,
                    // delete, view and the check box disabled.
                    int iCount = this.GetNonRootSelectedItemCount();
                    this.btEdit.Enabled = m_bEnableEdit && (iCount == 1);
                    this.btDelete.Enabled = m_bEnableEdit && (iCount != 0);
                    this.btView.Enabled = (iCount == 1);
                    chkEnable.Enabled = m_bEnableEdit && (iCount != 0);
                    if (!this.chkEnable.Enabled)
                    {
                        this.chkEnable.Checked = false;
                        this.m_OrigCheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        // The check box shows the combined state. ThreeState is turned on only for
                        // a mixed selection, and m_OrigCheckState keeps the state shown when the
                        // selection was made.
                        this.chkEnable.CheckState = this.GetSelectedItemEnableState();
                        this.m_OrigCheckState = this.chkEnable.CheckState;
                        if (this.chkEnable.CheckState == CheckState.Indeterminate)
                        {
                            this.chkEnable.ThreeState = true;
                        }
                        else
                        {
                            this.chkEnable.ThreeState = false;
                        }
                    }
                }
                // Without edit rights, the check box stays disabled in either mode.
                if (!m_bEnableEdit)
                {
                    this.chkEnable.Enabled = false;
                }
            }
            this.m_bChangeEnable = false;
            this.UpdateStatus();
        }

        /// <summary>
        /// Stays in data type mode only if it is already there and a filter entry is selected;
        /// every other case switches to tag mode. Picking an entry also ends typed filtering before
        /// the rebuild.
        /// </summary>
        private void cboFilter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListBoxItem item = (ListBoxItem)this.cboFilter.SelectedItem;

            if (item != null && this.m_bDataTypeMode)
            {
                this.m_bDataTypeMode = true;
                this.Text = m_RM.GetString("STRUCTURE_TITLE");
            }
            else
            {
                this.m_bDataTypeMode = false;
                this.Text = m_RM.GetString("TAG_TITLE");
            }

            this.m_bCustomFilter = false;
            this.lblFilter.Text = m_RM.GetString("FILTER_LABEL");
            this.UpdateList();
            this.AdjustAfterSelection();
        }

        private void cboFilter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // A key press marks the following text change as a typed filter.
            this.m_bCustomFilter = true;
        }

        private void cboFilter_TextChanged(object sender, System.EventArgs e)
        {
            // Only text typed after a key press rebuilds the list, and in data type mode the first
            // matching type is then selected. The flag is reset so that only the next change after
            // a key press filters.
            if (this.m_bCustomFilter)
            {
                this.UpdateList();
                if (m_bDataTypeMode && this.lbEntryList.Items.Count > 0)
                {
                    this.lbEntryList.SelectedIndex = 0;
                }
                this.m_bCustomFilter = false;
            }
            this.AdjustAfterSelection();
        }
      
        private void lbEntryList_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // The background and focus rectangle are drawn even for an out-of-range index, such as
            // -1 on an empty list, and nothing else is drawn then.
            e.DrawBackground();
            e.DrawFocusRectangle();
            if (e.Index < 0 || e.Index >= this.lbEntryList.Items.Count)
            {
                return;
            }
            // Selected rows use the highlight text brush unless a rule below overrides it.
            System.Drawing.Brush fontBrush = SystemBrushes.WindowText;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                fontBrush = SystemBrushes.HighlightText;
            }
            Font drawFont = this.lbEntryList.Font;
            if (this.m_bDataTypeMode)
            {
                // Data Type mode
                ushort selectedItem = (ushort)((ListBoxItem)this.lbEntryList.Items[e.Index]).Index;
                if (selectedItem < m_DriverStorage.BaseTypeCount)
                {
                    // Base Type, cannot be deleted, display it in a gray forecolor
                    fontBrush = SystemBrushes.ControlDark;
                }
                else
                {
                    // A selected in-use type is drawn with ControlDark instead of ControlDarkDark.
                    if (m_DriverStorage.IsDataTypeInUse(selectedItem))
                    {
                        // type is referenced by some tags or other dt, 
                        // cannot be deleted
                        fontBrush = SystemBrushes.ControlDarkDark;
                        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                        {
                            fontBrush = SystemBrushes.ControlDark;
                        }
                    }
                }
            }
            else
            {
                // Data Tag mode
                string strIndex = this.m_ListTag[e.Index] as string;
                // Keys come from m_ListTag by row index: scope header rows are drawn bold, and
                // disabled tags are drawn in gray.
                if (strIndex.IndexOf("!!!") != -1)
                {
                    drawFont = new Font(drawFont, FontStyle.Bold);
                }
                else
                {
                    TagEntry tag = this.m_DriverStorage.GetTag(strIndex);
                    if (tag.IsDisabled)
                    {
                        fontBrush = SystemBrushes.ControlDark;
                    }
                }
            }

            e.Graphics.DrawString(this.lbEntryList.Items[e.Index].ToString(),
                drawFont, fontBrush, e.Bounds);
        }

        private void lbEntryList_DoubleClick(object sender, System.EventArgs e)
        {
            // In data type mode, a predefined, base or in-use type opens the view only when it has
            // sub-items and otherwise does nothing. Other types, and a null selection, go on to
            // edit.
            if (this.m_bDataTypeMode)
            {
                ListBoxItem item = (ListBoxItem)this.lbEntryList.SelectedItem;
                {
                    if (item != null)
                    {
                        if (m_DriverStorage.IsPredefined(item.ToString())
                            || item.Index < m_DriverStorage.BaseTypeCount
                            || m_DriverStorage.IsDataTypeInUse((ushort)item.Index))
                        {
                            if (m_DriverStorage.GetDataType(
                                (ushort)item.Index).SubItems.Count > 0)
                            {
                                this.btViewClick(sender, e);
                            }
                            return;
                        }
                    }
                }
            }
            else
            {
                // With no selection, a double-click does nothing.
                if (this.lbEntryList.SelectedIndex == -1)
                {
                    return;
                }
                string strIndex = this.m_ListTag[this.lbEntryList.SelectedIndex] as string;
                int tailIndex = strIndex.IndexOf("!!!");
                if (tailIndex != -1)
                {
                    // Header keys hold the scope number in decimal, so "3!!!" parses to 3. A scope
                    // with a zero count in m_ScopeTagCountList is not toggled.
                    int entryIndex = int.Parse(strIndex.Substring(0, tailIndex));
                    if ((int)this.m_ScopeTagCountList[entryIndex] == 0)
                    {
                        return;
                    }
                    // Toggles expansion, rebuilds the list, and reselects the header by its text.
                    // FindString picks the first row that starts with that text, ignoring case.
                    bool oldValue = (bool)this.m_ScopeExpandList[entryIndex];
                    this.m_ScopeExpandList[entryIndex] = !oldValue;
                    string strSelectedItem = lbEntryList.SelectedItem.ToString();
                    this.UpdateList();
                    this.lbEntryList.SelectedIndex = this.lbEntryList.FindString(strSelectedItem);
                    return;
                }
            }
            // Tag rows and editable data types open the editor.
            this.btEditClick(sender, e);
        }

        /// <summary>
        /// Switches to tag mode and enables the scope controls. UpdateFilters runs before
        /// UpdateList because the list build reads the selected filter. A click while already in
        /// tag mode does nothing.
        /// </summary>
        private void radioTag_Click(object sender, System.EventArgs e)
        {
            if (!this.m_bDataTypeMode)
            {
                return;
            }
            this.m_bDataTypeMode = false;
            this.lblScope.Enabled = true;
            this.cmbScope.Enabled = true;
            Text = m_RM.GetString("TAG_TITLE");
            this.UpdateFilters();
            this.UpdateList();
            this.AdjustAfterSelection();
        }

        /// <summary>
        /// Switches to data type mode and disables the scope controls, since the data type list
        /// does not use cmbScope. A click while already in data type mode does nothing.
        /// </summary>
        private void radioDataType_Click(object sender, System.EventArgs e)
        {
            if (this.m_bDataTypeMode)
            {
                return;
            }
            this.m_bDataTypeMode = true;
            this.lblScope.Enabled = false;
            this.cmbScope.Enabled = false;
            this.Text = m_RM.GetString("STRUCTURE_TITLE");
            this.UpdateFilters();
            this.UpdateList();
            this.AdjustAfterSelection();
        }

        /// <summary>
        /// Maps cmbVer index 0–3 to the version values 13, 15, 16 and 17; any other index yields 0.
        /// </summary>
        private ushort GetVersionValue()
        {
            ushort value = 0;
            switch (this.cmbVer.SelectedIndex)
            {
                case 0: value = 13; break;
                case 1: value = 15; break;
                case 2: value = 16; break;
                case 3: value = 17; break;
            }
            return value;
        }
        /// <summary>
        /// Tests case-insensitively for four reserved type names. ImportTag rejects non-alias tags
        /// that use them when bFromRSLogix is set.
        /// </summary>
        private bool CheckInternalDTName(string strDTName)
        {
            string str = strDTName.ToUpper();
            if (str == "LINT_D" || str == "LINT_TC"
                || str == "STRING_LEGACY" || str == "MESSAGE_LEGACY")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reverses GetVersionValue; a version not in the table selects index 0.
        /// </summary>
        private void SetVersionCombo(ushort usValue)
        {
            int index = 0;
            switch (usValue)
            {
                case 13: index = 0; break;
                case 15: index = 1; break;
                case 16: index = 2; break;
                case 17: index = 3; break;
            }
            this.cmbVer.SelectedIndex = index;
        }
        private void cmbVer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // bInChanging blocks re-entry, because SetVersionCombo below changes cmbVer's
            // selection while this handler runs. Every exit path clears the flag.
            if (bInChanging) return;
            bInChanging = true;

            ushort newVer = GetVersionValue();
            ushort oldVer = 0;
            if (newVer == this.m_DriverStorage.PLCVersion)
            {
                bInChanging = false;
                return;
            }
            // Confirmation is asked only when tags exist or there are more than seven data types.
            // Answering No restores the combo to the stored version.
            if (this.m_DriverStorage.TagCount != 0 || this.m_DriverStorage.DataTypeCount > 7)
            {
                if (((newVer > this.m_DriverStorage.PLCVersion) 
                    && (MessageBox.Show(this.m_RM.GetString("IOI_MSG_SWITCH_TO_HIGH"),
                    this.m_RM.GetString("IOI_TITLE_SWITCH_PLCVERSION"), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information) == DialogResult.No))
                    || ((newVer < this.m_DriverStorage.PLCVersion)
                    && (MessageBox.Show(this.m_RM.GetString("IOI_MSG_SWITCH_TO_LOW"),
                    this.m_RM.GetString("IOI_TITLE_SWITCH_PLCVERSION"), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information) == DialogResult.No)))
                {
                    SetVersionCombo(this.m_DriverStorage.PLCVersion);
                    bInChanging = false;
                    return;
                }
            }

            // When upgrading, the PDS list is taken before and after the predefined types are
            // rebuilt. Each key that appears only afterwards has its data type renamed through
            // GetAlteredDTName, with references updated first by UpdateDataTypeIndex. A downgrade
            // skips this pass.
            Hashtable oldList = new Hashtable();
            Hashtable newList = new Hashtable();
            oldVer = this.m_DriverStorage.PLCVersion;
            if (oldVer < newVer)
            {
                this.m_DriverStorage.GetPDSList(oldList);
            }
            // PLCVersion is set before BuildPredefinedDT and AdjustPreDefines run with the new and
            // old versions.
            this.m_DriverStorage.PLCVersion = newVer;
            DriverStorage.BuildPredefinedDT(newVer);
            this.m_DriverStorage.AdjustPreDefines(oldVer, true);
            if (oldVer < newVer)
            {
                this.m_DriverStorage.GetPDSList(newList);
                if (newList.Count > 0)
                {
                    foreach (DictionaryEntry entry in newList)
                    {
                        if (oldList.ContainsKey(entry.Key.ToString()))
                            continue;
                        DataTypeEntry dtEntry = this.m_DriverStorage.GetDataType(entry.Value.ToString());
                        if (dtEntry != null)
                        {
                            string newName = this.m_DriverStorage.GetAlteredDTName(dtEntry.Name);
                            this.m_DriverStorage.UpdateDataTypeIndex(dtEntry.Name, newName);
                            dtEntry.Name = newName;
                        }
                    }
                }
            }

            // Filters and the list are rebuilt for the new types, and bInChanging is cleared
            // before AdjustAfterSelection.
            this.UpdateFilters();
            this.UpdateList();
            this.btOK.Focus();

            bInChanging = false;
            AdjustAfterSelection();
        }

        private void cmbScope_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A scope change rebuilds the list and then updates the buttons for the cleared
            // selection.
            this.UpdateList();
            this.UpdateStatus();
            this.AdjustAfterSelection();
        }

        private void lbEntryList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Shows a tooltip for the row under the pointer only while a filter entry is selected
            // and the list has rows; otherwise the tip is cleared.
            string strToolTip = "";
            ListBoxItem item = (ListBoxItem)this.cboFilter.SelectedItem;
            if (item != null && this.lbEntryList.Items.Count > 0)
            {
                int iSelectedIndex = this.lbEntryList.IndexFromPoint(e.X, e.Y);
                if (iSelectedIndex != -1)
                {
                    // Points below the last row are ignored by comparing them with that row's
                    // bottom edge, so the empty area under the rows gives an empty tip.
                    Rectangle itemRect = this.lbEntryList.GetItemRectangle(
                        this.lbEntryList.Items.Count - 1);
                    if (e.Y < itemRect.Bottom)
                    {
                        if (this.m_bDataTypeMode)
                        {
                            // Base types get a fixed tip, custom string types show their size, and
                            // other types show their sub-item count.
                            ushort uiSelected = (ushort)((ListBoxItem)
                                this.lbEntryList.Items[iSelectedIndex]).Index;
                            if (uiSelected < m_DriverStorage.BaseTypeCount)
                            {
                                strToolTip = m_RM.GetString("TIP_BASICTYPE");
                            }
                            else
                            {
                                DataTypeEntry dtEntry = m_DriverStorage.GetDataType((int)uiSelected);
                                if (dtEntry.CustomStringSize > 0)
                                {
                                    strToolTip = String.Format(m_RM.GetString("TIP_CSTYPE"),
                                        dtEntry.CustomStringSize);
                                }
                                else
                                {
                                    strToolTip = String.Format(m_RM.GetString("TIP_DTTYPE"),
                                        dtEntry.SubItems.Count);
                                }
                            }
                        }
                        else
                        {
                            // A tag row shows its data type name only under the All filter, and
                            // its leaf count is added only when it is above 1. Header rows get no
                            // tip.
                            string strIndex = this.m_ListTag[iSelectedIndex] as string;
                            if (strIndex.IndexOf("!!!") == -1)
                            {
                                TagEntry tag = this.m_DriverStorage.GetTag(strIndex);
                                uint uiCount = this.m_DriverStorage.GetTagLeafCount(tag);
                                if (item.Index == -1)
                                {
                                    strToolTip = m_RM.GetString("TIP_DATATYPE") +
                                        this.m_DriverStorage.DataTypeName(tag.DataType);
                                    if (uiCount > 1)
                                    {
                                        strToolTip = strToolTip + "; " +
                                            m_RM.GetString("TIP_TAGSIZE") + uiCount.ToString();
                                    }
                                }
                                else
                                {
                                    if (uiCount > 1)
                                        strToolTip = m_RM.GetString("TIP_TAGSIZE")
                                        + uiCount.ToString();
                                }
                            }
                        }
                    }
                }
                // The tooltip is not set again while the pointer stays on the same row with the
                // same non-empty tip.
                if (strToolTip != "" && strToolTip == this.m_StrToolTip &&
                    iSelectedIndex == this.m_ToolTipIndex)
                {
                    return;
                }
                this.m_StrToolTip = strToolTip;
                this.m_ToolTipIndex = iSelectedIndex;
                ttTagInformation.SetToolTip(lbEntryList, strToolTip);
            }
            else
            {
                ttTagInformation.SetToolTip(lbEntryList, "");
            }
        }

        /// <summary>
        /// Imports tags from a file. The tag capacity check runs first, then a file dialog whose
        /// panel supplies the range, controller-only, string-structure and force-update options.
        /// </summary>
        private void btImport_Click(object sender, System.EventArgs e)
        {
            if (!this.m_DriverStorage.CheckTagCount())
            {
                return;
            }
            
            OFDPanelEx panel = new OFDPanelEx(true);
            OpenFileDialog dlg = new OpenFileDialog(this, "", "",
                m_RM.GetString("ImportFileDialog.Filter"),
                m_RM.GetString("ImportFileDialog.Title"), panel);
            if (!dlg.Show())
            {
                return;
            }

            if (ImportFile(dlg.SelectedPath, panel.Range, panel.ImportControllerOnly,
                panel.CreateStringStruct, panel.ForceUpdate))
            {
                // Only a successful import checks the EXT file size against the model and the new
                // byte length and marks the form as changed.
                this.m_EXTFile.CheckEXTFileSize(this.m_DriverStorage.Model,
                    this.m_DriverStorage.CalculateByteLength());
                m_Changed = IOI_CHANGED_VALUE.CHANGED;
            }
        }
        #endregion
    }
}
