using System;
using IS.DaldeNia.Core.Data.Domain.Common;
using IS.DaldeNia.Core.Data.Domain.NSI.Gibdd;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A register: the operations of the signed-in inspector's inspectorate from the start date to
    /// the end date, with their print and the person of each.
    /// </summary>
    public abstract class AbstractRegisterDataViewModel<TView, TItem, TDAO, TIView> : AbstractDataViewModel<TView, TItem, TDAO, TIView>
        where TView : DomainObject, new()
        where TItem : Operation, new()
        where TDAO : DAO, new()
        where TIView : IOperationDataView<TItem>
    {
        private DateTime _startDate;
        private DateTime _endDate;

        protected AbstractRegisterDataViewModel(TIView view)
            : base(view)
        {
            Inspectorate = Current.Inspectorate;
            _startDate = new DateTime(DateTime.Today.Year, 1, 1);
            _endDate = DateTime.Today;
            ShowPersonCommand = new MyCommand(ShowPerson) {Caption = "Показать лицо"};
            PrintCommand = new MyCommand(Print) {Caption = "Печать"};
        }

        public Inspectorate Inspectorate { get; private set; }
        public MyCommand ShowPersonCommand { get; private set; }
        public MyCommand PrintCommand { get; private set; }

        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                RefreshCollection(SelectedItem);
            }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
                RefreshCollection(SelectedItem);
            }
        }

        /// <summary>The page of the person's card that the register's operations are on.</summary>
        protected abstract PersonOperationPage OperationType { get; }

        protected abstract void Print();

        /// <summary>Opens the selected operation's person on the register's page, then reloads.</summary>
        protected void ShowPerson()
        {
            var item = SelectedItem;
            if (item == null) return;
            PersonPages.Open[OperationType](GetDAO<DAO<TItem>>().Get(item.Id).Person_Id.Value);
            RefreshCollection(item);
        }
    }
}
