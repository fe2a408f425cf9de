/*
 * Shows taxi records for the current inspectorate between StartDate and EndDate, sorted by GRZ,
 * and builds the toolbar with an import group. The constructor creates the group commands once and
 * sets the sort; later toolbar rebuilds reuse the same ImportGroupCommand. RefreshCollection
 * reloads from Client and then sets the current row, either by the Id of a given item or by
 * falling back to the first row. The two import commands only pass the work on to the view's
 * import methods, and Print fetches the same date range again for the report.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.Common;
using IS.DaldeNia.Core.Data.Domain.NSI.Gibdd;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Taxi.ViewModels.Reports;
using IS.DaldeNia.UI.Taxi.Views;
using IS.DaldeNia.DAL.Taxi;

namespace IS.DaldeNia.UI.Taxi.ViewModels
{
    public class RegisterTaxiDataViewModel : AbstractRegisterDataViewModel<TaxiView, Core.Data.Taxi, TaxiViewDAO, IDataTaxi>
    {
        /// <summary>
        /// Created once in the constructor and kept for the life of the view model, so every
        /// CreateToolBar call adds this same instance back to the bar.
        /// </summary>
        protected MyGroupCommand ImportGroupCommand;

        private MyGroupCommand OperationGroupCommand;

        public RegisterTaxiDataViewModel(IDataTaxi view)
            : base(view)
        {
            // The caption is empty, so the group is shown by its 32- and 16-pixel icons.
            ImportGroupCommand =
                new MyGroupCommand
                    {
                        Caption = "",
                        LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/import_32.png"),
                        SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/import_16.png")
                    };
            OperationGroupCommand =
                new MyGroupCommand
                    {
                        Caption = "",
                        LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_gear_32.png"),
                        SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_gear_16.png")
                    };

            // The GRZ ascending sort is added once here on the collection view, not on each
            // refresh.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<TaxiView>(x => x.GRZ),
                                                                    ListSortDirection.Ascending));
        }

        protected override PersonOperationPage OperationType
        {
            get { return PersonOperationPage.Taxi; }
        }

        protected override void RefreshCollection(TaxiView item = null)
        {
            // While _initialized is false nothing is loaded, so early calls leave the grid as it
            // was.
            if (_initialized)
            {
                // No item is passed to the helper; the current row is chosen by the code below.
                CollectionHelper.Refresh(DataCollection, Client.Get(Inspectorate, StartDate, EndDate), null);
                // Выбираем 1ю строку, если ничего не выделено
                if (item != null)
                {
                    // The row is found by Id, not by reference, because item comes from before the
                    // reload. If no reloaded row has that Id, newItem is null. This assumes
                    // SourceCollection is a List<TaxiView>.
                    var newItem = (from row in ((List<TaxiView>) DataCollection.SourceCollection)
                                   where row.Id == item.Id
                                   select row).FirstOrDefault();

                    DataCollection.MoveCurrentTo(newItem);
                }
                else if (DataCollection.Count > 0)
                {
                    // With no item given, the first row in sort order becomes current; an empty
                    // list leaves the position as it is.
                    DataCollection.MoveCurrentToPosition(0);
                }
            }
        }

        protected override void Print()
        {
            // The rows are queried again rather than taken from the grid, so the report covers the
            // same inspectorate and dates at the moment of printing, under the current
            // inspectorate's name.
            TaxiPrintHelper.PrintReport(Client.Get(Inspectorate, StartDate, EndDate), ClientOptionManager.TemplatesType,
                                        Current.Inspectorate.Name);
        }

        protected override void CreateToolBar()
        {
            Bars.Clear();
            BarModel barTop = new BarModel();
            Bars.Add(barTop);
            barTop.Commands.Add(ShowPersonCommand);
            // Delete and Edit appear only when IsEditing is true; show, print and import are
            // always added.
            if (IsEditing)
            {
                barTop.Commands.Add(DeleteCommand);
                barTop.Commands.Add(EditCommand);
            }
            barTop.Commands.Add(ShowCommand);
            barTop.Commands.Add(PrintCommand);
            barTop.Commands.Add(ImportGroupCommand);
            // The shared group is cleared too, so a rebuild does not add the imports again.
            ImportGroupCommand.Commands.Clear();
            ImportGroupCommand.Commands.Add(ImportHMAO);
            ImportGroupCommand.Commands.Add(ImportMurmansk);
        }

        /// <summary>
        /// Each read builds a new command, so the UserHasRights("IN") result passed in is taken
        /// again on every toolbar rebuild.
        /// </summary>
        private MyParentCommand ImportHMAO
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.None, importHMAO, UserHasRights("IN"))
                           {Caption = "Импорт формат - ХМАО"};
            }
        }

        private MyParentCommand ImportMurmansk
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.None, importMurmansk, UserHasRights("IN"))
                           {Caption = "Импорт формат - Мурманск"};
            }
        }

        /// <summary>
        /// Both import actions hand the work to the view; this class does no import itself.
        /// </summary>
        private void importHMAO()
        {
            _view.ImportData();
        }

        private void importMurmansk()
        {
            _view.ImportDataMurmansk();
        }
    }
}
