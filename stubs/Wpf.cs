// Stand-in for the few WPF types the view models use (WPF does not run under Mono):
// the message box enums and a sorted list view with a current item that a WinForms grid can follow.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace System.Windows
{
    // Values as in System.Windows.Forms.MessageBoxButtons and MessageBoxIcon.
    public enum MessageBoxButton { OK = 0, OKCancel = 1, YesNoCancel = 3, YesNo = 4 }

    public enum MessageBoxImage { None = 0, Error = 16, Question = 32, Exclamation = 48, Asterisk = 64 }
}

namespace System.Windows.Data
{
    public class ListCollectionView : IEnumerable, INotifyCollectionChanged
    {
        private readonly IList _source;
        private List<object> _items = new List<object>();

        public ListCollectionView(IList list)
        {
            _source = list;
            SortDescriptions = new SortDescriptionCollection();
            // The view starts with no current item, while a WPF ListCollectionView makes the first
            // item current.
            CurrentPosition = -1;
            Refresh();
        }

        public event EventHandler CurrentChanged;
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public SortDescriptionCollection SortDescriptions { get; private set; }
        public IEnumerable SourceCollection { get { return _source; } }
        public int Count { get { return _items.Count; } }
        public int CurrentPosition { get; private set; }

        public object CurrentItem
        {
            get { return CurrentPosition >= 0 && CurrentPosition < _items.Count ? _items[CurrentPosition] : null; }
        }

        public bool MoveCurrentTo(object item)
        {
            return MoveCurrentToPosition(item == null ? -1 : _items.IndexOf(item));
        }

        public bool MoveCurrentToPosition(int position)
        {
            // Any position is taken, even beyond the list, without the range check WPF makes;
            // CurrentItem is then null and the call returns false.
            CurrentPosition = position;
            if (CurrentChanged != null) CurrentChanged(this, EventArgs.Empty);
            return CurrentItem != null;
        }

        /// <summary>Sorts the source anew by the sort descriptions; the current item stays if it is still there.</summary>
        public void Refresh()
        {
            var current = CurrentItem;
            IEnumerable<object> rows = _source.Cast<object>();
            IOrderedEnumerable<object> sorted = null;
            foreach (var sort in SortDescriptions)
            {
                var name = sort.PropertyName;
                Func<object, object> key = x => x.GetType().GetProperty(name).GetValue(x, null);
                var descending = sort.Direction == ListSortDirection.Descending;
                sorted = sorted == null
                    ? (descending ? rows.OrderByDescending(key, Comparer<object>.Default) : rows.OrderBy(key, Comparer<object>.Default))
                    : (descending ? sorted.ThenByDescending(key, Comparer<object>.Default) : sorted.ThenBy(key, Comparer<object>.Default));
            }
            _items = (sorted ?? rows).ToList();
            CurrentPosition = current == null ? -1 : _items.IndexOf(current);
            if (CollectionChanged != null)
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }
}
