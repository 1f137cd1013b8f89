/*
 * Lets a bound grid sort the list by any property. The items are copied out, sorted on that
 * property's values with the default comparer, reversed for descending order and put back,
 * followed by a single Reset notification. The property, direction and sorted flag are stored so
 * the base class can report them through IsSorted, SortProperty and SortDirection.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace WellaVio.AppManager.Core.Utilities
{
    /// <summary>
    /// A BindingList that a bound grid can sort by any property, in either direction.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        /// <summary>
        /// The base class wraps the given list rather than copying it, so sorting reorders the
        /// caller's list too.
        /// </summary>
        public SortableBindingList(IList<T> list) : base(list)
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return isSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            // Values of the same type compare as themselves (strings, dates, numbers, bools);
            // nulls sort first.
            IComparer comparer = Comparer.Default;
            // Copied first because Items is the list being sorted and is cleared below.
            List<T> items = Items.ToList();
            // Comparer.Default throws when two values are not comparable with each other, for
            // example values of different types. List.Sort is not stable, so rows with equal
            // values may change places.
            items.Sort((a, b) => comparer.Compare(property.GetValue(a), property.GetValue(b)));
            if (direction == ListSortDirection.Descending)
            {
                // Reversing the ascending result also moves nulls from first place to last.
                items.Reverse();
            }

            // Changes made through Items do not raise per-item ListChanged events, which is why a
            // single Reset is raised once the list is refilled.
            Items.Clear();
            foreach (T item in items)
            {
                Items.Add(item);
            }

            sortProperty = property;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Clears only the sort state; the items stay in their last sorted order.
        /// </summary>
        protected override void RemoveSortCore()
        {
            isSorted = false;
            sortProperty = null;
        }
    }
}
