using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace ZenveNix
{
    /// <summary>
    /// A BindingList that another thread may add to while a control on the creating thread is
    /// bound to it. An item added on another thread is inserted through the creating thread's
    /// SynchronizationContext, so the list changes and notifies only on that thread. Sorts by a
    /// property's values in either direction, nulls first when ascending.
    /// </summary>
    public class ThreadedBindingList<T> : BindingList<T>
    {
        private readonly SynchronizationContext _context = SynchronizationContext.Current;
        private readonly Thread _thread = Thread.CurrentThread;
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        protected override void InsertItem(int index, T item)
        {
            if (_context != null && Thread.CurrentThread != _thread)
            {
                _context.Send(delegate(object state) { base.InsertItem(index, item); }, null);
            }
            else
            {
                base.InsertItem(index, item);
            }
        }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return _sortProperty != null; } }
        protected override PropertyDescriptor SortPropertyCore { get { return _sortProperty; } }
        protected override ListSortDirection SortDirectionCore { get { return _sortDirection; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            int sign = direction == ListSortDirection.Ascending ? 1 : -1;
            ((List<T>)Items).Sort((x, y) => sign * CompareValues(prop.GetValue(x), prop.GetValue(y)));
            _sortProperty = prop;
            _sortDirection = direction;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _sortProperty = null;
        }

        private static int CompareValues(object x, object y)
        {
            if (x == null || y == null)
                return (x == null ? 0 : 1) - (y == null ? 0 : 1);
            IComparable comparable = x as IComparable;
            return comparable != null ? comparable.CompareTo(y) : string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }
    }
}
