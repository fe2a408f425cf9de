/*
 * The base of the view models. It raises property-change notifications by name or from a property
 * expression. GetDAO returns a new DAO instance on every call.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The name of the property that the expression reads, e.g. x => x.GRZ gives "GRZ".</summary>
        public string GetPropertyName<T>(Expression<Func<T, object>> property)
        {
            // A value-type property converted to object arrives wrapped in a Convert node, so the
            // operand is unwrapped first; x => x.Id gives "Id".
            var body = property.Body as UnaryExpression;
            return ((MemberExpression) (body != null ? body.Operand : property.Body)).Member.Name;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(((MemberExpression) property.Body).Member.Name);
        }

        protected T GetDAO<T>() where T : DAO, new()
        {
            return new T();
        }
    }
}
