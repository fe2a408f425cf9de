/*
 * Imports semicolon-separated text files through TaxiImportHelper and checks the outcome in the
 * taxi register. Import writes the given lines to a temp file and passes its path with a column
 * layout, returning the summary message; Register then loads RegisterTaxiDataViewModel from a
 * start date early enough to include every imported permit. Tests check the imported count,
 * per-line errors numbered by line in the file, how columns map to fields, and that lines for the
 * same person share one Person_Id.
 */
using System;
using System.IO;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Taxi.ViewModels;
using IS.DaldeNia.UI.Taxi.ViewModels.Reports;
using Xunit;

namespace IS.DaldeNia.Tests
{
    public class ImportTests : TestBase
    {
        private static string Import(string[] columns, params string[] lines)
        {
            var path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return TaxiImportHelper.Import(path, columns);
        }

        private TaxiView[] Register()
        {
            // StartDate is set before Initialize so the first load already uses it; every imported
            // date lies after it.
            var register = new RegisterTaxiDataViewModel(View) {StartDate = new DateTime(2024, 1, 1)};
            register.Initialize();
            return register.DataCollection.Cast<TaxiView>().ToArray();
        }

        [Fact]
        public void The_hmao_format_imports_its_28_columns_and_skips_a_faulty_line()
        {
            // Shared end of each data line; {0} takes the plate, so only the plate differs across
            // lines in these fields.
            const string tail = ";8601;ОГИБДД;Лада;Веста;{0};;;;;отметка;городской;примечание";
            var message = Import(TaxiImportHelper.Hmao,
                   "№;Дата включения;Серия;Номер",
                   "1;05.02.2024;86;15;01.02.2024;01.02.2029;ИП;Сидоров Сидор;860100000001;;г. Сургут;Паспорт;67 01 1;05.03.2010;УМВД;89000000000" + string.Format(tail, "А 111 АА 86"),
                   "2;05.02.2024;86;16;99.02.2024;01.02.2029;ИП;Сидоров Сидор;860100000001;;г. Сургут;Паспорт;67 01 1;05.03.2010;УМВД;89000000000" + string.Format(tail, "В 222 ВВ 86"),
                   "3;06.02.2024;86;17;02.02.2024;;ИП;Сидоров С.;860100000001;;г. Сургут;Паспорт;67 01 1;05.03.2010;УМВД;89000000000" + string.Format(tail, "Е 333 ЕЕ 86"));

            // Two of three data lines are imported; the bad date refuses the whole line, not just
            // that field.
            Assert.Contains("Импортировано разрешений: 2.", message);
            Assert.Contains("строка 3: дата не читается: 99.02.2024", message);
            var rows = Register();
            Assert.Equal(new[] {"А 111 АА 86", "Е 333 ЕЕ 86"}, rows.Select(x => x.GRZ));
            var row = rows[0];
            // Columns two to six map to inclusion date, series, number, start date and end date.
            Assert.Equal(new object[] {new DateTime(2024, 2, 5), "86", 15L, new DateTime(2024, 2, 1), new DateTime(2029, 2, 1)},
                         new object[] {row.DateIncludeInRegister, row.ResolutionSerie, row.ResolutionNumber, row.StartDate, row.EndDateCertificate});
            Assert.Equal(new[] {"Сидоров Сидор", "860100000001", "Паспорт", "Лада", "Веста", "отметка", "городской", "примечание"},
                         new[] {row.PersonName, row.INN, row.IdentityDocumentTypeName, row.Mark, row.Model, row.SpecialNote, row.RouteType, row.Note});
            // The third line gives a shortened name but the same INN and document details, and
            // both permits end up with one Person_Id.
            Assert.Equal(row.Person_Id, rows[1].Person_Id);
            // An empty end-date field imports as null rather than a default.
            Assert.Null(rows[1].EndDateCertificate);
        }

        [Fact]
        public void The_murmansk_format_imports_its_11_columns_and_skips_a_line_without_a_plate()
        {
            var message = Import(TaxiImportHelper.Murmansk,
                   "1;51;101;10.01.2024;10.01.2029;ООО Север;1025100000000;;Киа;Рио;М 101 ММ 51",
                   "2;51;102;11.01.2024;11.01.2029;ООО Север;1025100000000;;Киа;Рио;",
                   "3;51;103;12.01.2024;12.01.2029;ООО Юг;1025100000001;5190000000;Шкода;Октавия",
                   "4;51;104;12.01.2024;12.01.2029;ООО Север;1025100000000;;Киа;Сид;М 104 ММ 51");

            Assert.Contains("Импортировано разрешений: 2.", message);
            Assert.Contains("строка 2: не указан гос. рег. знак", message);
            Assert.Contains("строка 3: полей меньше 11", message);
            var rows = Register();
            Assert.Equal(new[] {"М 101 ММ 51", "М 104 ММ 51"}, rows.Select(x => x.GRZ));
            // One date column fills both the inclusion date and the start date.
            Assert.Equal(new DateTime(2024, 1, 10), rows[0].DateIncludeInRegister);
            Assert.Equal(new DateTime(2024, 1, 10), rows[0].StartDate);
            Assert.Equal(101L, rows[0].ResolutionNumber);
            // In this layout the seventh column is stored as OGRN.
            Assert.Equal("1025100000000", rows[0].OGRN);
            Assert.Equal(rows[0].Person_Id, rows[1].Person_Id);
        }
    }
}
