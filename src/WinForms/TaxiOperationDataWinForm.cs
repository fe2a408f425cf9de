/*
 * Shows one person's taxi permits. The constructor loads the person by id, puts the name in the
 * title and builds the view model with that person and two nulls. It adds an Архив check box whose
 * ticks go to the view model's IsArchive at once rather than on leaving the box. EditForm gives a
 * new edit window on each read.
 */
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Taxi.ViewModels;

namespace IS.DaldeNia.UI.Taxi.WinForms
{
    /// <summary>A person's taxi permits, current or in the archive.</summary>
    public class TaxiOperationDataWinForm : AbstractDataWinForm<TaxiView>, IOperationDataView<Core.Data.Taxi>
    {
        public TaxiOperationDataWinForm(long personId)
        {
            var person = new PersonViewDAO().GetByIdFromPersonCommon(personId);
            Text = "Разрешения на осуществление деятельности такси: " + person.Name;
            var viewModel = new TaxiOperationDataViewModel(this, person, null, null);
            var archive = new CheckBox {Text = "Архив", AutoSize = true};
            archive.DataBindings.Add("Checked", viewModel, "IsArchive", true, DataSourceUpdateMode.OnPropertyChanged);
            TopPanel.Controls.Add(archive);
            SetViewModel(viewModel);
        }

        public IExecutableForm<Core.Data.Taxi> EditForm
        {
            get { return new TaxiOperationEditWinForm(); }
        }
    }
}
