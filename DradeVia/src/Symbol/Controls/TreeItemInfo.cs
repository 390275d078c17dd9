/*
 * Holds the data stored in a symbol tree node's Tag: a base name, the array-group flag with its
 * current and maximum index, and the parent node. Caption appends "[Index]" for groups. GetPath
 * joins captions up the parent chain with '.'. IsChoiceNodeAndUpdateIndex matches a path token
 * against a node.
 */
using System;
using System.Windows.Forms;

namespace DradeVia.Symbol.Controls
{
	internal class TreeItemInfo
	{
		private string name = "";
		internal bool ArrayGroup;
		internal int Index;
		internal int ArrayMaxCount;
		internal System.Windows.Forms.TreeNode ParentTreeNode;
		
		internal TreeItemInfo(){}

		/// <summary>
		/// An empty token never matches. For a group, "Grp[2]" matches name "Grp", sets Index to 2
		/// and refreshes the text to "Grp[2]".
		/// </summary>
		internal static bool IsChoiceNodeAndUpdateIndex(System.Windows.Forms.TreeNode node,string token)
		{
			if(token != "")
			{
				TreeItemInfo info = (TreeItemInfo)node.Tag;
				if(info.ArrayGroup == true)
				{
					string ArrayGr = GetNameFromGrIndex(token);
					if(info.name == ArrayGr)
					{
						info.Index = GroupIndex(token);
						node.Text = info.Caption;
						return true;
					}
				}
				else
				{
					if(info.Caption == token)
						return true;
				}
				return false;
			}
			return false;
		}

		internal string Caption
		{
			get
			{
				if(ArrayGroup == true)
				{
					return name+"["+Index.ToString()+"]";
				}
				else
				{
					return name;
				}
			}
			set
			{
				name = value;
			}
		}

		/// <summary>
		/// Returns 0 when a bracket is missing or the text between the brackets is not a valid
		/// integer.
		/// </summary>
		internal static int GroupIndex(string gr_index)
		{
			try
			{
				if((gr_index.IndexOf("[") != -1) && (gr_index.IndexOf("]") != -1))
				{
					string str = gr_index.Substring(gr_index.IndexOf("[")+1,(gr_index.IndexOf("]") - gr_index.IndexOf("[") -1));
					return int.Parse(str);
				}
				else
					return 0;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.Message);
			}
			return 0;
		}
		private static string GetNameFromGrIndex(string gr_index)
		{
			if((gr_index.IndexOf("[") == -1))
			{
				return gr_index;
			}
			return gr_index.Substring(0,gr_index.IndexOf("["));
		}

		/// <summary>
		/// Recursion stops at a node with a null ParentTreeNode, the first symbol under a sheet.
		/// </summary>
		internal static string GetPath(TreeItemInfo current_info)
		{
			if(current_info.ParentTreeNode == null)
			{
				return current_info.Caption;
			}
			string str = "";

			System.Windows.Forms.TreeNode parent = current_info.ParentTreeNode;

			str = GetPath((TreeItemInfo)parent.Tag)+'.'+current_info.Caption;

			return str;
		}
	}
}
