/*
 * Backs a Windows Forms dialog that lists a driver's tags or structured data types and lets the
 * user add, edit, view, delete and import them. m_DriverStorage holds the data. m_ListTag holds
 * one key per list row ("ScopeIndex!NAME", or a decorator containing "!!!"). The scope lists hold
 * one slot per scope. Initialize must load the storage before the counts, filters and list are
 * built. Every change follows the same order: mutate the storage, then UpdateTagCount, then
 * UpdateList, then reselect. OnOK checks the name and saves through the EXT file, and the text
 * parsers at the end read L5K data-type and add-on-instruction blocks line by line from a
 * StreamReader.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.IO;
using BradeVel.BaseClasses.EditDriver.Interface;


namespace BradeVel.Drivers.ROC_ETIP
{
	public partial class IOIEntryList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call, so the designer components are
			// released only then; the base call runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Slot 0 is the controller, and each name of every scope adds one more slot. For example,
		/// a single scope holding 3 names gives 4 slots, and indices 0..3 are passed to
		/// GetScopeTagCount.
		/// </summary>
		private void UpdateTagCount()
		{
			int iScopeCount = 1; // Controller
			foreach (Scope scope in m_DriverStorage.ScopeList)
				iScopeCount += scope.Names.Count;
			// The lists are recreated rather than cleared, so each call resets every scope to
			// expanded.
			m_ScopeExpandList = new ArrayList();
			m_ScopeTagCountList = new ArrayList();
			for (int i = 0; i < iScopeCount; i++)
			{
				m_ScopeExpandList.Add(true);
				m_ScopeTagCountList.Add(m_DriverStorage.GetScopeTagCount((ushort)i));
			}
		}

		/// <summary>
		/// Rebuilds the scope filter. For program names A and B the items are: the localized "all"
		/// entry, Controller, PRG:A, PRG:B, All Programs. Program entries and "All Programs" appear
		/// only when at least one scope exists.
		/// </summary>
		private void UpdateScope()
		{
			cmbScope.Items.Clear();
			cmbScope.Items.Add(m_RM.GetString("IOILIST_CMB_ALL"));

			// add Controller scope
			cmbScope.Items.Add("Controller");
			if (m_DriverStorage.ScopeCount > 0)
			{
				// The program names come from the Names of the first entry in ScopeList.
				Scope controllerScope = m_DriverStorage.ScopeList[0] as Scope; 
				foreach (String program in controllerScope.Names)
				{
					cmbScope.Items.Add("PRG:" + program);
				}
				// add "All Programs" at the end of the list
				cmbScope.Items.Add("All Programs");
			}
			cmbScope.SelectedIndex = 0;
			DriverStorage.AdjustComboBoxWidth(cmbScope);

		}

		/// <summary>
		/// Returns FAILED if loading or importing fails. If a file was given and both the import
		/// and OnOK succeed, it returns VALID_NO_DLG, and the edit flags and combos below are never
		/// set up. If OnOK refuses the imported data, setup continues and the dialog is shown
		/// normally.
		/// </summary>
		public INIT_RET_VALUE Initialize(
							EXTFile ExtFile, 
							XMLFile XMLSettings,
							ushort usModel,
							string strName, 
							bool bEnableEdit, 
							bool bSupportRenameVariable,
							bool bNewEntry,
							string strFileName,
							IMPORT_DATA_RANGE importRange,
							bool bControllerScopeOnly,
							bool bCreateStringStruct)
		{
			m_EXTFile = ExtFile;
			m_XMLSettings = XMLSettings;
			txtName.Text = strName;
			if (!m_DriverStorage.Load(m_EXTFile, usModel))
			{
				return INIT_RET_VALUE.FAILED;
			}
			// The in-use information is applied right after Load, before any counts or filters are
			// derived from the storage.
			m_DriverStorage.ApplyTagInUseInfo(m_UsedTagList);
			UpdateTagCount();
			UpdateFilters();

			if (strFileName != null)
			{
				if (!ImportFile(strFileName, importRange, bControllerScopeOnly, bCreateStringStruct, true))
				{
					return INIT_RET_VALUE.FAILED;
				}
				if (OnOK(true))
				{
					m_Changed = IOI_CHANGED_VALUE.CHANGED;
					return INIT_RET_VALUE.VALID_NO_DLG;
				}
			}

			// The edit switches are applied only on the dialog path, after the import shortcut has
			// had its chance to return.
			m_bEnableEdit = bEnableEdit;
			btAddTag.Enabled = m_bEnableEdit;
			txtName.Enabled = m_bEnableEdit;
			btImport.Enabled = m_bEnableEdit;
			cmbVer.Enabled = m_bEnableEdit;

			m_bNewEntry = bNewEntry;
			m_bSupportRenameVariable = bSupportRenameVariable;

			SetVersionCombo(m_DriverStorage.PLCVersion);
			UpdateScope();
			return INIT_RET_VALUE.VALID;
		}

		/// <summary>
		/// The same Add button creates a structure in data type mode and a tag otherwise.
		/// </summary>
		private void btAddClick(object sender, System.EventArgs e)
		{
			if (m_bDataTypeMode)
			{
				AddStructure();
				return;
			}

			AddTag();
		}

		private void AddStructure()
		{
			DataType dataType = new DataType();
			dataType.Initialize(m_DriverStorage);
			if (dataType.ShowDialog() == DialogResult.OK)
			{
				UpdateFilters();
				// The new structure is found by its display text, because the list was rebuilt by
				// UpdateFilters.
				lbEntryList.SetSelected(lbEntryList.FindString(dataType.DataTypeName), true);
			}
			dataType.Dispose();
		}

		private void AddTag()
		{
			TagEdit dlg = new TagEdit(m_DriverStorage);
			// A filter item with Index >= 0 names a concrete data type and becomes the dialog's
			// default type; a negative Index leaves the dialog's own default.
			ListBoxItem selFilterItem = (ListBoxItem)cboFilter.SelectedItem;
			if (selFilterItem != null)
			{
				if (selFilterItem.Index >= 0)
				{
					dlg.DataType = (ushort)selFilterItem.Index;
				}
			}
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				m_DriverStorage.AddTag(dlg.TagEntry);
				// If the new tag's type differs from the active type filter, the filter is reset
				// to -1 instead of rebuilding the list here; otherwise counts and list are rebuilt
				// directly.
				if (selFilterItem != null && selFilterItem.Index != -1 && dlg.TagEntry.DataType != selFilterItem.Index)
				{
					SelectDataTypeInCombo(-1, cboFilter);
				}
				else
				{
					m_ScopeExpandList[dlg.TagEntry.ScopeIndex] = true;
					UpdateTagCount();
					UpdateList();
				}
				SelectTagItem(dlg.TagEntry);
			}
			dlg.Dispose();
		}

		private void btDeleteClick(object sender, System.EventArgs e)
		{
			if (m_bDataTypeMode)
			{
				DeleteStructure();
				return;
			}

			DeleteTag();

		}

		private void DeleteStructure()
		{
			if (lbEntryList.SelectedItems.Count == 1)
			{
				// ListBoxItem.Index is the data type's index in the storage, not the row position.
				ushort usIndex = (ushort)((ListBoxItem)lbEntryList.Items[lbEntryList.SelectedIndex]).Index;
				if (MessageBox.Show(this, m_RM.GetString("IOI_MSG_DELETE_STRUCTURE") + lbEntryList.SelectedItem.ToString() + ".", 
					m_RM.GetString("IOI_TITLE_DELETE_STRUCTURE"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}

				String dtName;
				// The false argument is passed through unchanged; the result decides which message
				// is shown.
				DATATYPE_ERR retVal = m_DriverStorage.DeleteDataType(usIndex, out dtName, false);
				switch (retVal)
				{
					// The structure is used by tags; if the user agrees, the form switches to tag
					// mode and filters by this type so those tags become visible.
					case DATATYPE_ERR.ERR_IN_USE:
						if (MessageBox.Show(m_RM.GetString("STRUCTURE_USED_TAG"), m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"),
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							// Only btDeleteClick calls this method, and only in data type mode, so
							// this branch runs on every Yes answer.
							if (m_bDataTypeMode)
							{
								m_bDataTypeMode = false;
								radioTag.Checked = true;
								radioDataType.Checked = false;
								UpdateFilters();
							}
							SelectDataTypeInCombo(usIndex, cboFilter);
						}
						return;

					// The structure is a member of another structure, whose name arrives in
					// dtName.
					case DATATYPE_ERR.ERR_SUB_DT:
						String msg = string.Format(m_RM.GetString("STRUCTURE_USED_STRUCTURE"), dtName);
						MessageBox.Show(msg, m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;

					case DATATYPE_ERR.VALID:
						UpdateFilters();
						SelectDataTypeInCombo(-1, cboFilter);
						return;
				}
				// Reached only for results not handled by the cases above.
				UpdateList();
				AdjustAfterSelection();
			}
			else if (lbEntryList.SelectedItems.Count > 1)
			{
				if (MessageBox.Show(this, m_RM.GetString("DELETE_ALL_STRUCTURES"), m_RM.GetString("IOI_TITLE_DELETE_STRUCTURE"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
				ArrayList failedStructs = new ArrayList();
				
				// Each selected item is attempted, and the names that could not be deleted are
				// collected in failedStructs.
				m_DriverStorage.DeleteDataTypes(lbEntryList.SelectedItems.GetEnumerator(), failedStructs);
				if (failedStructs.Count > 0)
				{
					String strMsg = String.Format(m_RM.GetString("DELETE_ALL_STRUCTURES_ERROR"), failedStructs.Count);
					MessageBox.Show(strMsg, m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// If every selected structure failed, nothing changed, so the list is left
				// untouched. Otherwise it is rebuilt and the failed names are reselected.
				if (failedStructs.Count != lbEntryList.SelectedItems.Count)
				{
					UpdateList();
					foreach (String failed in failedStructs)
						lbEntryList.SetSelected(lbEntryList.FindString(failed), true);

					AdjustAfterSelection();
				}
			}
		}


		private void DeleteTag()
		{
			// Decorator rows (keys containing "!!!") cannot be deleted. num counts the real tags
			// and currIndex keeps the last one; for example, 3 selected rows with one decorator
			// give num 2 and take the multi-delete path.
			int num = lbEntryList.SelectedItems.Count;
			int currIndex = 0;
			foreach (int i in lbEntryList.SelectedIndices)
			{
				String entry = m_ListTag[i] as String;
				if (entry.IndexOf("!!!") != -1)
				{
					num--;
				}
				else
				{
					currIndex = i;
				}
			}
			if (num == 0)
				return;

			if (num == 1)
			{
				String name = m_ListTag[currIndex] as String; // Name format: ScopeIndex!NAME
				TagEntry currTag = m_DriverStorage.GetTag(name);
				string strMsg;
				// For an array tag (NameWithArray contains '['), the message uses the base Name.
				if (currTag.NameWithArray.IndexOf('[') != -1)
					strMsg = m_RM.GetString("IOI_MSG_DELETE_ARRAY") + currTag.Name + ".";
				else
					strMsg = m_RM.GetString("IOI_MSG_DELETE_TAG") + currTag.NameWithArray + ".";
				// Deleting from an existing entry needs an extra PLC warning and marks the data as
				// CHANGED; new entries skip both.
				if (!m_bNewEntry)
				{
					if (MessageBox.Show(this, m_RM.GetString("IOI_MSG_WARN_PLC_TAG") + strMsg, m_RM.GetString("IOI_TITLE_DELETE_TAG"), 
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						return;
					}
					m_Changed = IOI_CHANGED_VALUE.CHANGED;
				}
				// DeleteTag returns a neighbouring tag, if any, so the selection can move to it
				// after the rebuild.
				TagEntry sibling = m_DriverStorage.DeleteTag(name);
				UpdateTagCount();
				UpdateList();
				if (sibling != null)
					SelectTagItem(sibling);
				AdjustAfterSelection();
			}
			else
			{
				if (!m_bNewEntry)
				{
					if (MessageBox.Show(this, m_RM.GetString("IOI_MSG_WARN_PLC_TAG") + m_RM.GetString("DELETE_ALL_TAGS"), m_RM.GetString("IOI_TITLE_DELETE_TAG"), 
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						return;
					}
					m_Changed = IOI_CHANGED_VALUE.CHANGED;
				}
				ArrayList selectedList = new ArrayList();
				foreach (int i in lbEntryList.SelectedIndices)
				{
					String entry = m_ListTag[i] as String;
					if (entry.IndexOf("!!!") == -1)
						selectedList.Add(entry);
				}
				// The keys are ordered with UpperCompare before being handed to DeleteTags, which
				// again returns a neighbour to select.
				selectedList.Sort(new UpperCompare());
				TagEntry sibling = m_DriverStorage.DeleteTags(selectedList.GetEnumerator());
				UpdateTagCount();
				UpdateList();
				if (sibling != null)
					SelectTagItem(sibling);
				AdjustAfterSelection();
			}
		}

		private void SelectTagItem(TagEntry tag)
		{
			// The key must match the m_ListTag format: a 4-digit uppercase hex scope index, '!',
			// and the uppercased name. For example, scope 10 and name Motor give "000A!MOTOR". A
			// tag hidden by the current filter is not found and leaves the selection unchanged.
			String curEntry = tag.ScopeIndex.ToString("X4") + "!" + tag.Name.ToUpper();
			int curIndex = m_ListTag.IndexOf(curEntry);
			if (curIndex != -1)
			{
				lbEntryList.SelectedIndex = curIndex;
			}
		}

		private void btEditClick(object sender, System.EventArgs e)
		{
			if (m_bDataTypeMode)
			{
				ListBoxItem selItem = (ListBoxItem)lbEntryList.SelectedItem;
				// Items whose Index is below BaseTypeCount are base types; Edit ignores them
				// silently.
				if (selItem != null && selItem.Index >= m_DriverStorage.BaseTypeCount)
				{
					EditStructure();
				}
				return;
			}

			EditTag();
		}

		private void EditStructure()
		{

			// With editing disabled, the structure opens read-only and no checks are made.
			if (!m_bEnableEdit) // show structure info only
			{
				DataType viewDlg = new DataType();
				viewDlg.Initialize(m_DriverStorage, lbEntryList.Text, true);
				viewDlg.ShowDialog();		
				viewDlg.Dispose();
				return;
			}

			ushort usIndex = (ushort)((ListBoxItem)lbEntryList.Items[lbEntryList.SelectedIndex]).Index;
			String names;
			// A structure used by another structure is refused outright. One used by tags can only
			// be shown through the tag filter. Only an unused structure reaches the editor.
			DATATYPE_ERR retVal = m_DriverStorage.IsDataTypeInUse(usIndex, out names);
			if (retVal == DATATYPE_ERR.ERR_SUB_DT)
			{
				String msg = string.Format(m_RM.GetString("STRUCTURE_USED_STRUCTURE"), names);
				MessageBox.Show(msg, m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			else if (retVal == DATATYPE_ERR.ERR_IN_USE)
			{
				if (MessageBox.Show(m_RM.GetString("STRUCTURE_USED_TAG"), m_RM.GetString("IOI_TITLE_STRUCTURE_ERROR"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					m_bDataTypeMode = false;
					radioTag.Checked = true;
					radioDataType.Checked = false;
					UpdateFilters();
					SelectDataTypeInCombo(usIndex, cboFilter);
				}
				return;
			}

			DataType dataType = new DataType();
			dataType.Initialize(m_DriverStorage, lbEntryList.Text, false);
			if (dataType.ShowDialog() == DialogResult.OK)
			{
				UpdateFilters();
				lbEntryList.SetSelected(lbEntryList.FindString(dataType.DataTypeName), true);
			}
			dataType.Dispose();
		}

		private void EditTag()
		{
			String anyTag = null;
			ushort dataType = 0;
			// The first selected non-decorator key is used, and the hex text before its first '!'
			// is parsed into dataType. If every selected row is a decorator, anyTag ends as the
			// last one and dataType stays 0.
			foreach (int i in lbEntryList.SelectedIndices)
			{
				anyTag = m_ListTag[i] as String; // Name format: ScopeIndex!NAME
				if (anyTag.IndexOf("!!!") == -1) // not decorator
				{
					dataType = ushort.Parse(anyTag.Substring(0, anyTag.IndexOf("!")), NumberStyles.HexNumber);
					break;
				}
			}

			// anyTag is null only when no row is selected.
			if (anyTag == null)
				return;

			if (!m_bEnableEdit)
			{
				TagEdit dlg = new TagEdit(m_DriverStorage, anyTag, dataType, false, m_bStopTrackInUseTag, m_bSupportRenameVariable, m_Changed);
				dlg.ShowDialog();
				dlg.Dispose();
				return;
			}

			TagEntry oldTagEntry = m_DriverStorage.GetTag(anyTag); // use an union of scopeIndex and case insensitive nameWithoutIndex as key
			if (oldTagEntry == null)
				return;
			// The scoped display name is taken before the dialog, which may rename the tag.
			// Controller-scope tags (index 0) use the bare name; others use the scope prefix, '.',
			// and the name, which is how m_UsedTagList stores them.
			String tagNameWithScope = oldTagEntry.ScopeIndex == 0 ? oldTagEntry.Name : m_DriverStorage.GetScopeNameWithPrefix(oldTagEntry.ScopeIndex) + '.' + oldTagEntry.Name;
			TagEdit dlg1 = new TagEdit(m_DriverStorage, anyTag, dataType, true, m_bStopTrackInUseTag, m_bSupportRenameVariable, m_Changed);
			if (dlg1.ShowDialog() == DialogResult.OK)
			{
				if (dlg1.InUseChanged)
				{
					// Only a name already in the used list is replaced with the new scoped name,
					// and m_bInUseTagChanged records that the list changed.
					int oldIndex = m_UsedTagList.IndexOf(tagNameWithScope);
					if (oldIndex != -1)
					{
						m_bInUseTagChanged = true;
						String newTagNameWithScope = dlg1.TagEntry.ScopeIndex == 0 ? dlg1.TagEntry.Name : m_DriverStorage.GetScopeNameWithPrefix(dlg1.TagEntry.ScopeIndex) + '.' + dlg1.TagEntry.Name;
						m_UsedTagList[oldIndex] = newTagNameWithScope;
					}
				}
				m_Changed = dlg1.Changed;
				// A rename updates the entry in place through EditTag; any other result replaces
				// it by deleting the old key and adding the edited entry.
				if (m_Changed == IOI_CHANGED_VALUE.RENAMED)
				{
					m_DriverStorage.EditTag(anyTag, dlg1.TagEntry);
				}
				else
				{
					m_DriverStorage.DeleteTag(anyTag);
					m_DriverStorage.AddTag(dlg1.TagEntry);
				}
				UpdateTagCount();
				UpdateList();
				SelectTagItem(dlg1.TagEntry);
			}
			dlg1.Dispose();
		}

		private void btViewClick(object sender, System.EventArgs e)
		{
			if (m_bDataTypeMode)
			{
				// Both the view and edit dialogs open on lbEntryList.Text, so exactly one row must
				// be selected.
				if (lbEntryList.SelectedItems.Count != 1) // should not be reached
					return;
				DataType viewDlg = new DataType();
				viewDlg.Initialize(m_DriverStorage, lbEntryList.Text, true);
				if (viewDlg.ShowDialog() == DialogResult.OK)
				{
					// When the dialog was not read-only, the structure may have changed, so the
					// filters are rebuilt.
					if (!viewDlg.ReadOnly)
					{
						UpdateFilters();
						SelectDataTypeInCombo(-1, cboFilter);
					}

				}
				viewDlg.Dispose();
				return;
			}

			String anyTag = null;
			ushort dataType = 0;
			// Selection logic is the same as in EditTag; the dialog opens with editing off.
			foreach (int i in lbEntryList.SelectedIndices)
			{
				anyTag = m_ListTag[i] as String; // Name format: ScopeIndex!NAME
				if (anyTag.IndexOf("!!!") == -1) // not decorator
				{
					dataType = ushort.Parse(anyTag.Substring(0, anyTag.IndexOf("!")), NumberStyles.HexNumber);
					break;
				}
			}
			if (anyTag == null)
				return;
			TagEdit dlg = new TagEdit(m_DriverStorage, anyTag, dataType, false, m_bStopTrackInUseTag, m_bSupportRenameVariable, m_Changed);
			dlg.ShowDialog();		
			dlg.Dispose();
		}

		private void btOKClick(object sender, System.EventArgs e)
		{
			// Without edit rights, OK closes as Cancel and nothing is saved.
			if (!m_bEnableEdit)
			{
				DialogResult = DialogResult.Cancel;
				Close();
				return;
			}
			if (!OnOK(false))
			{
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// bImport is true only when called from Initialize after an import. In that case the
		/// empty-data warning is suppressed, and an invalid name is reverted but the save still
		/// goes ahead.
		/// </summary>
		private bool OnOK(bool bImport)
		{
			// At least one enabled tag is required before anything is saved.
			if (m_DriverStorage.GetEnableTagCount() == 0)
			{
				if (!bImport)
				{
					MessageBox.Show(string.Format(m_RM.GetString("TAG_DATA_ONE"),txtName.Text),
						m_RM.GetString("TAG_DATA_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				return false;
			}

			// check if file name is valid
			string oldName = m_EXTFile.GetModelName(m_DriverStorage.Model);
			// An entry without a stored model name takes the EXT file's next generated name as its
			// baseline.
			if (oldName == null || oldName.Length == 0)
			{
				m_EXTFile.GetNextName(out oldName);
			}
			// The duplicate check only runs when the name was changed from the baseline; a
			// rejected name is reverted and refocused.
			if (txtName.Text != oldName && m_EXTFile.IsNameInUse(txtName.Text))
			{
				MessageBox.Show(String.Format(m_RM.GetString("IOI_MSG_FILE_NAME_EXISTS"), txtName.Text),
					m_RM.GetString("TAG_DATA_IMPORT_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtName.Text = oldName;
				txtName.Select();
				return false;
			}
			if (!m_EXTFile.IsNameValid(txtName.Text, bImport))
			{
				txtName.Text = oldName;
				txtName.Select();
				if (!bImport)
				{
					return false;
				}
			}
		
			// The name is stored in both the driver storage and the EXT file's model table before
			// saving.
			m_DriverStorage.Name = txtName.Text;
			m_EXTFile.SetModelName(m_DriverStorage.Model, m_DriverStorage.Name);
				
			if (!m_DriverStorage.Save(m_EXTFile))
			{
				return false;
			}
			return true;
		}

		private String GetShortPath(String path)
		{
			// The buffer holds 1024 chars; a return of 0 is treated as failure and yields null.
			System.Text.StringBuilder shortPath = new System.Text.StringBuilder(1024);
			uint retValue = NativeMethods.GetShortPathName(path, shortPath, (uint)shortPath.Capacity);
			if (retValue == 0) // Failed
				return null;
			return shortPath.ToString();
		}

		private bool ImportFile(String strFileName, IMPORT_DATA_RANGE range, 
			bool bImportControllerOnly, bool bCreateStringStruct, bool bForceUpdate)
		{
			String fileName = strFileName;
			String fileExt = fileName.Substring(fileName.LastIndexOf(".")+1);
			
			// An empty storage takes its name from the file name when that name is valid and
			// unused. For example, C:\data\Line1.L5K: index points after the last slash, and count
			// runs to the last dot, giving "Line1".
			if (m_DriverStorage.TagCount == 0)
			{
				int index = fileName.LastIndexOfAny(new char[] {'\\', '/'}) + 1;
				int count = fileName.LastIndexOf(".") - index;
				String driverName = fileName.Substring(index, count);

				if (m_EXTFile.IsNameValid(driverName, true) && !m_EXTFile.IsNameInUse(driverName))
				{
					txtName.Text = driverName;
				}
			}

			SuspendLayout();
			bool bRetVal = true;
			// Extensions are compared case-insensitively. L5K is read from the full path, while
			// CSV and TXT go through the short path.
			if (String.Compare(fileExt, "L5K", true) == 0)
			{
				if (File.Exists(fileName))
				{
					bRetVal = ImportL5K(fileName, range, bImportControllerOnly, bCreateStringStruct, bForceUpdate);
				}
				else
				{
					MessageBox.Show(String.Format(m_RM.GetString("IOI_CSV_EXPORT_OPEN_READ_ERROR"), fileName),
						m_RM.GetString("TAG_DATA_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					bRetVal = false;
				}

			}
			else if (String.Compare(fileExt, "CSV", true) == 0 
				|| String.Compare(fileExt, "TXT", true) == 0)
			{
				String shortPath = GetShortPath(fileName);
				if (shortPath != null)
				{
					String OrglongFileName = fileName;
					fileName = shortPath;
					// The short path is split into its directory and bare file name; the original
					// long name is passed along as well.
					int slashIndex = fileName.LastIndexOfAny(new char[] {'\\', '/'});
					String filePath = fileName.Substring(0, slashIndex);
					fileName = fileName.Substring(slashIndex + 1);
					bRetVal = ImportCSV(fileName, filePath, range, OrglongFileName, bImportControllerOnly, bForceUpdate);
				}
				else
				{
					MessageBox.Show(String.Format(m_RM.GetString("IOI_CSV_EXPORT_OPEN_READ_ERROR"), fileName),
						m_RM.GetString("TAG_DATA_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					bRetVal = false;
				}
			}
			else
			{
				MessageBox.Show(m_RM.GetString("TAG_DATA_FILE_TYPE_ERROR"),
					m_RM.GetString("TAG_DATA_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				bRetVal = false;
			}
			// Layout and all views are refreshed whether or not the import succeeded, so partial
			// results become visible.
			ResumeLayout();
			UpdateTagCount();
			UpdateFilters();
			UpdateList();
			UpdateScope();
			AdjustAfterSelection();

			return bRetVal;
		}

		/// <summary>
		/// Element [0] of each structure list is its name. Internal names (only when bFromRSLogix)
		/// and predefined names are kept as failed without trying. Any AddDataType result other
		/// than ERR_SUB_DT counts as added, and structures reported in use set m_bInUseTagChanged.
		/// </summary>
		private ArrayList RetryFailedDatatType(ArrayList failedStructList, bool bFromRSLogix, ref int addCount)
		{
			int count = failedStructList.Count;
			ArrayList newFailedList = new ArrayList();
			for (int i = 0; i < count; i++)
			{
				if (bFromRSLogix && CheckInternalDTName((String)((ArrayList)failedStructList[i])[0]))
				{
					newFailedList.Add(failedStructList[i]);
				}
				else if (DriverStorage.IsAnyPredefined((String)((ArrayList)failedStructList[i])[0]))
				{
					newFailedList.Add(failedStructList[i]);
				}
				else
				{
					bool bInUse;
					DATATYPE_ERR dt_err = m_DriverStorage.AddDataType((ArrayList)failedStructList[i], out bInUse);
					if (dt_err == DATATYPE_ERR.ERR_SUB_DT)
					{
						newFailedList.Add(failedStructList[i]);
					}
					else
					{
						if (bInUse)
						{
							m_bInUseTagChanged = true;
						}
						addCount++;
					}
				}				
			}
			// The method recurses while a pass still added something. For example, given [B, A]
			// where B contains A: pass 1 adds A and keeps B; pass 2 adds B; pass 3 sees an empty
			// list and stops.
			if (count != newFailedList.Count)
			{
				// data types may depend on each other
				// try to add it more time to avoid to record this type as failed due to dependency
				newFailedList = RetryFailedDatatType(newFailedList, bFromRSLogix, ref addCount);
			}
			return newFailedList;
		}

		/// <summary>
		/// Appends following trimmed lines, with no separator, until the text ends with endMark or
		/// the stream ends. For example, "DINT C (Radix := Decimal," followed by "Min := 0);" gives
		/// "DINT C (Radix := Decimal,Min := 0);". An empty line counts as complete, since both
		/// sides of the comparison are -1.
		/// </summary>
		private string InsureLineEndsWith(StreamReader sr, String curLine, char endMark)
		{
			if (curLine.LastIndexOf(endMark) != curLine.Length - 1)
			{
				String nextLine;
				while ((nextLine = sr.ReadLine()) != null)
				{
					curLine = curLine + nextLine.Trim();
					if (curLine.LastIndexOf(endMark) == curLine.Length - 1)
					{
						break;
					}
				}
			}
			return curLine;
		}

		/// <summary>
		/// Works like InsureLineEndsWith but discards the lines, leaving the reader just after the
		/// first line that ends with endMark.
		/// </summary>
		private void ReadUntillLineEndsWith(StreamReader sr, String curLine, char endMark) 
		{
			if (curLine.LastIndexOf(endMark) != curLine.Length - 1)
			{
				while ((curLine = sr.ReadLine()) != null)
				{
					curLine = curLine.Trim();
					if (curLine.LastIndexOf(endMark) == curLine.Length - 1)
					{
						return;
					}
				}
			}
		}

		// return the value of attribute spesified in a multiline string
		private String ReadAttribute(StreamReader sr, String curLine, String attrName) 
		{
			// Each line is scanned until one ends the block. Only the first line whose text before
			// " := " equals attrName is used, and the value drops the last char. For example,
			// "Usage := Input," gives pos 5 and Substring(9, 5), which is "Input". The reader is
			// left past the block's closing line.
			int pos;
			String retVal = null;
			while (true)
			{
				if (retVal == null)
				{
					pos = curLine.IndexOf(" := ");
					if (pos != -1)
					{
						retVal = curLine.Substring(0, pos);
						if (retVal == attrName)
						{
							retVal = curLine.Substring(pos + 4, curLine.Length - pos - 5);
						}
						else
						{
							retVal = null;
						}
					}
				}
				// IndexOf finds the first ')' or ';', so a line ends the block only when that
				// first occurrence is its last char.
				if (curLine.IndexOf(')') == curLine.Length - 1 || curLine.IndexOf(';') == curLine.Length - 1)
				{
					// end of scope
					break;
				}

				curLine = sr.ReadLine(); // Skip
				if (curLine == null)
				{
					//strange: end of scope not found
					break;
				}
				curLine = curLine.Trim();
			}
			return retVal;
		}

		private bool ReadAOIDTParam(StreamReader sr, String curLine, out String name, out String dataType)
		{
			int pos;
			name = null;
			dataType = null;
			// Expects "Name : TYPE (attributes". For example, "Start : BOOL (Usage := Input,"
			// gives Start, BOOL, and "Usage := Input," handed to ReadAttribute.
			pos = curLine.IndexOf(" : ");
			if (pos == -1)
			{
				return false;
			}
			name = curLine.Substring(0, pos);
			curLine = curLine.Substring(pos + 3);
			pos = curLine.IndexOf(" (");
			if (pos == -1)
			{
				return false;
			}
			dataType = curLine.Substring(0, pos);
			curLine = curLine.Substring(pos + 2);
			String memoStr = ReadAttribute(sr, curLine, "Usage");
			// Only parameters whose Usage is Input or Output are reported; all others return false
			// after their lines have been consumed.
			if (memoStr != null)
			{
				if (memoStr == "Input" || memoStr == "Output")
				{
					return true;
				}
			}
			return false;
		}

		private ArrayList ReadAOIDataType(StreamReader sr, String curLine, bool bFromV16, ArrayList invalidDTList)
		{
			if (curLine.IndexOf("ADD_ON_INSTRUCTION_DEFINITION ") != 0)
			{
				return null;
			}

			// The name is the text between the keyword and the next space; invalid names are
			// recorded in invalidDTList and the block is not read.
			String aoiName = curLine.Substring(("ADD_ON_INSTRUCTION_DEFINITION ").Length, 
				curLine.IndexOf(" ", ("ADD_ON_INSTRUCTION_DEFINITION ").Length) - ("ADD_ON_INSTRUCTION_DEFINITION ").Length);
			if (! DriverStorage.IsValidEditName(aoiName))
			{
				invalidDTList.Add(aoiName);
				return null;
			}
			// The result is flat: the name, then member name and type pairs. With bFromV16,
			// EnableIn and EnableOut (both BOOL) come first.
			ArrayList retVal = new ArrayList();
			retVal.Add(aoiName);
			if (bFromV16)
			{
				retVal.Add("EnableIn");
				retVal.Add("BOOL");
				retVal.Add("EnableOut");
				retVal.Add("BOOL");
			}
			bool inParamSection = false;
			while ((curLine = sr.ReadLine()) != null)
			{
				curLine = curLine.Trim();
				if (curLine.IndexOf("END_ADD_ON_INSTRUCTION_DEFINITION") == 0)
				{
					break;
				}
				else if (curLine == "PARAMETERS")
				{
					inParamSection = true;
				}
				else if (curLine == "END_PARAMETERS")
				{
					inParamSection = false;
				}
				else
				{
					String paramName, paramType;
					// Lines count as parameters only between PARAMETERS and END_PARAMETERS;
					// everything else up to END_ADD_ON_INSTRUCTION_DEFINITION is skipped.
					if (inParamSection && ReadAOIDTParam(sr, curLine, out paramName, out paramType))
					{
						retVal.Add(paramName);
						retVal.Add(paramType);
					}
				}
			}
			return retVal;
		}

		// Returns null if any invalid data type or offending types is found
		private ArrayList ReadDataType(StreamReader sr, String curLine, ArrayList customStringList, ArrayList invalidDTList)
		{
			if (curLine.IndexOf("DATATYPE ") != 0)
			{
				return null;
			}

			int postFix = 0;
			String strMemoryName = curLine.Substring(("DATATYPE ").Length, 
				curLine.IndexOf(" ", ("DATATYPE ").Length) - ("DATATYPE ").Length);
			if (! DriverStorage.IsValidEditName(strMemoryName))
			{
				invalidDTList.Add(strMemoryName);
				return null;
			}
			ArrayList retVal = new ArrayList();
			retVal.Add(strMemoryName);
			postFix = curLine.IndexOf(strMemoryName);
			// Skips the name plus the two chars after it, so the rest starts at the header's
			// attribute list, where FamilyType is looked up.
			curLine = curLine.Substring(postFix + strMemoryName.Length + 2);
			bool strCustomDTFlag = false;
			if ((string)ReadAttribute(sr, curLine, "FamilyType") == "StringFamily")
			{
				strCustomDTFlag = true;
			}

			while ((curLine = sr.ReadLine()) != null)
			{
				curLine = curLine.Trim();
				if (curLine.IndexOf("END_DATATYPE") == 0)
				{
					break;
				}
				// A member may span several lines, so it is joined up to its ';' before parsing.
				curLine = InsureLineEndsWith(sr, curLine, ';');

				// Hidden members are left out of the result.
				if (curLine.IndexOf("Hidden := 1") != -1)
				{
					continue;
				}
				// A string-family type keeps only its SINT DATA[n] member. For "SINT DATA[82]",
				// Substring(10) gives "82]...", which is cut at ']' to "82". A non-numeric length
				// makes the whole type null.
				if (strCustomDTFlag)
				{
					if (curLine.IndexOf("SINT DATA[") != 0)
					{
						continue;
					}
					else
					{
						// read DT length
						curLine = curLine.Substring(10);
						postFix = curLine.IndexOf(']');
						curLine = curLine.Substring(0,postFix);
						try
						{
							ushort.Parse(curLine);
						}
						catch
						{// not a number: no require to handle this specially
							return null;
						}

						// The "!!!" marker and the length follow the name, "Name!!!82" goes into
						// customStringList, and reading stops there.
						retVal.Add("!!!");
						retVal.Add(curLine); // lengt
						customStringList.Add(retVal[0].ToString() + "!!!" + curLine);
						break;
					}
				}

				// The member type is the first word, with BIT mapped to BOOL; the name ends at the
				// next space or, failing that, at ';'.
				postFix = curLine.IndexOf(" ");
				String strMemberType = curLine.Substring(0, postFix);
				if (strMemberType == "BIT")
				{
					strMemberType = "BOOL";
				}
				curLine = curLine.Remove(0, postFix+1);
				postFix = curLine.IndexOf(" ");
				if (postFix == -1)
				{
					postFix = curLine.IndexOf(";");
				}
				strMemoryName = curLine.Substring(0, postFix);
				// name contains array length info
				postFix = strMemoryName.IndexOf("[");
				// Array bounds move from the name to the type. For example, "INT Values[10];"
				// gives name Values and type INT[10].
				if (postFix != -1)
				{
					strMemberType += strMemoryName.Substring(postFix);
					strMemoryName = strMemoryName.Remove(postFix, strMemoryName.Length - postFix);
				}
				retVal.Add(strMemoryName);
				retVal.Add(strMemberType); 
			}
			return retVal;
		}

		// only suppors single line phrase - does not expect comma is the last char
		private bool ReadItem(String curLine, String strItem, out String strValue)
		{
			strValue = null;
			// The value starts right after strItem. A quoted value runs to the last '"' on the
			// whole line, and its quotes are stripped. An unquoted value ends at the next space,
			// or else at the last ','. For example, "Major := 20," with item "Major := " gives
			// "20".
			int pos = curLine.IndexOf(strItem);
			if (pos != -1)
			{
				pos = pos + strItem.Length;
				int posEnd;
				if (curLine[pos] == '"')
				{
					posEnd = curLine.LastIndexOf('"');
					if (posEnd != -1)
						posEnd++;
				}
				else
				{
					posEnd = curLine.IndexOf(' ', pos);
					if (posEnd == -1)
					{// DINT;
						posEnd = curLine.LastIndexOf(','); // version string
					}
				}
				if (posEnd == -1)
					return false;
				strValue = curLine.Substring(pos, posEnd - pos);
				if (strValue[0] == '"' && strValue[strValue.Length - 1] == '"')
				{
					strValue = strValue.Substring(1, strValue.Length - 2);
				}
				return true;
			}
			return false;
		}
	}
}
