/*
 * Builds the edit model of an operation for one of three uses. On create, the given object gets
 * the signed-in inspector and inspectorate from Current; for edit and display, the stored
 * operation is loaded through the DAO by Id. Subclasses can attach a blank with
 * CreateSpecialDocumentViewModel, and IsValidate checks that blank along with the model's
 * annotations. Save stores the operation, then the blank tied to its Id, and calls Commit on the
 * operation's DAO. The edit buttons reach Save and Cancel through IAbstractEditViewModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Creates, edits or shows an operation: a new one is made by the signed-in inspector at the
    /// inspectorate; a stored one is loaded by Id. Saving checks the required fields and the blank.
    /// </summary>
    public abstract class AbstractOperationEditViewModel<T, TDAO, TIView> : ViewModelBase, IAbstractEditViewModel<T>
        where T : Operation, new()
        where TDAO : DAO<T>, new()
        where TIView : IEditView
    {
        protected readonly TIView View;
        private readonly ExecuteType _executeType;
        private SpecialDocumentViewModel _specialDocument;
        private bool _allowPrint;

        protected AbstractOperationEditViewModel(ExecuteType executeType, T item, TIView view)
        {
            View = view;
            // Fixed for the model's life; IsReadOnly derives from it, and Display makes Save
            // refuse.
            _executeType = executeType;
            Client = new TDAO();
            // Current.Load must have run before a create: Current.Inspector_Id reads
            // Current.Inspector.Id, so it throws while Inspector is null.
            if (executeType == ExecuteType.Create)
            {
                Model = item;
                Model.Inspector_Id = Current.Inspector_Id;
                Model.Inspectorate_Id = Current.Inspectorate.Id;
            }
            else
            {
                // Only the Id of the given item is used, so any values it carries are replaced by
                // the stored ones.
                Model = Client.Get(item.Id);
            }
        }

        public T Model { get; private set; }
        public TDAO Client { get; private set; }
        public long? PersonNumber { get; set; }
        public List<PaidAction> PaidActionCollection { get; private set; }
        /// <summary>
        /// Save calls it after the commit with the saved model; an opening list can use it to
        /// reload and select the saved row.
        /// </summary>
        public Action<T> Callback { private get; set; }

        public bool IsReadOnly
        {
            get { return _executeType == ExecuteType.Display; }
        }

        public bool AllowPrint
        {
            get { return _allowPrint; }
            set
            {
                _allowPrint = value;
                OnPropertyChanged("AllowPrint");
            }
        }

        /// <summary>The operation's blank of that type: the stored one, or a new one.</summary>
        protected SpecialDocumentViewModel CreateSpecialDocumentViewModel(long specialDocumentTypeId)
        {
            // A stored blank is looked up by the operation's Id and blank type. When none is
            // found, a fresh one carries only the type and gets its Operation_Id only in Save.
            var document = GetDAO<SpecialDocumentDAO>().Get(Model.Id, specialDocumentTypeId) ??
                           new SpecialDocument {SpecialDocumentType_Id = specialDocumentTypeId};
            // Only the last blank created is kept, so a second call replaces the first for both
            // IsValidate and Save.
            return _specialDocument = new SpecialDocumentViewModel(document);
        }

        protected void RefreshPaidActionCollection()
        {
            // Replaces the list with the paid actions found for this operation's Id.
            PaidActionCollection = GetDAO<PaymentDAO>().GetPaidActions(Model.Id);
        }

        /// <summary>True when the required fields and the blank's series and number are filled; else a message.</summary>
        protected bool IsValidate()
        {
            var errors = new List<ValidationResult>();
            // The last argument is true, so every validation attribute is checked, not only
            // Required; failures are gathered rather than thrown.
            Validator.TryValidateObject(Model, new ValidationContext(Model, null, null), errors, true);
            // A blank is checked only while HasSpecialDocument is on. A series of spaces counts as
            // missing, as does a null number.
            if (_specialDocument != null && _specialDocument.HasSpecialDocument &&
                (string.IsNullOrWhiteSpace(_specialDocument.SpecialDocument.SpecialDocumentBlock.Serie) ||
                 _specialDocument.SpecialDocument.Number == null))
                errors.Add(new ValidationResult("Не указаны серия и номер бланка"));
            if (errors.Count == 0) return true;
            // All messages are shown in one box, one per line.
            View.ShowMessage(string.Join(Environment.NewLine, errors.Select(e => e.ErrorMessage)), MessageBoxButton.OK,
                             MessageBoxImage.Exclamation);
            return false;
        }

        /// <summary>Stores the operation with its blank, runs the callback and, when asked, closes the view.</summary>
        protected virtual bool Save(bool exit)
        {
            // A display model or invalid data stores nothing and returns false, and the view stays
            // open.
            if (IsReadOnly || !IsValidate()) return false;
            Client.Save(Model);
            // The blank is tied to the operation by Model.Id, which is read after the operation
            // has been saved.
            if (_specialDocument != null && _specialDocument.HasSpecialDocument)
            {
                _specialDocument.SpecialDocument.Operation_Id = Model.Id;
                GetDAO<SpecialDocumentDAO>().Save(_specialDocument.SpecialDocument);
            }
            // Commit runs before the callback and the closing, so a commit that throws leaves the
            // view open and the callback uncalled.
            Client.Commit();
            if (Callback != null) Callback(Model);
            if (exit) View.Close();
            return true;
        }

        /// <summary>
        /// Save from the buttons always closes the view on success.
        /// </summary>
        void IAbstractEditViewModel.Save()
        {
            Save(true);
        }

        /// <summary>
        /// Closes without storing anything.
        /// </summary>
        void IAbstractEditViewModel.Cancel()
        {
            View.Close();
        }
    }
}
