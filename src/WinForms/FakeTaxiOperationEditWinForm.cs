/*
 * An edit form for Taxi records that adds nothing of its own; all of its behaviour comes from
 * AbstractEditWinForm.
 */
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Taxi.WinForms
{
    public class FakeTaxiOperationEditWinForm : AbstractEditWinForm<Core.Data.Taxi>
    {
        public FakeTaxiOperationEditWinForm()
        {
        }
    }
}
