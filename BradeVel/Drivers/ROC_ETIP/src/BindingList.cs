/*
 * Holds rows in an ArrayList and exposes them to a Windows Forms DataGrid through IBindingList,
 * raising a ListChanged notification after each change to its contents so the grid can redraw.
 * Sorting happens in place: ApplySort stores the property and direction, then passes the list
 * itself as the IComparer to ArrayList.Sort, so Compare reads that shared sort state. New rows
 * come from cloning a template object, and comparers registered by property name override the
 * default ordering.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace BradeVel.Drivers.ROC_ETIP 
{
	/// <summary>
	/// Summary description for BindingList.
	/// </summary>
	public class BindingList : IBindingList, IList, ICollection, IEnumerable, IComparer
	{
		/// <summary>
		/// Grid whose current cell AddNew saves and restores; AddNew needs it non-null whenever the
		/// new item is not an IEditableObject.
		/// </summary>
		private DataGrid datagrid = null;
		private ListChangedEventHandler eListChanged = null;
		private ArrayList list = new ArrayList();
		private PropertyDescriptor sortProperty = null;
		private ListSortDirection sortDirection = ListSortDirection.Ascending;
		/// <summary>
		/// Template that AddNew clones for each new row; AddNew needs it non-null.
		/// </summary>
		private ICloneable addNewClone = null;
		/// <summary>
		/// Maps a PropertyDescriptor name to the IComparer that Compare uses for that property.
		/// </summary>
		private Hashtable comparers = new Hashtable();

		public BindingList(DataGrid datagrid, ICloneable addNewClone)
		{
			this.datagrid = datagrid;
			this.addNewClone = addNewClone;
		}

		public BindingList(DataGrid datagrid, ICloneable addNewClone, ICollection collection)
		{
			this.datagrid = datagrid;
			this.addNewClone = addNewClone;
			list.AddRange(collection);
		}

		/// <summary>
		/// Replaces any comparer already stored under the name; passing null only removes it, so
		/// Compare falls back to IComparable or string ordering.
		/// </summary>
		public void SetComparer(IComparer comparer, string propertyName)
		{
			if (comparers.ContainsKey(propertyName))
				comparers.Remove(propertyName);
			if (comparer != null)
				comparers.Add(propertyName,comparer);
		}
		
		#region Implements IBindingList

		public event ListChangedEventHandler ListChanged
		{
			add
			{
				eListChanged += value;
			}
			remove 
			{
				eListChanged -= value;
			}
		}

		/// <summary>
		/// Exceptions from any handler are swallowed so a failing subscriber cannot abort the list
		/// operation that raised the event; handlers after the failing one in the invocation list
		/// are not called.
		/// </summary>
		private void OnListChanged(ListChangedEventArgs e)
		{
			try
			{
				if (eListChanged != null)
					eListChanged(this,e);
			} 
			catch {}
		}

		/// <summary>
		/// Only records the property as the sort key with ascending order; items are not reordered
		/// and no event is raised.
		/// </summary>
		public void AddIndex(PropertyDescriptor property)
		{
			this.sortProperty = property;
			this.sortDirection = ListSortDirection.Ascending;
		}

		public void RemoveIndex(PropertyDescriptor property)
		{
			this.sortProperty = null;
			this.sortDirection = ListSortDirection.Ascending;
		}

		public bool AllowNew
		{
			get
			{
				return true;
			}
		}

		public bool AllowEdit
		{
			get
			{
				return true;
			}
		}

		public bool AllowRemove
		{
			get
			{
				return true;
			}
		}

		public bool SupportsSorting
		{
			get
			{
				// Yes we do support sorting
				return true;
			}
		}

		public bool SupportsSearching
		{
			get
			{
				// Yes we do support searching
				return true;
			}
		}

		public bool SupportsChangeNotification
		{
			get 
			{
				// Yes we do send notification
				return true;
			}
		}

		public bool IsSorted
		{
			get
			{
				return (this.sortProperty != null);
			}
		}

		public PropertyDescriptor SortProperty
		{
			get
			{
				return this.sortProperty;
			}
		}

		public ListSortDirection SortDirection
		{
			get
			{
				return this.sortDirection;
			}
		}

		/// <summary>
		/// Sort state must be set before ArrayList.Sort because Sort calls back into Compare on
		/// this object; the Reset tells the grid that any row may have moved.
		/// </summary>
		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			this.sortProperty = property;
			this.sortDirection = direction;
			list.Sort(this);
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset,-1));
		}

		/// <summary>
		/// Clears the sort state but leaves the items in their current, already sorted order.
		/// </summary>
		public void RemoveSort()
		{
			this.sortProperty = null;
			this.sortDirection = ListSortDirection.Ascending;
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset,-1));
		}

		/// <summary>
		/// Scans in list order and returns -1 when no item's property value equals key;
		/// Object.Equals treats two nulls as equal, so a null key matches an item whose value is
		/// null.
		/// </summary>
		public int Find(PropertyDescriptor property, object key)
		{
			foreach (object o in list)
			{
				if (Object.Equals(property.GetValue(o),key))
				{
					return list.IndexOf(o);
				}
			}
			return -1;
		}

		public object AddNew()
		{
			// Remove sorting such that the index of the new item stays valid.
			sortProperty = null;
			sortDirection = ListSortDirection.Ascending;

			object o = addNewClone.Clone();
			int index = list.Add(o);

			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded,index));

			// Notify the datagrid that it should update the cell values
			// to be valid, default values.
			if (o is IEditableObject == false )
			{
				// The current cell is captured before the PropertyDescriptorChanged notification
				// and written back after it, so the grid keeps the same current cell.
				DataGridCell current = datagrid.CurrentCell;
				OnListChanged(new ListChangedEventArgs(ListChangedType.PropertyDescriptorChanged,-1));
				datagrid.CurrentCell = current;
			}


			return o;
		}
		#endregion

		#region Implements IList

		public bool IsReadOnly
		{
			get
			{
				return this.list.IsReadOnly;
			}
		}

		public bool IsFixedSize
		{
			get
			{
				return this.list.IsFixedSize;
			}
		}

		public void Clear()
		{
			list.Clear();
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset,-1));
		}

		public bool Contains(object value)
		{
			return this.list.Contains(value);
		}

		public int IndexOf(object value)
		{
			return this.list.IndexOf(value);
		}

		public object this[int index]
		{
			get
			{
				return this.list[index];
			}
			set
			{
				this.list[index] = value;
				this.OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged,index));
				

			}
		}

		public int Add(object value)
		{
			int retVal = this.list.Add(value);
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded,retVal));
			return retVal;
		}
		
		public void AddRange(ICollection c)
		{
			this.list.AddRange(c);
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset,-1));
		}

		public void Insert(int index, object value)
		{
			this.list.Insert(index,value);
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded,index));
		}

		public void Remove(object value)
		{
			// The index is taken before removal so ItemDeleted reports where the item was; when
			// the value is absent nothing is removed and no event is raised.
			int index = this.list.IndexOf(value);
			if (index > -1)
			{
				this.list.Remove(value);
				OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted,index));
			}
		}

		public void RemoveAt(int index)
		{
			this.list.RemoveAt(index);
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted,index));
		}
		#endregion

		#region Implements ICollections
		public bool IsSynchronized { get { return this.list.IsSynchronized; }}
		public int Count { get { return this.list.Count; }}

		public void CopyTo(Array array, int index)
		{
			this.list.CopyTo(array,index);
		}

		public object SyncRoot { get { return this.list.SyncRoot; }}

		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
		#endregion
		#region Implements IComparer
		/// <summary>
		/// Orders two items by the current sort property: a null value comes before any non-null
		/// value, then a comparer registered for the property name wins, then IComparable on the
		/// first value, else a culture-sensitive comparison of both ToString texts.
		/// </summary>
		public int Compare(object x, object y)
		{
			int value = 0;
			object o1 = this.sortProperty.GetValue(x);
			object o2 = this.sortProperty.GetValue(y);
			if (o1 == null && o2 == null)
			{
				value = 0;
			}
			else if (o1 == null)
			{
				value = -1;
			}
			else if (o2 == null)
			{
				value = 1;
			}
			else if (comparers.ContainsKey(this.sortProperty.Name))
			{
				IComparer c = (IComparer)comparers[this.sortProperty.Name];
				value = c.Compare(o1,o2);
			}
			else if (o1 is IComparable)
			{
				IComparable comp = (IComparable)o1;
				value = comp.CompareTo(o2);
			}
			else
			{
				value = String.Compare(o1.ToString(),o2.ToString());
			}

			// Descending negates every result, including the null cases, so values null, 3, 1 sort
			// to null, 1, 3 ascending and to 3, 1, null descending.
			if (this.sortDirection == ListSortDirection.Descending)
				value = -value;

			return value;
		}
        
		#endregion
	}
}
