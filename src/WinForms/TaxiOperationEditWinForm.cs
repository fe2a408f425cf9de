/*
 * Edits a taxi record through a TaxiOperationEditViewModel. CreateEditViewModel builds the view
 * model, points the designer's binding sources at it and its Model so the bound editors show and
 * write the record, and hands it to the buttons control. After that, the form enables or disables
 * printing when the view model's AllowPrint changes and passes print clicks to it. It also
 * supplies new payment-related forms through the IEditOperationView properties.
 */
using System.ComponentModel;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Taxi.Views;
using IS.DaldeNia.UI.Taxi.ViewModels;
using IS.DaldeNia.UI.Taxi.WinForms;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.DAL.Taxi;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.UI.Payment.WinForms;

using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
namespace IS.DaldeNia.UI.Taxi.WinForms
{
    public partial class TaxiOperationEditWinForm : FakeTaxiOperationEditWinForm, ITaxiOperationEditView
    {
        /// <summary>
        /// Set only in CreateEditViewModel; PropertyChanged and btnPrint_Click read it, so they
        /// need that call to have run first.
        /// </summary>
        private TaxiOperationEditViewModel _viewModel;
        public TaxiOperationEditWinForm()
        {
            InitializeComponent();
        }

        protected override IAbstractEditViewModel<Core.Data.Taxi> CreateEditViewModel(ExecuteType executeType, Core.Data.Taxi item, object[] properties)
        {
            _viewModel = new TaxiOperationEditViewModel(executeType, item, this, properties);
            editFormButtonsControl1.ViewModel = _viewModel;
            layoutControl1.OptionsView.IsReadOnly = _viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            // A record being created starts with printing disabled; a later AllowPrint change can
            // enable it.
            if (executeType == ExecuteType.Create)
            {
                btnPrint.Enabled = false;
            }

            _viewModel.PropertyChanged += PropertyChanged;
            // Replaces the design-time types with live objects; the check box and the
            // special-document control bind to the view model, the other editors to the Model.
            modelBindingSource.DataSource = _viewModel.Model;
            viewModelBindingSource.DataSource = _viewModel;
            editFormButtonsControl1.ViewModelBindingSource = viewModelBindingSource;
            return _viewModel;
        }

        //Установка маски для ГРЗ
        public void SetMaskToGrz()
        {
            // Same mask as InitializeComponent sets: a letter, three digits, two letters, then two
            // or three digits, e.g. А 123 ВС 77.
            this.edGrz.Properties.Mask.EditMask = "[А-Я] \\d{3} [А-Я]{2} \\d{2}\\d?";
            this.edGrz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        }

        //Удаление маски для ГРЗ
        public void DeleteMaskFromGrz()
        {
            // Only the mask type is turned off, so the editor accepts unmasked text.
            this.edGrz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
        }

        private void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other view-model property changes are ignored here.
            if (e.PropertyName == "AllowPrint")
            {
                btnPrint.Enabled = _viewModel.AllowPrint;
            }
        }

        /// <summary>
        /// Each get returns a new form instance.
        /// </summary>
        IExecutableDataForm<PaidAction> IEditOperationView.ShowPaidActionsForm
        {
            get
            {
                return new PaidActionOperationDataForm();
            }
        }

        IExecutableDataForm<PersonPaymentView> IEditOperationView.PaymentDocumentDataSelectForm
        {
            get
            {
                return new PaymentDocumentDataSelectWinForm();
            }
        }

        IExecutableForm<PersonPaymentView> IEditOperationView.AddPaymentDocumentForm
        {
            get
            {
                return new PaymentDocumentEditWinForm();
            }
        }

        IExecutableDataForm<GISGMPChargeView> IEditOperationView.SelectedChargeDataForm
        {
            get
            {
                return new SelectedChargeDataWinForm();
            }
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintTaxi();
        }

    }
}
