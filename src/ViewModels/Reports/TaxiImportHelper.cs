using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using IS.DaldeNia.Core.Data.Domain.NSI.Person;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Taxi;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;

namespace IS.DaldeNia.UI.Taxi.ViewModels.Reports
{
    /// <summary>
    /// Imports taxi permits from UTF-8 text, a permit a line, fields separated by ';', dates as
    /// dd.MM.yyyy. A format names the field of each column: Serie and ResolutionNumber go to the
    /// permit's blank, the person's fields to the person, the others to the permit; null is not read.
    /// </summary>
    public static class TaxiImportHelper
    {
        /// <summary>The 28 columns of the printed register.</summary>
        public static readonly string[] Hmao =
            {
                null, "DateIncludeInRegister", "Serie", "ResolutionNumber", "OperationDate", "EndDateCertificate",
                "PersonGroupName", "Name", "INN", "OGRN", "Address", "IdentityDocumentTypeName", "IdentityDocumentNumber",
                "IdentityDocumentIssueDate", "IdentityDocumentIssued", "PhoneNumber", null, null, "Mark", "Model", "GRZ",
                "SuspenseDate", "SuspensePeriod", "CancellationDate", "ReasonCancelling", "SpecialNote", "RouteType", "Note"
            };

        /// <summary>Number, series, number of the permit, date of issue, end date, carrier, OGRN, INN, mark, model, plate.</summary>
        public static readonly string[] Murmansk =
            {null, "Serie", "ResolutionNumber", "OperationDate", "EndDateCertificate", "Name", "OGRN", "INN", "Mark", "Model", "GRZ"};

        /// <summary>
        /// Stores the permits of the file with their persons (found by INN, or by name without one, or
        /// added), made by the signed-in inspector; says how many were imported and which lines were skipped.
        /// </summary>
        public static string Import(string path, string[] columns)
        {
            var lines = File.ReadAllLines(path, Encoding.UTF8);
            var skipped = new List<string>();
            int imported = 0;
            var persons = new PersonDAO();
            for (int i = 0; i < lines.Length; i++)
            {
                var fields = lines[i].Split(';');
                long number;
                if (!long.TryParse(fields[0].Trim(), out number)) continue;
                var taxi = new Core.Data.Taxi
                    {
                        OperationType_Id = PlatformOperationTypeConsts.TaxiResolutionIssue,
                        Inspector_Id = Current.Inspector_Id,
                        Inspectorate_Id = Current.Inspectorate.Id
                    };
                var person = new PersonCommon();
                var document = new SpecialDocument {SpecialDocumentType_Id = PlatformSpecialDocumentTypeConsts.TaxiResolution};
                var error = fields.Length < columns.Length ? "полей меньше " + columns.Length : null;
                for (int column = 0; error == null && column < columns.Length; column++)
                {
                    var name = columns[column];
                    if (name == "Serie") document.SpecialDocumentBlock.Serie = fields[column].Trim();
                    else if (name != null)
                        error = Set(name == "ResolutionNumber" ? document : typeof (PersonCommon).GetProperty(name) != null
                                                                                ? person : (object) taxi,
                                    name == "ResolutionNumber" ? "Number" : name, fields[column].Trim());
                }
                if (error == null && string.IsNullOrEmpty(taxi.GRZ)) error = "не указан гос. рег. знак";
                if (error != null)
                {
                    skipped.Add(string.Format("строка {0}: {1}", i + 1, error));
                    continue;
                }
                taxi.DateIncludeInRegister = taxi.DateIncludeInRegister ?? taxi.OperationDate;
                var found = persons.Find(person.INN, person.Name);
                if (found == null) persons.Save(person);
                taxi.Person_Id = (found ?? person).Id;
                persons.GetDAO<TaxiDAO>().Save(taxi);
                document.Operation_Id = taxi.Id;
                persons.GetDAO<SpecialDocumentDAO>().Save(document);
                imported++;
            }
            persons.Commit();
            return string.Format("Импортировано разрешений: {0}.", imported) +
                   (skipped.Count == 0 ? "" : Environment.NewLine + "Пропущены:" + Environment.NewLine + string.Join(Environment.NewLine, skipped));
        }

        /// <summary>Sets the property from the text; an error when the text does not read as its type.</summary>
        private static string Set(object target, string name, string text)
        {
            var property = target.GetType().GetProperty(name);
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            object value = text.Length == 0 ? null : text;
            DateTime date;
            long number;
            if (value != null && type == typeof (DateTime))
            {
                if (!DateTime.TryParseExact(text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return "дата не читается: " + text;
                value = date;
            }
            else if (value != null && type != typeof (string))
            {
                if (!long.TryParse(text, out number)) return "число не читается: " + text;
                value = Convert.ChangeType(number, type);
            }
            property.SetValue(target, value, null);
            return null;
        }
    }
}
