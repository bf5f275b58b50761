// Stand-in for the maker's VWE.Framework.Base.Data library: a BindingList that a grid can sort by a property.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace VWE.Framework.Base.Data
{
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool mSorted;
        private PropertyDescriptor mSortProperty;
        private ListSortDirection mSortDirection;

        public SortableBindingList()
        {
        }

        public SortableBindingList(IList<T> list)
            : base(list)
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return mSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return mSortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return mSortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = Items.ToList();
            Comparison<T> compare = (a, b) => Comparer<object>.Default.Compare(prop.GetValue(a), prop.GetValue(b));
            items.Sort(direction == ListSortDirection.Ascending ? compare : (a, b) => compare(b, a));
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            ClearItems();
            foreach (T item in items)
                Add(item);
            RaiseListChangedEvents = raise;
            mSortProperty = prop;
            mSortDirection = direction;
            mSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            mSorted = false;
            mSortProperty = null;
        }

        // Sorts by the named public property.
        public void Sort(string propertyName, ListSortDirection direction)
        {
            ApplySortCore(TypeDescriptor.GetProperties(typeof(T))[propertyName], direction);
        }
    }
}
