/*
 * Keeps a tag-name text box and a lazily filled tree of tags, structure members and array elements
 * in step, and sets the array-index spinners and bit combo box from the typed path. Typing runs
 * tbTagName_TextChanged, which splits the text with TokenizePath, walks the tree to select the
 * deepest matching node and, through UpdateTagNameBox, rewrites the text from that node. Selecting
 * a node runs tvEntryList_AfterSelect, which writes the node's path back into the text box. Two
 * flags stop these handlers from feeding each other: m_bUpdateSelection is cleared while the text
 * is rewritten, and m_bUpdateText is cleared while the selection is set from typed text. Tree
 * children are built only on expansion, from placeholder nodes whose Tag is null, and each real
 * node's Tag is a NodeInfo pointing at its TagEntry or SubEntry.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.Drivers.ROC_ETIP
{
    public partial class DeviceControl : BradeVel.BaseClasses.EditDriver.DriverControl
    {
        #region Specific Functions

        /// <summary>
        /// Splits a tag path at '.' and '[', dropping the dots but keeping each bracket group
        /// whole, since ']' and ',' are not delimiters. Example: "Tag.Sub[2].5" gives "Tag", "Sub",
        /// "[2]", "5", and "Tag[1,2]" gives "Tag", "[1,2]". Empty segments, as in "a..b", are
        /// dropped, and a trailing dot yields no segment, so "Tag." gives only "Tag". An empty
        /// string gives an empty list.
        /// </summary>
        private ArrayList TokenizePath(string strPath)
        {
            ArrayList tokens = new ArrayList();

            char[] delimiters = {'.', '['};
            int delimLoc;

            // When the path starts with a delimiter, the rest is returned as one segment without
            // further splitting, so ".a.b" gives just "a.b".
            if((delimLoc = strPath.IndexOfAny(delimiters))==0)
            {
                tokens.Add(strPath.Substring(1));
                return tokens;  
            }

                        
            while (delimLoc != -1)
            {
                string newToken;
                // Every segment after the first starts with the delimiter that ended the previous
                // one; a leading dot is skipped here, while a leading '[' stays in the token.
                if (strPath[0] == '.')
                {
                    newToken = strPath.Substring(1, delimLoc - 1);
                }
                else
                {
                    newToken = strPath.Substring(0, delimLoc);
                }
                // Cuts off the token but keeps its closing delimiter at the front, which is why
                // the next search starts at index 1.
                strPath = strPath.Remove(0, delimLoc);
               
                delimLoc = strPath.IndexOfAny(delimiters, 1);
                // For the final segment a leading dot is stripped here, so the tail added after
                // the loop holds only the name or number.
                if (delimLoc == -1 && strPath[0] == '.')
                {
                    strPath = strPath.Remove(0, 1);
                }

                if (newToken.Length > 0)
                {
                    tokens.Add(newToken);
                }
            }
            
            // The remainder after the last delimiter is the final segment; it is empty when the
            // path ended with a dot.
            if (strPath.Length > 0)
            {
                tokens.Add(strPath);
            }

            return tokens;
        }

        /// <summary>
        /// Reads a bracketed index list such as "[1,2]" into indexVals, replacing the caller's
        /// array with a new one of length dim. Fewer values than dim leave the rest at 0, so "[3]"
        /// with dim 3 gives 3, 0, 0 and true. Missing brackets, non-numbers, negative values or
        /// more values than dim give false with all entries 0; a dim outside 1 to 3 gives false and
        /// leaves the array untouched.
        /// </summary>
        private bool parseArrayIndexStr(string indexStr, int dim, ref int[] indexVals)
        {
            if (dim > 3 || dim <= 0)
            {
                return false;
            }

            indexVals = new int[dim];

            if (indexStr[0] != '[' || indexStr[indexStr.Length - 1] != ']')
            {
                for (int i = 0; i < dim; i++)
                {
                    indexVals[i] = 0;
                }
                return false;
            }


            int strCount = 0;
            
            try
            {
                // Strips the surrounding brackets, so "[1,2]" becomes "1,2".
                string valStr = indexStr.Substring(1, indexStr.Length - 2);

                char[] delimiters = {','};
                int delimLoc;
                // Without a comma the whole inner text is one value, parsed after the loop.
                if ((delimLoc = valStr.IndexOfAny(delimiters)) != -1)
                {

                    while (delimLoc != -1)
                    {
                        string newToken;
                        if (valStr[0] == ',')
                        {
                            newToken = valStr.Substring(1, delimLoc - 1);
                        }
                        else
                        {
                            newToken = valStr.Substring(0, delimLoc);
                        }
                        // Same walk as TokenizePath: each later piece starts with its comma, which
                        // is skipped when the token is cut out. For "1,2" the loop stores 1 and
                        // leaves "2" for the final parse.
                        valStr = valStr.Remove(0, delimLoc);

                        delimLoc = valStr.IndexOfAny(delimiters, 1);
                        if (delimLoc == -1 && valStr[0] == ',')
                        {
                            valStr = valStr.Remove(0, 1);
                        }

                        // A value past dim throws IndexOutOfRangeException, which the catch turns
                        // into a false result.
                        indexVals[strCount++] = Int32.Parse(newToken);
                    }
                }
                indexVals[strCount] = Int32.Parse(valStr);

                if (Array.Exists(indexVals, delegate(int v) { return v < 0; }))
                {
                    for (int i = 0; i < dim; i++)
                    {
                        indexVals[i] = 0;
                    }
                    return false;
                }

            }
            catch 
            {
                // Parse failures, overflow and index overruns all end here with the array zeroed.
                for (int i = 0; i < dim; i++)
                {
                    indexVals[i] = 0;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Matches the typed path against the tree, then sets the spinners, bit box and Enter
        /// button. Models below 4 are left alone. While UpdateTagNameBox writes the text
        /// (m_bUpdateSelection false), no matching is done and the controls are set from the
        /// current selection with bit 0 and index 0.
        /// </summary>
        private void tbTagName_TextChanged(object sender, System.EventArgs e)
        {
            if (Model < 4)
            {
                return;
            }

            int nativeBitIndex = 0;
            bool bUseNativeBitIndex = false;

            ArrayList splitArrayValue=null;
            if(m_bUpdateSelection)
            {
                if(tbTagName.Text.Length == 0)
                {
                    BtnEnt.Enabled = false;
                    return;
                }

                // Stops tvEntryList_AfterSelect from rewriting the text while nodes are selected
                // below.
                m_bUpdateText = false;

                
                // Cleared first so that no match at the top level leaves nothing selected, which
                // disables the controls further down.
                tvEntryList.SelectedNode = null;
                splitArrayValue = TokenizePath(tbTagName.Text);


                TreeNodeCollection subNodes = tvEntryList.Nodes;
                bool bFound = false;
                // Each segment is looked up among the children of the last matched node, compared
                // in upper case after DriverStorage.RemoveArrayData. An unmatched segment leaves
                // the level and selection as they were, so bFound ends up telling only whether the
                // last segment matched.
                foreach (string splitValue in splitArrayValue)
                {
                    bFound = false;
                    foreach (TreeNode node in subNodes)
                    {
                        if (DriverStorage.RemoveArrayData(node.Text).ToUpper() == splitValue.ToUpper())
                        {
                            node.Expand();
                            subNodes = node.Nodes;
                            tvEntryList.SelectedNode = node;
                            bFound = true;
                            break;
                        }

                    }
                }

                // A match rewrites the text from the node's own texts, so "tag" takes the node's
                // spelling; while the text ends in '.', the next member is still being typed and
                // the text is left alone.
                if (bFound && tbTagName.Text[tbTagName.Text.Length - 1] != '.')
                {
                    UpdateTagNameBox(tvEntryList.SelectedNode);

                    // Puts the caret at the end so typing continues after the rewritten text.
                    tbTagName.SelectionStart = tbTagName.Text.Length;
                    tbTagName.SelectionLength = 0;
                }
                m_bUpdateText = true;

                // With two or more segments, the last one is read as a bit number, e.g. 5 in
                // "Tag.5". Anything that is not an integer gives -1, so no bit is used.
                if (splitArrayValue.Count > 0)
                {
                    try
                    {
                        if (splitArrayValue.Count < 2)
                        {
                            nativeBitIndex = 0;

                        }
                        else
                        {
                            nativeBitIndex = Int32.Parse(splitArrayValue[splitArrayValue.Count - 1] as string);
                        }
                    }
                    catch
                    {
                        nativeBitIndex = -1;
                    }

                }

            }

            // With no node matched or selected, the spinners, bit box and Enter button are all
            // disabled.
            if (tvEntryList.SelectedNode == null)
            {
                udDim0.Enabled = false;
                udDim1.Enabled = false;
                udDim2.Enabled = false;

                cbNativeBit.Enabled = false;

                BtnEnt.Enabled = false;

                return;

            }

            // Only nodes drawn in black can be entered; array element nodes built in
            // tvEntryList_BeforeExpand are dark gray.
            BtnEnt.Enabled = (tvEntryList.SelectedNode.ForeColor == Color.Black);


            int[] splitArrayIndex = new int[3];

            NodeInfo nodeInfoValue = (NodeInfo)tvEntryList.SelectedNode.Tag;

            // Structure members carry a SubEntry, which has one array dimension at most.
            if (nodeInfoValue.IsChild)
            {
                SubEntry subEntryValue = (SubEntry)nodeInfoValue.Tag;
                UpdateBitCtrls(subEntryValue.DataType);
                // A bit number inside the combo box list counts as given. A single segment gives
                // 0, which also counts, and the index parse below is then skipped because there is
                // no second-to-last segment.
                if (cbNativeBit.Enabled == true)
                {
                    if (nativeBitIndex < 0 || nativeBitIndex >= cbNativeBit.Items.Count)
                    {
                        nativeBitIndex = 0;
                    }
                    else
                    {
                        bUseNativeBitIndex = true;
                    }

                    cbNativeBit.SelectedIndex = nativeBitIndex;
                }

                // The index spinner is used only for arrays of types without members; arrays of
                // structures are reached through their element nodes.
                if (subEntryValue.ArrayDim > 0 && m_DriverStorage.GetDataType(subEntryValue.DataType).SubItems.Count == 0)
                {
                    udDim0.Enabled = true;
                    udDim0.Maximum = subEntryValue.ArrayDim - 1;

                    splitArrayIndex[0] = 0;
                    // When a bit number was given, the index group is the segment before it.
                    // Example: "Tag[3].5" splits into "Tag", "[3]", "5", giving bit 5 and index 3;
                    // "Tag[3]" has no valid bit, so "[3]" is read from the last segment.
                    if (bUseNativeBitIndex)
                    {
                        if (splitArrayValue != null && splitArrayValue.Count > 1 && !parseArrayIndexStr(splitArrayValue[splitArrayValue.Count - 2] as string, 1, ref splitArrayIndex))
                        {
                            splitArrayIndex[0] = 0;
                        }
                    }
                    else
                    {
                        if (splitArrayValue != null && !parseArrayIndexStr(splitArrayValue[splitArrayValue.Count - 1] as string, 1, ref splitArrayIndex))
                        {
                            splitArrayIndex[0] = 0;
                        }
                    }

                    // An index past the end is clamped to the last element rather than rejected,
                    // e.g. "[9]" on a 5-element array shows 4.
                    if (splitArrayIndex[0] > udDim0.Maximum)
                        splitArrayIndex[0] = (int)udDim0.Maximum;
                    udDim0.Value = splitArrayIndex[0];


                }
                else
                {
                    udDim0.Enabled = false;
                    udDim0.Value = 0;
                }


                udDim1.Enabled = false;
                udDim2.Enabled = false;
                udDim1.Value = 0;
                udDim2.Value = 0;

                return;
            }
            // Scope nodes get no spinner or bit changes; only the Enter button state set above
            // applies.
            if (!nodeInfoValue.IsScope)
            {
                TagEntry tagEntryValue = (TagEntry)nodeInfoValue.Tag;
                UpdateBitCtrls(tagEntryValue.DataType);
                if (cbNativeBit.Enabled == true)
                {

                    if (nativeBitIndex < 0 || nativeBitIndex >= cbNativeBit.Items.Count)
                    {
                        nativeBitIndex = 0;
                    }
                    else
                    {
                        bUseNativeBitIndex = true;
                    }

                    cbNativeBit.SelectedIndex = nativeBitIndex;

                }

                // Zeroed here because parseArrayIndexStr runs only when text was parsed, so these
                // defaults remain when the selection came from the tree.
                splitArrayIndex[0] = splitArrayIndex[1] = splitArrayIndex[2] = 0;

                // Each spinner's maximum is that dimension's size minus 1, e.g. a Dim1 of 4 allows
                // 0 to 3; more dimensions enable more spinners.
                if (tagEntryValue.ArrayData.NumOfDim > 0 && m_DriverStorage.GetDataType(tagEntryValue.DataType).SubItems.Count == 0  )
                {
                    udDim0.Enabled = true;
                    udDim0.Maximum = tagEntryValue.ArrayData.Dim0 - 1;
                    if (tagEntryValue.ArrayData.NumOfDim > 1)
                    {
                        udDim1.Enabled = true;
                        udDim1.Maximum = tagEntryValue.ArrayData.Dim1 - 1;
                        if (tagEntryValue.ArrayData.NumOfDim > 2)
                        {
                            udDim2.Enabled = true;
                            udDim2.Maximum = tagEntryValue.ArrayData.Dim2 - 1;

                            if (bUseNativeBitIndex)
                            {
                                // When called, parseArrayIndexStr replaces splitArrayIndex with an
                                // array of length 3 here, 2 in the two-dimension branch and 1 in
                                // the one-dimension branch, matching the indexes read afterwards.
                                if (splitArrayValue != null && splitArrayValue.Count > 1 && !parseArrayIndexStr(splitArrayValue[splitArrayValue.Count - 2] as string, 3, ref splitArrayIndex))
                                {
                                    splitArrayIndex[0] = 0;
                                    splitArrayIndex[1] = 0;
                                    splitArrayIndex[2] = 0;
                                }
                            }
                            else
                            {
                                if (splitArrayValue != null && !parseArrayIndexStr(splitArrayValue[splitArrayValue.Count - 1] as string, 3, ref splitArrayIndex))
                                {
                                    splitArrayIndex[0] = 0;
                                    splitArrayIndex[1] = 0;
                                    splitArrayIndex[2] = 0;
                                }
                            }

                            if (splitArrayIndex[2] > udDim2.Maximum)
                                splitArrayIndex[2] = (int)udDim2.Maximum;
                            udDim2.Value = splitArrayIndex[2];

                        }
                        else
                        {
                            udDim2.Enabled = false;
                            udDim2.Value = 0;

                            if (bUseNativeBitIndex)
                            {
                                if (splitArrayValue != null && splitArrayValue.Count > 1 && !parseArrayIndexStr(splitArrayValue[splitArrayValue.Count - 2] as string, 2, ref splitArrayIndex))
                                {
                                    splitArrayIndex[0] = 0;
                                    splitArrayIndex[1] = 0;
                                }
                            }
                            else
                            {
                                if (splitArrayValue != null && !parseArrayIndexStr(splitArrayValue[splitArrayValue.Count - 1] as string, 2, ref splitArrayIndex))
                                {
                                    splitArrayIndex[0] = 0;
                                    splitArrayIndex[1] = 0;
                                }
                            }
                        }


                        // Each dimension is clamped to its own spinner's maximum before that
                        // spinner's value is set.
                        if (splitArrayIndex[1] > udDim1.Maximum)
                            splitArrayIndex[1] = (int)udDim1.Maximum;
                        udDim1.Value = splitArrayIndex[1];




                    }
                    else
                    {

                        udDim1.Enabled = false;
                        udDim2.Enabled = false;
                        udDim1.Value = 0;
                        udDim2.Value = 0;

                        if (bUseNativeBitIndex)
                        {
                            if (splitArrayValue != null && splitArrayValue.Count > 1 && !parseArrayIndexStr(splitArrayValue[splitArrayValue.Count - 2] as string, 1, ref splitArrayIndex))
                            {
                                splitArrayIndex[0] = 0;
                            }
                        }
                        else
                        {
                            if (splitArrayValue != null && !parseArrayIndexStr(splitArrayValue[splitArrayValue.Count - 1] as string, 1, ref splitArrayIndex))
                            {
                                splitArrayIndex[0] = 0;
                            }
                        }

                    }




                    if (splitArrayIndex[0] > udDim0.Maximum)
                        splitArrayIndex[0] = (int)udDim0.Maximum;
                    udDim0.Value = splitArrayIndex[0];


                }
                else
                {
                    udDim0.Enabled = false;
                    udDim1.Enabled = false;
                    udDim2.Enabled = false;
                    udDim0.Value = 0;
                    udDim1.Value = 0;
                    udDim2.Value = 0;
                }





            }
        }

        /// <summary>
        /// Fills the bit combo box for a data type code, only in the "guibitdevice" group; in other
        /// groups the box is left as it is. Codes 0, 2 and 6 get 16, 32 and 64 two-digit entries
        /// ("00" to "15" and so on), code 3 gets eight one-digit entries "0" to "7", and any other
        /// code disables the box. Each filled list starts with its first entry selected.
        /// </summary>
        private void UpdateBitCtrls(int dataType)
        {
            bool bUseNativeBitIndex = false;
            if (Group == "guibitdevice")
            {
                bUseNativeBitIndex = true;
            }

            if (bUseNativeBitIndex)
            {
                // Cleared first so entries from a previously shown data type do not remain.
                cbNativeBit.Items.Clear();

                switch (dataType)
                {
                    case 0:
                        for (long i = 0; i < 16; i++)
                        {
                            cbNativeBit.Items.Add(i.ToString("D2"));
                        }

                        cbNativeBit.SelectedIndex = 0;
                        cbNativeBit.Enabled = true;
                        break;
                    case 2:
                        for (long i = 0; i < 32; i++)
                        {
                            cbNativeBit.Items.Add(i.ToString("D2"));
                        }

                        cbNativeBit.SelectedIndex = 0;
                        cbNativeBit.Enabled = true;
                        break;
                    case 6:
                        for (long i = 0; i < 64; i++)
                        {
                            cbNativeBit.Items.Add(i.ToString("D2"));
                        }

                        cbNativeBit.SelectedIndex = 0;
                        cbNativeBit.Enabled = true;
                        break;
                    case 3:
                        for (long i = 0; i < 8; i++)
                        {
                            cbNativeBit.Items.Add(i.ToString());
                        }

                        cbNativeBit.SelectedIndex = 0;
                        cbNativeBit.Enabled = true;
                        break;

                    default:
                        cbNativeBit.Enabled = false;
                        break;

                }

            }


        }

        /// <summary>
        /// A double-click on a node's label tries to enter the typed path: when the text is not
        /// empty and UpdateData(true) returns 0 the control is closed, otherwise the text is
        /// selected and a beep sounds. A double-click on the row outside the label only selects
        /// that node.
        /// </summary>
        private void tvEntryList_DoubleClick(object sender, System.EventArgs e)
        {
            TreeView tmpTreeView = (TreeView)sender;
            // The event carries no coordinates, so the cursor's screen position is converted to
            // the tree's client coordinates.
            Point point = tmpTreeView.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            TreeNode curNode = tmpTreeView.GetNodeAt(point);
            if (curNode == null)
                return;
            Rectangle rect = curNode.Bounds;
            if ((rect.Contains(point) == false))
                // blank space
                tmpTreeView.SelectedNode = curNode;
            else
            {
                // curNode
                if (tbTagName.Text.Length > 0 && UpdateData(true) == 0)
                {
                    PerformClosed(this, new System.EventArgs());
                }
                else
                {
                    tbTagName.SelectAll();
                    tbTagName.Focus();
                    MessageBeep(0);
                }
            }
        }

        /// <summary>
        /// Builds a node's children on first expansion. A node not yet filled has one placeholder
        /// child whose Tag is null; a non-null first child means the children already exist.
        /// </summary>
        private void tvEntryList_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {

            if (e.Node.Nodes[0].Tag != null)
            {
                return;
            }

            // Removes the placeholder before the real children are added.
            e.Node.Nodes.Clear();

            NodeInfo expandInfo = (NodeInfo)e.Node.Tag;
            uint numOfDim = 0, dim0 = 0, dim1 = 0, dim2 = 0;

            UInt16 dataType = 0;
            // A SubEntry gives one dimension at most, taken from ArrayDim; a TagEntry gives up to
            // three.
            if (expandInfo.IsChild)
            {
                dataType = ((SubEntry)expandInfo.Tag).DataType;
                dim0 = ((SubEntry)expandInfo.Tag).ArrayDim;
                if (dim0 > 0)
                {
                    numOfDim = 1;
                }
            }
            else
            {
                TagEntry entryCurNode = (TagEntry)expandInfo.Tag;
                numOfDim = entryCurNode.ArrayData.NumOfDim;
                dataType = entryCurNode.DataType;
                if (numOfDim > 0)
                {
                    dim0 = entryCurNode.ArrayData.Dim0;
                }

                if (numOfDim > 1)
                {
                    dim1 = entryCurNode.ArrayData.Dim1;
                }

                if (numOfDim == 3)
                {
                    dim2 = entryCurNode.ArrayData.Dim2;

                }
                
            }

            // For bit devices a "LINT_TC" type gets no children, and since the placeholder is
            // already gone the node stays empty.
            if (Group == "guibitdevice")
            {
                DataTypeEntry entryDataType = m_DriverStorage.GetDataType(dataType);
                if (entryDataType.Name == "LINT_TC")
                {
                    return;
                }
            }



            // An array node that is not itself an element gets one child per element; element
            // nodes and non-arrays go to AddDataType below with their data type. Elements are
            // listed with the last index changing fastest, e.g. dims 2 by 3 give "[0,0]", "[0,1]",
            // "[0,2]", "[1,0]" and so on, six nodes. More than three dimensions adds nothing.
            if (numOfDim != 0 && !expandInfo.IsArrayInfo)
            {
                switch (numOfDim)
                {
                    case 1:
                        for (uint i = 0; i < dim0; i++)
                        {
                            string strTagName = string.Format("[{0}]", i);
                            TreeNode newNode = e.Node.Nodes.Add(strTagName);

                            // Each element shares the parent's TagEntry or SubEntry and Index, and
                            // is marked IsArrayInfo so UpdateTagNameBox writes its text without a
                            // dot and its own expansion goes to members.
                            NodeInfo newInfo = new NodeInfo();
                            newInfo.Index = expandInfo.Index;
                            newInfo.IsArrayInfo = true;
                            newInfo.Tag = expandInfo.Tag;
                            newInfo.IsChild = expandInfo.IsChild;
                            newNode.Tag = newInfo;

                            newNode.ForeColor = Color.DarkSlateGray;

                            // The placeholder makes the element expandable, so its members are
                            // built only when it is opened.
                            TreeNode dummyNode = newNode.Nodes.Add("DummyNode");
                            dummyNode.Tag = null;
                        }
                        return;
                    case 2:

                        for (uint i = 0; i < dim0; i++)
                        {
                            for (uint j = 0; j < dim1; j++)
                            {
                                string strTagName = string.Format("[{0},{1}]", i, j);
                                TreeNode newNode = e.Node.Nodes.Add(strTagName);

                                NodeInfo newInfo = new NodeInfo();
                                newInfo.Index = expandInfo.Index;
                                newInfo.IsArrayInfo = true;
                                newInfo.Tag = expandInfo.Tag;
                                newInfo.IsChild = expandInfo.IsChild;
                                newNode.Tag = newInfo;

                                newNode.ForeColor = Color.DarkSlateGray;

                                TreeNode dummyNode = newNode.Nodes.Add("DummyNode");
                                dummyNode.Tag = null;
                            }
                        }

                        return;
                    case 3:
                        for (uint i = 0; i < dim0; i++)
                        {
                            for (uint j = 0; j < dim1; j++)
                            {
                                for (uint k = 0; k < dim2; k++)
                                {
                                    string strTagName = string.Format("[{0},{1},{2}]", i, j, k);
                                    TreeNode newNode = e.Node.Nodes.Add(strTagName);

                                    NodeInfo newInfo = new NodeInfo();
                                    newInfo.Index = expandInfo.Index;
                                    newInfo.IsArrayInfo = true;
                                    newInfo.Tag = expandInfo.Tag;
                                    newInfo.IsChild = expandInfo.IsChild;
                                    newNode.Tag = newInfo;

                                    newNode.ForeColor = Color.DarkSlateGray;

                                    TreeNode dummyNode = newNode.Nodes.Add("DummyNode");
                                    dummyNode.Tag = null;
                                }
                            }
                        }

                        return;
                    default:
                        return;
                }
            }

            // subItem
            DataTypeEntry dtEntry = m_DriverStorage.GetDataType(dataType);
            AddDataType(dtEntry, e.Node);
        }


        /// <summary>
        /// Writes a node's path into the text box by walking up to the root. Element texts such as
        /// "[2]" are added as they are, other nodes get a leading dot and
        /// DriverStorage.RemoveArrayData, so root "Tag", element "[2]" and member "Sub" give
        /// "Tag[2].Sub".
        /// </summary>
        private void UpdateTagNameBox(TreeNode node)
        {

            // Each Text assignment below raises tbTagName_TextChanged; with this flag off that
            // handler skips path matching and does not reselect nodes.
            m_bUpdateSelection = false;

            TreeNode curNode = node;

            // The walk runs leaf to root, and a Stack enumerates the last pushed item first,
            // giving root-to-leaf order.
            Stack reverseVal = new Stack();

            while (curNode.Parent != null)
            {
                NodeInfo nodeInfoValue = (NodeInfo)curNode.Tag;
                if (nodeInfoValue.IsArrayInfo)
                {
                    reverseVal.Push(curNode.Text);
                }
                else
                {
                    reverseVal.Push("." + DriverStorage.RemoveArrayData(curNode.Text));
                }


                curNode = curNode.Parent;

            }

            tbTagName.Text = DriverStorage.RemoveArrayData(curNode.Text);
            IEnumerator enumerator = reverseVal.GetEnumerator();
            while (enumerator.MoveNext())
            {
                tbTagName.Text = tbTagName.Text + enumerator.Current;
            }

            m_bUpdateSelection = true;

        }


        /// <summary>
        /// Skipped while tbTagName_TextChanged is selecting nodes itself, so the typed text is not
        /// overwritten mid-match.
        /// </summary>
        private void tvEntryList_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (!m_bUpdateText)
            {
                return;
            }

            UpdateTagNameBox(e.Node);

        }


        /// <summary>
        /// Shows the hovered node's text and data type name as a tooltip, and an empty tooltip over
        /// blank space, placeholder nodes with a null Tag, or nodes holding neither a TagEntry nor
        /// a SubEntry.
        /// </summary>
        private void tvEntryList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TreeNode tmpNode = tvEntryList.GetNodeAt(e.X, e.Y);


            string strToolTip = "";
            bool bExec = false;

            if (tmpNode != null)
            {
                NodeInfo nodeIndo = (NodeInfo)tmpNode.Tag;

                DataTypeEntry dataTypeEntry = null;
                if (nodeIndo != null)
                {
                    if (nodeIndo.Tag is TagEntry)
                    {
                        TagEntry tagEntry = (TagEntry)nodeIndo.Tag;
                        dataTypeEntry = m_DriverStorage.GetDataType(tagEntry.DataType);

                        bExec = true;
                    }
                    else if (nodeIndo.Tag is SubEntry)
                    {
                        SubEntry subEntry = (SubEntry)nodeIndo.Tag;
                        dataTypeEntry = m_DriverStorage.GetDataType(subEntry.DataType);

                        bExec = true;
                    }

                    if (bExec)
                    {
                        strToolTip = tmpNode.Text + "  " + m_RM.GetString("TIP_DATATYPE") + dataTypeEntry.Name;

                        // Set only when the text differs, since this handler runs on every mouse
                        // move.
                        if (strToolTip != ttTagInformation.GetToolTip(tvEntryList))
                        {
                            ttTagInformation.SetToolTip(tvEntryList, strToolTip);
                        }
                        return;
                    }
                }
            }

            ttTagInformation.SetToolTip(tvEntryList, "");


        }

        #endregion
    }

    /// <summary>
    /// Payload kept in each tree node's Tag. Tag holds the TagEntry or SubEntry, IsChild marks a
    /// SubEntry, IsArrayInfo marks an element node and IsScope a scope node, which the text handler
    /// gives no spinner or bit settings. Index is copied unchanged onto element nodes.
    /// </summary>
    public class NodeInfo
    {
        public bool IsScope = false;
        public bool IsChild = false;
        public bool IsArrayInfo = false;
        public Object Tag = null;
        public int Index = 0;
    }
}
