/*
 * Keeps the distinct values offered by autocomplete lists, keyed by type code and inspector.
 */
using System.Collections.Generic;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>Values remembered for the autocomplete lists, once per type and inspector (none: shared).</summary>
    public class AutoCompleteDAO : DAO
    {
        public void AddValue(long? inspectorId, string value, string typeCode, bool commit)
        {
            // Blank values are not stored. Others are stored trimmed, and a value already there is
            // not inserted twice.
            if (string.IsNullOrWhiteSpace(value)) return;
            // IS rather than = so that a null inspector matches the shared rows; in SQLite, NULL =
            // NULL is not true.
            Execute("INSERT INTO AutoComplete (Inspector_Id, TypeCode, Value) SELECT @p0, @p1, @p2 WHERE NOT EXISTS " +
                    "(SELECT 1 FROM AutoComplete WHERE Inspector_Id IS @p0 AND TypeCode = @p1 AND Value = @p2)",
                    inspectorId, typeCode, value.Trim());
            // Without commit, the insert stays in the open transaction for the caller to commit.
            if (commit) Commit();
        }

        public List<string> GetValues(long? inspectorId, string typeCode)
        {
            return Query<string>("SELECT Value FROM AutoComplete WHERE Inspector_Id IS @p0 AND TypeCode = @p1 ORDER BY Value",
                                 inspectorId, typeCode);
        }
    }
}
