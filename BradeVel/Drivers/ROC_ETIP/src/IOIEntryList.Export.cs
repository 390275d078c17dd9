/*
 * Exports the driver's tags to CSV and handles the tag list box: item sizing, enabling and
 * disabling selected tags through a checkbox, bulk optimizing of unused tags, and a right-click
 * menu on data types. All of it reads and changes tags held in m_DriverStorage, and it maps list
 * box indices to tag names through m_ListTag. Entries whose name contains "!!!" are skipped and
 * never looked up as tags. m_bChangeEnable guards the checkbox handlers while the code itself sets
 * the check state, and m_OrigCheckState holds the state that a cancelled change is rolled back to.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Text;
using System.Globalization;
using System.Resources;
using Microsoft.Win32;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Summary description for IOIEntryList.
	/// </summary>
	public partial class IOIEntryList : System.Windows.Forms.Form
	{

		/// <summary>
		/// Writes a remark header, then a format marker and column header chosen by PLCVersion (13
		/// gets "0.2" and six columns, any other version "0.3" plus an ATTRIBUTES column), then one
		/// TAG row per non-alias tag. Only IOException and UnauthorizedAccessException are caught
		/// and reported; any other exception reaches the caller.
		/// </summary>
		private void exportRSLogix5KCSV(String fileName)
		{
			try
			{
				using (StreamWriter writer = new StreamWriter(fileName) )
				{
					writer.WriteLine("remark,\"CSV-Import-Export\"");
					// The invariant culture keeps day and month names out of the local language.
					writer.WriteLine("remark,\"Date = " + DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", DateTimeFormatInfo.InvariantInfo) + "\"");
					writer.WriteLine("remark,\"Version = RSLogix 5000 v" + m_DriverStorage.PLCVersion.ToString() + ".00\"");
					// Read owner and company information from registry
					RegistryKey thisMachine = Registry.LocalMachine;
					// Registry values are written as they are; a missing value name returns null,
					// which concatenates as an empty string.
					RegistryKey software = thisMachine.OpenSubKey( @"SOFTWARE\Microsoft\Windows NT\CurrentVersion" );
					writer.WriteLine("remark,\"Owner = " + software.GetValue("RegisteredOwner") + "\"");
					writer.WriteLine("remark,\"Company = " + software.GetValue("RegisteredOrganization")+ "\"");
					
					if (m_DriverStorage.PLCVersion == 13)
					{
						writer.WriteLine("0.2");
						writer.WriteLine("TYPE,SCOPE,NAME,DESCRIPTION,DATATYPE,SPECIFIER");
					}
					else
					{
						writer.WriteLine("0.3");
						writer.WriteLine("TYPE,SCOPE,NAME,DESCRIPTION,DATATYPE,SPECIFIER,ATTRIBUTES");
					}

					int count = (int)m_DriverStorage.TagCount;
					for( int index = 0; index < count; index++ )
					{
						TagEntry tag = m_DriverStorage.GetTag(index);
						//skip the Alias Tag
						if (tag.IsAlias)
						{
							continue;
						}
						// Scope index 0 leaves the scope column empty, which marks a
						// controller-scope tag; any other index writes that program's scope name.
						if (tag.ScopeIndex != 0)
						{
							writer.Write("TAG" + "," + m_DriverStorage.GetProgramScopeNameByIndex(tag.ScopeIndex) + ",");
						}
						else
						{
							writer.Write("TAG" + ",,");
						}
						string specifier = m_DriverStorage.DataTypeName(tag.DataType);
						// Legacy and variant type names are reduced to their base name before the
						// array suffix is added, so a LINT_D tag with dimensions 10 and 2 becomes
						// "LINT[10,2]".
						if (specifier == "LINT_D" || specifier == "LINT_TC")
						{
							specifier = "LINT";
						}
						else if (specifier == "STRING_LEGACY")
						{
							specifier = "STRING";
						}
						else if (specifier == "MESSAGE_LEGACY")
						{
							specifier = "MESSAGE";
						}
						specifier += tag.ArrayData.InfoString;
						if (m_DriverStorage.PLCVersion == 13)
						{
							// The row gets an empty description, the quoted type and an empty
							// specifier; versions other than 13 add one more empty column for
							// ATTRIBUTES.
							writer.WriteLine(tag.Name + ",\"\",\"" + specifier + "\",\"\"");
						}
						else
						{
							writer.WriteLine(tag.Name + ",\"\",\"" + specifier + "\",\"\",\"\"");
						}
					}
				}

			} 
			catch( Exception ex ) when ( ex is IOException || ex is UnauthorizedAccessException )
			{
				MessageBox.Show( String.Format(m_RM.GetString("IOI_CSV_EXPORT_OPEN_ERROR"), fileName),
					m_RM.GetString("IOI_TITLE_CSV_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}


		/// <summary>
		/// Same remark header, but it also lists user-defined data types before the tags, keeps
		/// alias tags as ALIAS rows and writes type names without renaming.
		/// </summary>
		private void exportProEXCSV(String fileName)
		{
			try
			{
				using (StreamWriter writer = new StreamWriter(fileName) )
				{
					writer.WriteLine("remark,\"ROC_ETIP-CSV-Import-Export\"");
					writer.WriteLine("remark,\"Date = " + DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", DateTimeFormatInfo.InvariantInfo) + "\"");
					// The float 2f concatenates as "2", so the remark reads "v2".
					writer.WriteLine("remark,\"Version = ROC_ETIP Format v" + 2f + "\"");
					writer.WriteLine("remark,\"PLCVersion = v" + m_DriverStorage.PLCVersion.ToString() + ".00\"");

					// Read owner and company information from registry
					RegistryKey thisMachine = Registry.LocalMachine;
					RegistryKey software = thisMachine.OpenSubKey( @"SOFTWARE\Microsoft\Windows NT\CurrentVersion" );
					writer.WriteLine("remark,\"Owner = " + software.GetValue("RegisteredOwner") + "\"");
					writer.WriteLine("remark,\"Company = " + software.GetValue("RegisteredOrganization")+ "\"");
	
					writer.WriteLine("DATATYPE,NAME,MEMBERNAME,MEMBERTYPE");

					// Write out all the user defined data types
					int count = (int)m_DriverStorage.DataTypeCount;
					// Starting at BaseTypeCount skips the base types, and IsPredefined skips
					// predefined ones, so only user types are written.
					for( int index = (int)m_DriverStorage.BaseTypeCount; index < count; index++ )
					{
						DataTypeEntry dt = m_DriverStorage.GetDataType(index);
						if ( !m_DriverStorage.IsPredefined(dt.Name) )
						{
							// A custom string type becomes one row carrying its size instead of a
							// row per member.
							if (dt.CustomStringSize != 0)
							{
								writer.WriteLine("ENTRY," + dt.Name + ",!CustomString," + dt.CustomStringSize);
							}
							else
							{
								foreach (SubEntry d in dt.SubItems)
								{
									writer.Write("ENTRY" + "," + dt.Name+ "," + d.Name + ",");
									// A member's DataType is used as an index into the data type
									// table; ArrayDim 8 on an INT member writes "INT[8]".
									DataTypeEntry subDT = m_DriverStorage.GetDataType((int)d.DataType);
									if (d.ArrayDim > 0)
									{
										writer.WriteLine(subDT.Name + "[" + d.ArrayDim.ToString() + "]");
									}
									else
									{
										writer.WriteLine(subDT.Name);
									}
								}
							}
						}
					}

					writer.WriteLine("TYPE,SCOPE,NAME,DATATYPE");

					// Write out all tags
					count = (int)m_DriverStorage.TagCount;
					for( int index = 0; index < count; index++ )
					{
						TagEntry tag = m_DriverStorage.GetTag(index);
						string entryType;
						if (tag.IsAlias)
							entryType = "ALIAS";
						else
							entryType = "TAG";
						if (tag.ScopeIndex != 0)
						{
							writer.Write(entryType + "," + m_DriverStorage.GetProgramScopeNameByIndex(tag.ScopeIndex) + ",");
						}
						else
						{
							writer.Write(entryType + ",,");
						}

						// Only the name and the quoted type are written here, with no trailing
						// empty columns.
						string specifier = m_DriverStorage.DataTypeName(tag.DataType) + tag.ArrayData.InfoString;
						writer.WriteLine(tag.Name + ",\"" + specifier + "\"");
					}
				}

			}
			catch( Exception ex ) when ( ex is IOException || ex is UnauthorizedAccessException )
			{
				MessageBox.Show( String.Format(m_RM.GetString("IOI_CSV_EXPORT_OPEN_ERROR"), fileName),
					m_RM.GetString("IOI_TITLE_CSV_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// FilterIndex is 1-based, so the first filter exports in the RSLogix layout and every
		/// other filter uses the ROC_ETIP layout.
		/// </summary>
		private void btExport_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = m_RM.GetString("ExportFileDialog.Filter");
			saveFileDialog1.Title = m_RM.GetString("ExportFileDialog.Title");
			saveFileDialog1.FilterIndex = 1;

			if (saveFileDialog1.ShowDialog() != DialogResult.OK)
				return;

			if (saveFileDialog1.FilterIndex == 1)
				exportRSLogix5KCSV(saveFileDialog1.FileName);
			else
				exportProEXCSV(saveFileDialog1.FileName);
		}

		/// <summary>
		/// The height is measured once, in bold, from the first valid item asked for and cached in
		/// m_LBItemHeight (-1 means not yet measured); every later item reuses that value.
		/// </summary>
		private void lbEntryList_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			if( e.Index < 0 || e.Index >= lbEntryList.Items.Count )
				return;

			if(m_LBItemHeight == -1)
			{
				Font itemFont = new Font(lbEntryList.Font, FontStyle.Bold);
				SizeF lbitemHeight = e.Graphics.MeasureString(lbEntryList.Items[e.Index].ToString(), itemFont);
				m_LBItemHeight = (int)Math.Ceiling(lbitemHeight.Height);
			}
			e.ItemHeight = m_LBItemHeight;
		}

		private void chkEnable_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Ignores changes made while m_bChangeEnable is set, which happens only while the code
			// itself sets the check state.
			if (m_bChangeEnable)
				return;
			// Indeterminate restores the disable state saved for each selection; i advances for
			// skipped "!!!" entries too, so each index stays paired with its saved value.
			if (chkEnable.CheckState == CheckState.Indeterminate)
			{
				if (m_bTagDisableStates == null || m_bTagDisableStates.Length == 0)
					return;
				int i = 0;
				foreach( int item in lbEntryList.SelectedIndices )
				{
					string name = m_ListTag[item] as string;
					if (name.IndexOf("!!!") == -1)
					{
						TagEntry tag = m_DriverStorage.GetTag(name);
						tag.IsDisabled = m_bTagDisableStates[i];
					}
					i++;
				}
				UpdateTagCount();
				lbEntryList.Refresh();
			}
		}

		private void chkEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bChangeEnable)
			{
				m_OrigCheckState = chkEnable.CheckState;
				return;
			}

			bool isDisabled;
			if (!chkEnable.Checked)
			{
				// Counts only real tags in the selection; curSelIndex ends at the last one, which
				// is the tag used when exactly one is selected.
				int count = lbEntryList.SelectedItems.Count;
				int curSelIndex = 0;
				string tagName;
				foreach( int item in lbEntryList.SelectedIndices )
				{
					tagName = m_ListTag[item] as string;
					if (tagName.IndexOf("!!!") != -1)
						count--;
					else
						curSelIndex = item;
				}
				if (count == 0)
					return;
				else if (count == 1)
				{
					tagName = m_ListTag[curSelIndex] as string;
					TagEntry tag = m_DriverStorage.GetTag(tagName);
					string trimName;
					// A name with a bracket means an array, so the message names the array instead
					// of the element.
					if (tag.NameWithArray.IndexOf('[') != -1)
						trimName = m_RM.GetString("IOI_MSG_DISABLE_ARRAY") + tag.Name + ".";
					else
						trimName = m_RM.GetString("IOI_MSG_DISABLE_TAG") + tag.NameWithArray + ".";

					// While in-use tracking is on, only an in-use tag prompts; once tracking has
					// stopped, every disable prompts with the alternate message. Answering no puts
					// back m_OrigCheckState with the guard flag set, so this handler does not run
					// its logic again.
					if ((!m_bStopTrackInUseTag && tag.IsInUse && DialogResult.Yes != MessageBox.Show(m_RM.GetString("IOI_MSG_WARN_DEL_TAG") + trimName + m_RM.GetString("IOI_MSG_WARN_CONTINUE"),
						m_RM.GetString("IOI_TITLE_DISABLE_TAG"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) ||
						(m_bStopTrackInUseTag && DialogResult.Yes != MessageBox.Show(m_RM.GetString("IOI_MSG_WARN_ALT_TAG") + trimName + m_RM.GetString("IOI_MSG_WARN_CONTINUE"),
						m_RM.GetString("IOI_TITLE_DISABLE_TAG"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)))
					{
						m_bChangeEnable = true;
						chkEnable.CheckState = m_OrigCheckState;
						m_bChangeEnable = false;
						return;
					}
					m_Changed = IOI_CHANGED_VALUE.CHANGED;
					if (!m_bStopTrackInUseTag)
						m_bInUseTagChanged = true;
				}
				else
				{
					// check if any in-use tag inside
					ArrayList selTags = new ArrayList();
					// Becomes true if tracking has already stopped or any selected tag is in use;
					// once true, the remaining tag lookups are skipped.
					bool newStop = m_bStopTrackInUseTag;
					foreach( int item in lbEntryList.SelectedIndices )
					{
						string name = m_ListTag[item] as string;
						if (name.IndexOf("!!!") == -1)
						{
							if (!newStop)
							{
								TagEntry tag = m_DriverStorage.GetTag(name);
								if (tag.IsInUse)
									newStop = true;
							}
							selTags.Add(name);
						}
					}
					if (newStop)
					{
						if ((!m_bStopTrackInUseTag && DialogResult.Yes != MessageBox.Show(m_RM.GetString("IOI_MSG_WARN_DEL_TAGS") + m_RM.GetString("IOI_MSG_WARN_CONTINUE"),
							m_RM.GetString("IOI_TITLE_DISABLE_TAG"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) ||
							(m_bStopTrackInUseTag && DialogResult.Yes != MessageBox.Show(m_RM.GetString("IOI_MSG_WARN_ALT_TAG") + m_RM.GetString("IOI_MSG_WARN_CONTINUE"),
							m_RM.GetString("IOI_TITLE_DISABLE_TAG"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)))
						{
							m_bChangeEnable = true;
							chkEnable.CheckState = m_OrigCheckState;
							m_bChangeEnable = false;
							return;
						}
					}
					// Unlike the single-tag path, the changed flags are left alone while
					// m_bNewEntry is set.
					if (!m_bNewEntry)
					{
						m_Changed = IOI_CHANGED_VALUE.CHANGED;
						m_bInUseTagChanged = true;
					}
				}
				isDisabled = true;
			}
			else
			{
				isDisabled = false;
			}
			// Applies the chosen state to every selected real tag.
			foreach( int item in lbEntryList.SelectedIndices )
			{
				string name = m_ListTag[item] as string;
				if (name.IndexOf("!!!") == -1)
				{
					TagEntry tag = m_DriverStorage.GetTag(name);
					tag.IsDisabled = isDisabled;
				}
			}
			// Stores the applied state so a later cancelled change returns to it.
			m_OrigCheckState = chkEnable.CheckState;

			UpdateTagCount();
			lbEntryList.Refresh();
		}

		/// <summary>
		/// The scan stops at the first enabled unused tag. If one is found, the user may disable
		/// every enabled unused tag; otherwise, if any disabled tag was seen, the user may
		/// re-enable the disabled tags that are unused. For example, with A in use and disabled and
		/// B unused and enabled, the first branch runs and disables B, leaving A as it is.
		/// </summary>
		private void btOptimize_Click(object sender, System.EventArgs e)
		{
			// Tags are either all unused (need ignore), or 1+ unused (ignore unused and all enabled)
			bool needDisableRest = false;
			bool needEnableRest = false;
			int count = (int)m_DriverStorage.TagCount;
			for(int i = 0; i < count; i++ )
			{
				TagEntry tag = m_DriverStorage.GetTag(i);
				
				if (tag.IsInUse == false && tag.IsDisabled == false)
				{
					needDisableRest = true;
					break;
				}

				if (tag.IsDisabled == true)
				{
					needEnableRest = true;
				}
			}

			// Some tags has been unused
			if (needDisableRest)
			{
				if (DialogResult.Yes != MessageBox.Show(m_RM.GetString("OPTIMIZE_TAG_MSG"), m_RM.GetString("OPTIMIZE_TAG_TITLE"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question))
						return;

				for(int i = 0; i < count; i++ )
				{
					TagEntry tag = m_DriverStorage.GetTag(i);

					if (tag.IsInUse == false && tag.IsDisabled == false)
						tag.IsDisabled = true;
				}
			}
			else // Tags all has been used before
			{
				if (!needEnableRest)
					return;

				if (DialogResult.Yes != MessageBox.Show(m_RM.GetString("OPTIMIZE_TAG_MSG_R"), m_RM.GetString("OPTIMIZE_TAG_TITLE"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question))
						return;

				for(int i = 0; i < count; i++ )
				{
					TagEntry tag = m_DriverStorage.GetTag(i);

					if (tag.IsInUse == false && tag.IsDisabled == true)
						tag.IsDisabled = false;
				}
			}
			// Counts and drawing are refreshed only after a confirmed change; every earlier return
			// leaves them untouched.
			UpdateTagCount();
			lbEntryList.Refresh();
		}

		/// <summary>
		/// Runs only in edit and data type modes and never for base types; the dialog opens with
		/// the type name plus "_Struct" and the type's custom string size, and on OK the filters
		/// are rebuilt and the new name is selected.
		/// </summary>
		private void menuCreateStr_Click(object sender, System.EventArgs e)
		{
			if (m_bEnableEdit == false)
				return;
			if (m_bDataTypeMode)
			{
				ListBoxItem listItem = (ListBoxItem)lbEntryList.SelectedItem;
				//SelectedItem property wants to return an object even if no item is currently selected.
				if(listItem == null || listItem.Index < m_DriverStorage.BaseTypeCount)
					return;

				DataTypeEntry dt = m_DriverStorage.GetDataType(listItem.Index);

				StringStructNameDlg nameDlg = new StringStructNameDlg(m_DriverStorage, m_DriverStorage.GetDTNameWithSuffix(dt.Name, "_Struct"), dt.CustomStringSize);
				if (nameDlg.ShowDialog() == DialogResult.OK)
				{
					UpdateFilters();
					lbEntryList.SetSelected(lbEntryList.FindString(nameDlg.AddedName), true);
				}
				nameDlg.Dispose();
			}
		}

		/// <summary>
		/// A right click selects only the item under the cursor, and only if the click is above the
		/// bottom of the last item.
		/// </summary>
		private void lbEntryList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (m_bEnableEdit && m_bDataTypeMode && e.Button == MouseButtons.Right)
			{
				Point pt = new Point(e.X, e.Y);
				// right click on empty space should not select item
				int iIndex = lbEntryList.IndexFromPoint(pt);

				if (iIndex != -1)
				{
					Rectangle mRect = lbEntryList.GetItemRectangle( lbEntryList.Items.Count-1 );

					// cursor is within valid item boundary?
					if (e.Y < mRect.Bottom)
					{
						// Fix item height adjustment problem
						lbEntryList.SelectedIndex = -1;

						// select item regardless of multi-select
						lbEntryList.SelectedIndex = iIndex;

						// The menu is offered only for user data types with a custom string size
						// above zero.
						ListBoxItem listItem = (ListBoxItem)lbEntryList.SelectedItem;
						//SelectedItem property wants to return an object even if no item is currently selected.
						if(listItem != null && listItem.Index >= m_DriverStorage.BaseTypeCount)
						{
							DataTypeEntry dt = m_DriverStorage.GetDataType(listItem.Index);

							if (dt != null && dt.CustomStringSize > 0)
							{
								// A new menu is built on each click and wired to
								// menuCreateStr_Click, which works on the item selected just
								// above.
								System.Windows.Forms.ContextMenu contextMenu = new System.Windows.Forms.ContextMenu();
								MenuItem menuCreateStr = new MenuItem();
								menuCreateStr.Text = m_RM.GetString("IOI_MENU_CREATE_STRUCT");
								menuCreateStr.Click += new EventHandler(this.menuCreateStr_Click);
								contextMenu.MenuItems.Add(menuCreateStr);
								contextMenu.Show(lbEntryList, pt);
							}
						}
					}
				}
			}
		}
	}
}
