using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Payment.WinForms
{
    // The payment forms that an operation's edit form hands out; this program has no payment module behind them.

    public class PaidActionOperationDataForm : AbstractEditWinForm<PaidAction>, IExecutableDataForm<PaidAction>
    {
    }

    public class PaymentDocumentDataSelectWinForm : AbstractEditWinForm<PersonPaymentView>, IExecutableDataForm<PersonPaymentView>
    {
    }

    public class PaymentDocumentEditWinForm : AbstractEditWinForm<PersonPaymentView>
    {
    }

    public class SelectedChargeDataWinForm : AbstractEditWinForm<GISGMPChargeView>, IExecutableDataForm<GISGMPChargeView>
    {
    }
}
