using System;
using System.Collections;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// The tags of a tag database, keyed "SSSS!NAME" (scope index in hex, upper-case name) and
	/// kept sorted by the comparer. The position of a tag is the same whether it is read by index
	/// or by array index, and it is the order the tags are saved in.
	/// </summary>
	public class DriverTagList : SortedList
	{
		public DriverTagList(IComparer comparer) : base(comparer)
		{
		}

		public object GetByArrayIndex(int index)
		{
			return GetByIndex(index);
		}

		/// <summary>
		/// Re-keys an entry (a renamed tag) and sets its value.
		/// </summary>
		public void Edit(string oldKey, string newKey, object value)
		{
			Remove(oldKey);
			Add(newKey, value);
		}
	}

	/// <summary>
	/// Orders strings (tag keys) by their upper-case form.
	/// </summary>
	public class UpperCompare : IComparer
	{
		public int Compare(object x, object y)
		{
			return String.CompareOrdinal(x.ToString().ToUpper(), y.ToString().ToUpper());
		}
	}

	/// <summary>
	/// Orders list entries (ListBoxItem or string) by their text, ignoring case.
	/// </summary>
	public class CompareClass : IComparer
	{
		public int Compare(object x, object y)
		{
			return String.Compare(x.ToString(), y.ToString(), true);
		}
	}

	/// <summary>
	/// A list or combo entry: the text shown and the number behind it (a data type index, or a
	/// negative filter code).
	/// </summary>
	public class ListBoxItem
	{
		private string m_Text;
		private int m_Index;

		public ListBoxItem(string text, int index)
		{
			m_Text = text;
			m_Index = index;
		}

		public int Index
		{
			get { return m_Index; }
		}

		public override string ToString()
		{
			return m_Text;
		}
	}

	/// <summary>
	/// A list of scope names (Type 0: the program names); saved as type, count and the names.
	/// </summary>
	public class Scope
	{
		public ushort Type = 0;
		public ArrayList Names = new ArrayList();

		public uint SizeOf()
		{
			uint size = 2 + 2;
			foreach (string name in Names)
				size += (uint)DriverStorage.GetStringWriteLength(name.Length);
			return size;
		}
	}
}
