/*
 * Checks printed output of the register and of a single permit, and the text splitting used for
 * applicant lines. Each print writes a file path to Console.Out; CaptureOutput returns that path,
 * which the register test reads as semicolon-separated lines and PrintPermit reads as plain text.
 * PrintPermit stores a person with a long name and address, adds a permit, sets the inspectorate
 * boss fields and prints through an edit-mode view model. The theory cases pin how ReportHelper
 * splits at whitespace or cuts a longer word.
 */
using System;
using System.IO;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Taxi.ViewModels;
using Xunit;

namespace IS.DaldeNia.Tests
{
    public class PrintTests : TestBase
    {
        [Fact]
        public void The_register_prints_its_rows_into_the_sheet()
        {
            // The name holds a quote and a semicolon to exercise quoting in the sheet.
            var person = AddPerson("ООО \"Такси; Плюс\"", "8601000001");
            AddPermit(person, "В 222 ВВ 86", DateTime.Today);
            AddPermit(person, "А 111 АА 86", DateTime.Today);
            var register = new RegisterTaxiDataViewModel(View);
            register.Initialize();

            var sheet = File.ReadAllLines(CaptureOutput(register.PrintCommand.Execute));

            // The print date sits in column 23 of the first line.
            Assert.Equal("Дата печати " + DateTime.Today.ToString("dd.MM.yyyy"), sheet[0].Split(';')[23]);
            Assert.EndsWith(Current.Inspectorate.Name, sheet[1].TrimEnd(';'));
            // Four heading lines, then one line per permit.
            Assert.Equal(6, sheet.Length);
            var row = sheet[4].Split(';');
            // A row starts with its ordinal, the inclusion date, the series and the blank number
            // 42 that AddPermit sets.
            Assert.Equal(new[] {"1", DateTime.Today.ToString("dd.MM.yyyy"), "86", "42"}, row.Take(4));
            // The name field opens with a quote and has its inner quote doubled, and splitting on
            // ';' cuts it at the semicolon inside the name.
            Assert.Equal("\"ООО \"\"Такси", row[7]);
            Assert.Equal("8601000001", row[9]);
            // The permit added first is printed first, though its plate sorts later.
            Assert.Equal("В 222 ВВ 86", row[21]);
            Assert.Equal("А 111 АА 86", sheet[5].Split(';')[21]);
        }

        private string PrintPermit(string bossPost, string bossName)
        {
            var person = new PersonCommon
                {
                    Name = "Константинопольский Константин Константинович",
                    Address = "г. Ханты-Мансийск, ул. Чехова, д. 10, кв. 5",
                    IdentityDocumentTypeName = "Паспорт", IdentityDocumentNumber = "67 01 123456",
                    IdentityDocumentIssueDate = new DateTime(2010, 3, 5)
                };
            new PersonDAO().Save(person);
            var id = AddPermit(person.Id, "А 111 АА 86", new DateTime(2024, 3, 10), new DateTime(2029, 3, 11));
            // Boss fields are set on the shared Current.Inspectorate; they only matter when the
            // boss option is on.
            Current.Inspectorate.BossPost = bossPost;
            Current.Inspectorate.BossName = bossName;
            var model = new TaxiOperationEditViewModel(ExecuteType.Edit, new Taxi {Id = id}, View, null);
            Assert.True(model.AllowPrint);
            return File.ReadAllText(CaptureOutput(model.PrintTaxi));
        }

        [Fact]
        public void The_permit_prints_its_bookmarks_with_the_applicant_over_several_lines()
        {
            var text = PrintPermit(null, null);

            // The blank number 42 is printed padded to six digits.
            Assert.Contains("Серия 86 № 000042", text);
            // The applicant text is upper-cased and broken into lines with newlines; carriage
            // returns are removed before comparing.
            Assert.Contains("Выдано: КОНСТАНТИНОПОЛЬСКИЙ КОНСТАНТИН\nКОНСТАНТИНОВИЧ Г. ХАНТЫ-МАНСИЙСК, УЛ.\nЧЕХОВА, Д. 10, КВ. 5 ПАСПОРТ 67 01\n123456 , ВЫДАН ",
                            text.Replace("\r", ""));
            Assert.Contains("марка Лада, модель Веста", text);
            Assert.Contains("с «10» 03 2024 г. по «11» 03 2029 г.", text);
            Assert.Contains("Старший инспектор И. П. Петров", text);
            Assert.Empty(View.Messages);
        }

        [Fact]
        public void With_the_boss_option_the_permit_is_signed_by_the_boss_or_else_by_the_inspector_with_a_message()
        {
            // The option is a static that TestBase resets to false for each test.
            ClientOptionManager.IsPrintFIODirectorInTaxi = true;

            Assert.Contains("Начальник ОГИБДД А. В. Смирнов", PrintPermit("Начальник ОГИБДД", "А. В. Смирнов"));
            Assert.Empty(View.Messages);

            // A blank post and no name count as missing, so the inspector signs and one message
            // explains why.
            Assert.Contains("Старший инспектор И. П. Петров", PrintPermit(" ", null));
            Assert.Contains("Не указаны должность и ФИО начальника", View.Messages.Single());
        }

        /// <summary>
        /// Worked cases: the whole text fits in 10, leaving an empty rest; with 7 the cut lands on
        /// the second space, which the rest drops; with no space within 5 the word is cut after
        /// five letters and the rest keeps everything after.
        /// </summary>
        [Theory]
        [InlineData("АБВ ГДЕ", 10, "АБВ ГДЕ", "")]
        [InlineData("АБВ ГДЕ ЖЗИ", 7, "АБВ ГДЕ", "ЖЗИ")]
        [InlineData("АБВГДЕЖЗИ КЛ", 5, "АБВГД", "ЕЖЗИ КЛ")]
        public void Applicant_lines_break_at_whitespace_and_a_longer_word_is_cut(string text, int length, string head, string rest)
        {
            Assert.Equal(head, ReportHelper.GetFirstTillWhitespace(text, length));
            Assert.Equal(rest, ReportHelper.GetRestFromWhitespace(text, length, 0));
        }
    }
}
