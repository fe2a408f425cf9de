using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Taxi.Views
{
    /// <summary>
    /// Интерфейс просмотра данных по таблице
    /// </summary>
    public interface IDataTaxi: IOperationDataView<Core.Data.Taxi>
    {
        /// <summary>
        /// Imports records into the taxi table view.
        /// </summary>
        void ImportData();
        /// <summary>
        /// Импорт для Мурманска
        /// </summary>
        void ImportDataMurmansk();
    }
}
