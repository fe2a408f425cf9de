/*
 * Edit view that can apply or remove an input mask on GRZ.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Taxi.Views
{
    public interface ITaxiOperationEditView : IEditOperationView
    {
        void SetMaskToGrz();
        void DeleteMaskFromGrz();
    }
}
