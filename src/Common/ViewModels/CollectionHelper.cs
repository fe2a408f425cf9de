using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    public static class CollectionHelper
    {
        /// <summary>Puts the rows in place of the view's rows and makes the row with the item's Id current.</summary>
        public static void Refresh<T>(ListCollectionView view, IEnumerable<T> rows, T item) where T : DomainObject
        {
            var source = (IList) view.SourceCollection;
            source.Clear();
            foreach (var row in rows) source.Add(row);
            view.Refresh();
            if (item != null) view.MoveCurrentTo(source.Cast<T>().FirstOrDefault(row => row.Id == item.Id));
        }
    }
}
