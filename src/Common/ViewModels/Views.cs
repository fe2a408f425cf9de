using System;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.Common;
using IS.DaldeNia.UI.Common.Views;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    public interface IEditView
    {
        void ShowMessage(string text, MessageBoxButton button, MessageBoxImage image);
        void Close();
    }

    /// <summary>An operation's edit view, with the payment forms it can open.</summary>
    public interface IEditOperationView : IEditView
    {
        IExecutableDataForm<PaidAction> ShowPaidActionsForm { get; }
        IExecutableDataForm<PersonPaymentView> PaymentDocumentDataSelectForm { get; }
        IExecutableForm<PersonPaymentView> AddPaymentDocumentForm { get; }
        IExecutableDataForm<GISGMPChargeView> SelectedChargeDataForm { get; }
    }

    /// <summary>A list of operations, with the form that edits one.</summary>
    public interface IOperationDataView<T> : IEditView
    {
        IExecutableForm<T> EditForm { get; }
    }

    public interface IAbstractEditViewModel
    {
        bool IsReadOnly { get; }
        void Save();
        void Cancel();
    }

    public interface IAbstractEditViewModel<T> : IAbstractEditViewModel
    {
        T Model { get; }
        /// <summary>Runs with the saved object.</summary>
        Action<T> Callback { set; }
    }

    /// <summary>The windows that open a person's card on a page, by the person's Id; the program registers them.</summary>
    public static class PersonPages
    {
        public static readonly System.Collections.Generic.Dictionary<PersonOperationPage, Action<long>> Open =
            new System.Collections.Generic.Dictionary<PersonOperationPage, Action<long>>();
    }
}
