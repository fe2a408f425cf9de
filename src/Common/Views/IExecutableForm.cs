using System;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.Views
{
    /// <summary>A form that opens on an object: to create, edit or show it; the callback gets it when saved.</summary>
    public interface IExecutableForm<T>
    {
        void Execute(ExecuteType executeType, T item, Action<T> callback, object[] properties);
    }

    /// <summary>A form that lists objects of a kind.</summary>
    public interface IExecutableDataForm<T> : IExecutableForm<T>
    {
    }
}
