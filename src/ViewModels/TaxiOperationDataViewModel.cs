/*
 * Lists the taxi records of one person, looked up by the person's number, and switches between
 * current and archive records. The constructor stores the summary callbacks, copies the person
 * number, adds the GRZ sort and sets CurrentPerson before the first load, because loading does
 * nothing while no person is set. Setting IsArchive updates the Add button's visibility first and
 * then reloads. Add, Edit and Delete each reload the list once they finish, and the edit form gets
 * the current person through EditFormProperties.
 */
using System;
using System.ComponentModel;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.Common;
using IS.DaldeNia.Core.Data.Domain.NSI.Gibdd;
using IS.DaldeNia.Core.Data.Domain.NSI.Person;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Taxi.ViewModels.Reports;
using IS.DaldeNia.UI.Taxi.Views;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Taxi;

namespace IS.DaldeNia.UI.Taxi.ViewModels
{
    public partial class TaxiOperationDataViewModel : AbstractOperationDataViewModel<TaxiView, Core.Data.Taxi, TaxiViewDAO, IOperationDataView<Core.Data.Taxi>>
    {
        /// <summary>
        /// Copied once from the person's Number; later loads use this value, not _person_Id.
        /// </summary>
        private long _personNumber;

        public delegate PersonSummuryView GetPersonViewSummury();

        public delegate void SetPersonViewSummury(PersonSummuryView item);

        private SetPersonViewSummury _setPersonViewSummury;
        private GetPersonViewSummury _getPersonViewSummury;

        private bool _isArchive;
        private PersonView _currentPerson;
        private MyCommand _addTaxiCommand;

        public TaxiOperationDataViewModel(IOperationDataView<Core.Data.Taxi> view, PersonView currentPerson,
            SetPersonViewSummury setPersonViewSummury, GetPersonViewSummury getPersonViewSummury)
            : base(view,currentPerson)
        {
            _setPersonViewSummury = setPersonViewSummury;
            _getPersonViewSummury = getPersonViewSummury;

            _isArchive = false;

            // Number.Value throws if the person has no number, so such a person cannot open this
            // list.
            _personNumber = currentPerson.Number.Value;
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<TaxiView>(x => x.GRZ),
                                                                    ListSortDirection.Ascending));
            // This must come before RefreshCollection, which skips loading while _currentPerson is
            // null; the setter also fills _person_Id.
            CurrentPerson = currentPerson;
            RefreshCollection();
        }

        public bool IsArchive
        {
            get { return _isArchive; }
            // The toolbar is updated before the reload, so the Add button is hidden or shown even
            // if the load fails.
            set
            {
                _isArchive = value;
                ChangeToolbarVisibility();
                RefreshCollection();
            }
        }

        public MyCommand AddTaxiCommand
        {
            // The command is created lazily and then cached, so the instance placed on the toolbar
            // is the same one whose IsVisible ChangeToolbarVisibility toggles.
            get { return _addTaxiCommand ?? (_addTaxiCommand = new MyCommand(Add) {Caption = "Добавить"}); }
        }

        public PersonView CurrentPerson
        {
            // Assigning null keeps the previous _person_Id.
            set
            {
                _currentPerson = value;
                if (_currentPerson != null)
                {
                    _person_Id = _currentPerson.Id;
                }
            }
            get
            {
                return _currentPerson;
            }
        }


        protected override void Delete()
        {
            // The record is deleted by SelectedItem.Id through TaxiDAO only when
            // CheckCanDeletePaymentDocument allows it; otherwise the list is not reloaded.
            if (CheckCanDeletePaymentDocument())
            {
                GetDAO<TaxiDAO>().DeleteAndCommit(SelectedItem.Id);
                RefreshCollection();
            }
        }

        protected override void Edit()
        {
            #region Проверка регистра дел
            // A true result from the check ends Edit before the form opens.
            if (CheckGuardControlByPerson((long)_person_Id))
            {
                return;
            }
            #endregion

            // Only the Id is sent, so the form works from that key; its callback reloads the list
            // without reselecting a row.
            _view.EditForm.Execute(ExecuteType.Edit, new Core.Data.Taxi { Id = SelectedItem.Id },
                (item) => RefreshCollection(null), null);
        }

        protected override void Add()
        {
            // Reload after the base Add without an item to reselect.
            base.Add();
            RefreshCollection(null);
        }

        protected override void RefreshCollection(TaxiView item = null)
        {
            if (_currentPerson != null)
            {
                // 10.4.6.1.1 Отбирать записи по данным из Справочника «Чиновники» [0020_Сведения_о_проведении_мероприятий.регИД]
                // по полю Конец действия (реализуется в окнах «Операции по разрешению на таксу», «Регистрация. Осуществление деятельности по таксе.»)
                CollectionHelper.Refresh(DataCollection, Client.GetByPersonNumber(_personNumber, IsArchive, DateTime.Now)
                    , item);
            }
        }


        protected override void ChangeToolbarVisibility()
        {
            // Adding is hidden in archive mode; OnToolbarCreated is then called so the toolbar
            // picks up the change.
            AddTaxiCommand.IsVisible = !_isArchive;
            OnToolbarCreated();
        }

        protected override void RefreshCollectionById(DomainObject item)
        {
            // Null items are ignored rather than passed to the base refresh.
            if (item != null)
            {
                base.RefreshCollectionById(item);
            }
        }

        protected override object[] EditFormProperties
        {
            get
            {
                // The person must stay at index 0, because TaxiOperationEditViewModel reads
                // properties[0] as a PersonView to fill Person_Id on create.
                return new object[] {CurrentPerson, false};
            }
        }


        protected override void CreateToolBar()
        {
            var barFirst = new BarModel();

            Bars.Clear();
            Bars.Add(barFirst);

            // Добавляем команды в панель инструментов
            // + #1086 если нет прав на создание удаление, то не  добавляем кнопки на добавление,isEdit и удаление
            if (IsEditing)
            {
                barFirst.Commands.Add(AddTaxiCommand);
                barFirst.Commands.Add(EditCommand);
                barFirst.Commands.Add(DeleteCommand);
            }
            barFirst.Commands.Add(ShowCommand);
            barFirst.Commands.Add(RefreshCommand);

            // This is called after the buttons are added, so a rebuilt toolbar starts with Add
            // visibility matching the archive mode.
            ChangeToolbarVisibility();
        }
    }
}
