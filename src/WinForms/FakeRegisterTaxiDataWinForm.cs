/*
 * Declares a form over TaxiView data that relies entirely on its generic base form.
 */
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Taxi.WinForms
{
	public class FakeRegisterTaxiDataWinForm : AbstractDataWinForm<TaxiView>
	{
		/// <summary>
		/// Adds no setup, so only the base class's parameterless constructor runs.
		/// </summary>
		public FakeRegisterTaxiDataWinForm()
		{
		}
	}
}
