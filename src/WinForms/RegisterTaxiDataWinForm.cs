/*
 * A list window over the register of taxi permits. The constructor titles the form, creates the
 * view model tied to this form, and adds two date editors to the top panel, bound to the view
 * model's StartDate and EndDate; only then does it hand the view model to the base form. Each
 * import asks for a ';'-separated file, passes it to TaxiImportHelper.Import with one of that
 * helper's two column lists, shows the returned message and reloads the list.
 */
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Taxi.ViewModels;
using IS.DaldeNia.UI.Taxi.ViewModels.Reports;
using IS.DaldeNia.UI.Taxi.Views;

namespace IS.DaldeNia.UI.Taxi.WinForms
{
    /// <summary>The register of taxi permits, with its dates and the two imports.</summary>
    public class RegisterTaxiDataWinForm : FakeRegisterTaxiDataWinForm, IDataTaxi
    {
        private readonly RegisterTaxiDataViewModel _viewModel;

        public RegisterTaxiDataWinForm()
        {
            Text = "Реестр разрешений на осуществление деятельности такси";
            // The view model must exist before the AddDate calls, because each date editor is
            // bound to it.
            _viewModel = new RegisterTaxiDataViewModel(this);
            AddDate("Дата включения в реестр: с", "StartDate");
            AddDate("по", "EndDate");
            SetViewModel(_viewModel);
        }

        public IExecutableForm<Core.Data.Taxi> EditForm
        {
            get { return new TaxiOperationEditWinForm(); }
        }

        public void ImportData()
        {
            Import(TaxiImportHelper.Hmao);
        }

        public void ImportDataMurmansk()
        {
            Import(TaxiImportHelper.Murmansk);
        }

        private void AddDate(string caption, string property)
        {
            var date = new CurrentDateEdit {Size = new System.Drawing.Size(100, 20)};
            date.DataBindings.Add("EditValue", _viewModel, property, true);
            TopPanel.Controls.Add(new Label {Text = caption, AutoSize = true, Padding = new Padding(0, 6, 0, 0)});
            TopPanel.Controls.Add(date);
        }

        private void Import(string[] columns)
        {
            using (var dialog = new OpenFileDialog {Filter = "Текст, разделённый ';' (*.csv;*.txt)|*.csv;*.txt|Все файлы|*.*"})
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                ShowMessage(TaxiImportHelper.Import(dialog.FileName, columns), MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            // Reached only when a file was chosen, since a cancelled dialog returns before this
            // reload.
            _viewModel.Reload();
        }
    }
}
