using System.Windows;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>A person's operations of one kind.</summary>
    public abstract class AbstractOperationDataViewModel<TView, TItem, TDAO, TIView> : AbstractDataViewModel<TView, TItem, TDAO, TIView>
        where TView : DomainObject, new()
        where TItem : DomainObject, new()
        where TDAO : DAO, new()
        where TIView : IOperationDataView<TItem>
    {
        protected long? _person_Id;

        protected AbstractOperationDataViewModel(TIView view, PersonView person)
            : base(view)
        {
            _person_Id = person.Id;
            RefreshCommand = new MyCommand(() => RefreshCollection()) {Caption = "Обновить"};
        }

        public MyCommand RefreshCommand { get; private set; }

        /// <summary>What the edit form gets with a new operation.</summary>
        protected virtual object[] EditFormProperties
        {
            get { return null; }
        }

        protected virtual void Add()
        {
            _view.EditForm.Execute(ExecuteType.Create, new TItem(), RefreshCollectionById, EditFormProperties);
        }

        protected virtual void ChangeToolbarVisibility()
        {
            OnToolbarCreated();
        }

        /// <summary>Loads the rows and makes the saved object's row current.</summary>
        protected virtual void RefreshCollectionById(DomainObject item)
        {
            RefreshCollection(new TView {Id = item.Id});
        }

        /// <summary>False, with a message, when paid actions are linked to the selected operation.</summary>
        protected bool CheckCanDeletePaymentDocument()
        {
            if (GetDAO<PaymentDAO>().GetPaidActions(SelectedItem.Id).Count == 0) return true;
            _view.ShowMessage("Удаление невозможно: к операции привязаны оплаченные действия.", MessageBoxButton.OK,
                              MessageBoxImage.Exclamation);
            return false;
        }

        /// <summary>True, with a message, when the person is under control in the register of cases.</summary>
        protected bool CheckGuardControlByPerson(long personId)
        {
            if (!GetDAO<PaymentDAO>().IsUnderGuardControl(personId)) return false;
            _view.ShowMessage("Лицо находится на контроле в регистре дел. Изменение невозможно.", MessageBoxButton.OK,
                              MessageBoxImage.Exclamation);
            return true;
        }
    }
}
