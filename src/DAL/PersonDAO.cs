/*
 * Reads and saves person records. A person is the group of records that share one Number, which
 * comes from the first record's own Id. PersonViewDAO builds the short view of one record, with
 * its identity document as one text.
 */
using System.Linq;
using IS.DaldeNia.Core.Data.Domain.NSI.Person;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class PersonDAO : DAO<PersonCommon>
    {
        public long? GetNumber(long personId)
        {
            return Query<long?>("SELECT Number FROM PersonCommon WHERE Id = @p0", personId).FirstOrDefault();
        }

        /// <summary>The latest record with this INN, or with this name where there is no INN.</summary>
        public PersonCommon Find(string inn, string name)
        {
            // Both arguments are always passed, and each query names only the one it uses. With an
            // INN the name is ignored. Ordering by Id descending picks the newest record.
            return Query<PersonCommon>(inn == null
                                           ? "SELECT * FROM PersonCommon WHERE Name = @p1 ORDER BY Id DESC"
                                           : "SELECT * FROM PersonCommon WHERE INN = @p0 ORDER BY Id DESC", inn, name)
                .FirstOrDefault();
        }

        /// <summary>Saves the record; a new person is numbered by its first record.</summary>
        public override void Save(PersonCommon person)
        {
            // A new person is saved twice: first to get an Id, then again with Number set to that
            // Id. For example, a first record that gets Id 12 gets Number 12.
            base.Save(person);
            if (person.Number != null) return;
            person.Number = person.Id;
            base.Save(person);
        }
    }

    public class PersonViewDAO : DAO
    {
        public PersonView GetByIdFromPersonCommon(long id)
        {
            return Query<PersonView>(
                "SELECT Id, Number, Name, Address, trim(ifnull(IdentityDocumentTypeName, '') || ' ' || " +
                "ifnull(IdentityDocumentNumber, '')) AS IdentityDocument, IdentityDocumentIssueDate FROM PersonCommon WHERE Id = @p0",
                id).FirstOrDefault();
        }
    }
}
