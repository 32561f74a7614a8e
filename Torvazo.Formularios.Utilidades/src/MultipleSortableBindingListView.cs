/*
 * Wraps a list in a BindingList that bound controls can sort on several properties at once. Sort
 * turns strings such as "Name DESC" into sort descriptions and passes them to ApplySort. ApplySort
 * builds one PropertyComparer per description and reorders the underlying List<T> with
 * CompareValuesByProperties, where a tie on one key falls through to the next. Property names
 * resolve against the browsable properties of T captured at construction, and every ApplySort call
 * raises a Reset ListChanged event so bound views redraw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;

namespace Torvazo.Formularios.Utilidades
{
    public class MultipleSortableBindingListView<T> : BindingList<T>, IBindingListView
    {
        [NonSerialized]
        private PropertyDescriptorCollection _shape = null;
        /// <summary>
        /// Holds the descriptions from the last ApplySort that found a List&lt;T&gt;, and is null
        /// until then.
        /// </summary>
        private ListSortDescriptionCollection _SortDescriptions;
        private List<PropertyComparer<T>> comparers;

        public MultipleSortableBindingListView()
        {
            _shape = GetShape();
        }

        public MultipleSortableBindingListView(IList<T> list)
            : base(list)
        {
            _shape = GetShape();
        }

        public ListSortDescriptionCollection SortDescriptions
        {
            get { return _SortDescriptions; }
        }

        public bool SupportsAdvancedSorting
        {
            get { return true; }
        }

        /// <summary>
        /// Null items sort before non-null ones, and two nulls compare equal; otherwise the first
        /// comparer that returns nonzero decides, so with keys Last then First two items equal on
        /// Last are ordered by First.
        /// </summary>
        private int CompareValuesByProperties(T x, T y)
        {
            if (x == null)
                return y == null ? 0 : -1;
            else if (y == null)
                return 1;

            foreach (PropertyComparer<T> comparer in this.comparers)
            {
                int result = comparer.Compare(x, y);
                if (result != 0)
                    return result;
            }
            return 0;
        }

        private PropertyDescriptor FindPropertyDescriptor(string property)
        {
            PropertyDescriptor prop = null;
            if (_shape != null)
            {
                // The search ignores case, and a name that isn't a browsable property of T yields
                // null.
                prop = _shape.Find(property, true);
            }
            return prop;
        }

        private PropertyDescriptorCollection GetShape()
        {
            PropertyDescriptorCollection descriptors = TypeDescriptor.GetProperties(typeof(T), new Attribute[] { new BrowsableAttribute(true) });

            return descriptors;
        }

        public void Sort(params String[] properties)
        {

            var listSort = new ListSortDescription[properties.Length];
            for (int i = 0; i < properties.Length; i++)
            {

                // Only a two-part entry whose second part is exactly "DESC" sorts descending, so
                // "Age desc", "Age" and "Age DESC X" all sort ascending.
                string[] sort = properties[i].Split(' ');
                ListSortDirection direction = ListSortDirection.Ascending;
                if (sort.Length == 2)
                {
                    if (sort[1] == "DESC")
                        direction = ListSortDirection.Descending;
                }
                ListSortDescription sortProperty = new ListSortDescription(FindPropertyDescriptor(sort[0]), direction);


                listSort[i] = sortProperty;

            }


            ListSortDescriptionCollection customSort = new ListSortDescriptionCollection(listSort);
            ApplySort(customSort);

        }

        public void ApplySort(ListSortDescriptionCollection sorts)
        {

            // Items is the list this BindingList wraps, so a List<T> passed to the constructor is
            // sorted in place; if something other than a List<T> was wrapped, such as an array,
            // nothing is reordered and the stored descriptions stay as they were, yet Reset is
            // still raised.
            var items = this.Items as List<T>;

            if (items != null)
            {

                this._SortDescriptions = sorts;
                this.comparers = new List<PropertyComparer<T>>();
                foreach (ListSortDescription propSort in sorts)
                    this.comparers.Add(new PropertyComparer<T>(propSort.PropertyDescriptor, propSort.SortDirection));
                items.Sort(CompareValuesByProperties);
            }
            else
            {
            }

            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));

        }

        public string Filter
        {

            get { return string.Empty; }
            set
            {

            }
        }

        public void RemoveFilter()
        {

        }


        public bool SupportsFiltering
        {
            get { return true; }
        }

    }
}
