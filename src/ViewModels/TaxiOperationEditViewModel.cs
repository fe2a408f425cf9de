/*
 * Backs the edit form for one taxi permit record. On create it fills defaults: operation type, the
 * person from the first property, today's dates and a certificate end five years and one day
 * ahead. On edit or display it decides from the GRZ format whether the view's input mask applies.
 * Every later GRZ change on the model runs an existence check and warns about an overlapping
 * permit. PrintTaxi prints only a validated record, and Save stores the mark and model text for
 * autocomplete before the base save.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Data;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.Common;
using IS.DaldeNia.Core.Data.Domain.NSI.Gibdd;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Taxi.Views;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.BLL.Common;
using IS.DaldeNia.UI.Taxi.ViewModels.Reports;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Taxi;

namespace IS.DaldeNia.UI.Taxi.ViewModels
{
    public class TaxiOperationEditViewModel : AbstractOperationEditViewModel<Core.Data.Taxi, TaxiDAO, IEditView>
    {
        /// <summary>
        /// Kept with its specific interface type so the mask and message calls are available; it is
        /// the same view passed to the base constructor.
        /// </summary>
        public ITaxiOperationEditView _view;
        /// <summary>
        /// Matches a capital letter from А to Я, a space, three digits, a space, two such letters,
        /// a space and two or three digits, for example "А 123 ВС 77" or "А 123 ВС 777". IsMatch
        /// looks for this pattern anywhere in the value.
        /// </summary>
        private readonly Regex rgx = new Regex(@"[А-Я] \d{3} [А-Я]{2} \d{2}\d?");
        private bool _notStandartGrz;

        public TaxiOperationEditViewModel(ExecuteType executeType, Core.Data.Taxi item, ITaxiOperationEditView view,
                                          object[] properties)
            : base(executeType, item, view)
        {
            _view = view;
            IsShowButtons = true;
            if (executeType == ExecuteType.Create)
            {
                Model.OperationType_Id = PlatformOperationTypeConsts.TaxiResolutionIssue;

                #region Определим Id сотрудника

                // The data list passes CurrentPerson first. Without a PersonView there, Person_Id
                // keeps the item's own value.
                if (properties != null && properties[0] is PersonView)
                {
                    Model.Person_Id = ((PersonView) properties[0]).Id;
                }
                #endregion

                Model.OperationDate = DateTime.Now;
                Model.DateIncludeInRegister = DateTime.Now;
                // The end date is one day past five years from today.
                Model.EndDateCertificate = DateTime.Today.AddYears(5).AddDays(1);

                // Printing stays off for a record being created.
                AllowPrint = false;
            }
            if (executeType == ExecuteType.Edit || executeType == ExecuteType.Display)
            {
                // устанавливаем признак нестандартного грз 
                if (Model.GRZ == null || rgx.IsMatch(Model.GRZ))
                {
                    NotStandartGrz = false;
                }
                else NotStandartGrz = true;

                AllowPrint = true;
            }

            TaxiSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.TaxiResolution);
            TaxiSpecialDocument.HasSpecialDocument = true;
            // Person_Id.Value throws if no person was set, either by the item or by the properties
            // above.
            PersonNumber = GetDAO<PersonDAO>().GetNumber(Model.Person_Id.Value);

            // The handler is attached after the defaults above are set, so the constructor's own
            // assignments do not trigger the GRZ check.
            Model.PropertyChanged += Model_PropertyChanged;
            RefreshPaidActionCollection();
        }

        #region partial Commands

        public SpecialDocumentViewModel TaxiSpecialDocument
        {
            get;
            private set;
        }

        #endregion partial Commands

        public ListCollectionView ColorCollection { get; private set; }

        public bool IsShowButtons { get; set; }

        public bool NotStandartGrz
        {
            get { return _notStandartGrz; }
            set
            {
                // The view is told first: true removes the GRZ input mask so any text can be
                // typed, and false puts the mask back. Only then is the field set and the change
                // raised.
                if (value == true)
                    _view.DeleteMaskFromGrz();
                else
                    _view.SetMaskToGrz();
                _notStandartGrz = value;
                OnPropertyChanged(() => NotStandartGrz);
            }
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == GetPropertyName<Core.Data.Taxi>(x => x.GRZ))
            {
                DateTime? dateStart = null, dateEnd = null;

                // OperationDate.Value throws if the date is empty. When a matching permit exists,
                // the message shows its start and end dates in dd.MM.yyyy form.
                if (Client.CheckExists(Model.GRZ, Model.OperationDate.Value,
                                       out dateStart, out dateEnd))
                {
                    _view.ShowMessage(
                        string.Format(
                            @"Существует действующее разрешение на осуществление деятельности такси с данным гос. рег. знаком! {0:dd.MM.yyyy} - {1:dd.MM.yyyy}",
                            dateStart, dateEnd), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }


        public void PrintTaxi()
        {
            if (IsValidate())
            {
                var person = GetDAO<PersonViewDAO>().GetByIdFromPersonCommon(Model.Person_Id.Value);

                // If building the boss name throws, the error is shown and printing still goes
                // ahead with a null boss name.
                string BossNamePrint = null;
                try
                {
                    BossNamePrint =
                        CheckTextBLL.GetBossNameForPrint(ClientOptionManager.IsPrintFIODirectorInTaxi,
                                                         Current.Inspectorate.BossPost + " " +
                                                         Current.Inspectorate.BossName);
                }
                catch (Exception exception)
                {
                    _view.ShowMessage(exception.Message, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                TaxiPrintHelper.PrintTaxi(ClientOptionManager.TemplatesType, person, Model, TaxiSpecialDocument.SpecialDocument
                                          , BossNamePrint);
            }
        }

        protected override bool Save(bool exit)
        {
            // Mark and Model are stored for autocomplete, under the inspector's Id when
            // UseAutoCompleteInspector is on and under null otherwise. This happens before
            // base.Save, so the values are kept even if the save returns false.
            GetDAO<AutoCompleteDAO>().AddValue(
                ClientOptionManager.UseAutoCompleteInspector ? (long?)Current.Inspector_Id : null, Model.Mark,
                AutoCompleteTypeConsts.TaxiMark, true);

            GetDAO<AutoCompleteDAO>().AddValue(
                ClientOptionManager.UseAutoCompleteInspector ? (long?)Current.Inspector_Id : null,
                Model.Model,
                AutoCompleteTypeConsts.TaxiModel, true);

            return base.Save(exit);
        }
    }
}
