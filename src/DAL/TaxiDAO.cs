using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Gibdd;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Taxi
{
    public class TaxiDAO : DAO<Core.Data.Taxi>
    {
        /// <summary>The permit with the inspector who made it.</summary>
        public override Core.Data.Taxi Get(long id)
        {
            var taxi = base.Get(id);
            taxi.Inspector = GetDAO<DAO<Inspector>>().Get(taxi.Inspector_Id);
            return taxi;
        }

        /// <summary>True when a permit with this plate is in force on the date; gives its start and end.</summary>
        public bool CheckExists(string grz, DateTime date, out DateTime? dateStart, out DateTime? dateEnd)
        {
            var taxi = Query<Core.Data.Taxi>(
                "SELECT OperationDate, EndDateCertificate FROM Taxi WHERE GRZ = @p0 AND date(OperationDate) <= date(@p1) " +
                "AND (EndDateCertificate IS NULL OR date(EndDateCertificate) >= date(@p1))", grz, date).FirstOrDefault();
            dateStart = taxi == null ? null : taxi.OperationDate;
            dateEnd = taxi == null ? null : taxi.EndDateCertificate;
            return taxi != null;
        }
    }

    public class TaxiViewDAO : DAO<TaxiView>
    {
        /// <summary>The inspectorate's permits included in the register from start to end, by day.</summary>
        public List<TaxiView> Get(Inspectorate inspectorate, DateTime start, DateTime end)
        {
            return Query<TaxiView>(
                "SELECT * FROM TaxiView WHERE Inspectorate_Id = @p0 AND date(DateIncludeInRegister) BETWEEN date(@p1) AND date(@p2)",
                inspectorate.Id, start, end);
        }

        /// <summary>The permits of all records of a person: in force on the date (or with no end), or, for the archive, ended before it.</summary>
        public List<TaxiView> GetByPersonNumber(long number, bool isArchive, DateTime date)
        {
            return Query<TaxiView>("SELECT * FROM TaxiView WHERE PersonNumber = @p0 AND " +
                                   (isArchive
                                        ? "date(EndDateCertificate) < date(@p1)"
                                        : "(EndDateCertificate IS NULL OR date(EndDateCertificate) >= date(@p1))"),
                                   number, date);
        }
    }
}
