using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Payment
{
    public class PaymentDAO : DAO
    {
        public List<PaidAction> GetPaidActions(long operationId)
        {
            return Query<PaidAction>("SELECT * FROM PaidAction WHERE Operation_Id = @p0", operationId);
        }

        /// <summary>True when the person is under control in the register of cases.</summary>
        public bool IsUnderGuardControl(long personId)
        {
            return Query<long>("SELECT count(*) FROM GuardControl WHERE Person_Id = @p0", personId)[0] > 0;
        }
    }
}
