// Stand-in for the maker's collection library (VALNEVIK.KM.Lib.Core.Collection): a bindable view of a list showing the items a filter keeps.
using System.Collections.Generic;
using System.ComponentModel;

namespace VALNEVIK.KM.Lib.Core.Collection
{
    /// <summary>Says whether an item passes the filter value.</summary>
    public delegate bool FilterProvider(object item, object filter);

    public class FilteredBindingList<T> : BindingList<T>
    {
        private readonly IList<T> _source;
        private readonly FilterProvider _filterProvider;

        public FilteredBindingList(IList<T> source, FilterProvider filterProvider)
            : base(new List<T>(source))
        {
            _source = source;
            _filterProvider = filterProvider;
        }

        /// <summary>
        /// Shows the source items the filter keeps for value; with a property the filter is handed that
        /// property's value of each item, with none the item itself.
        /// </summary>
        public void ApplyFilter(PropertyDescriptor property, object value)
        {
            RaiseListChangedEvents = false;
            ClearItems();
            foreach (T item in _source)
            {
                object tested = property == null ? (object)item : property.GetValue(item);
                if (_filterProvider(tested, value))
                {
                    Add(item);
                }
            }
            RaiseListChangedEvents = true;
            ResetBindings();
        }
    }
}
