/*
 * Fills office templates for the taxi module: PrintReport writes a register of taxi permits into
 * an Excel sheet, and PrintTaxi fills the placeholders of a Word permit form for one taxi. Both
 * methods open the office application through a helper, load a template by its constant and write
 * values. Both release the application and the document in a finally block, so an exception still
 * frees them. PrintReport builds the whole table in a two-dimensional array and writes it in one
 * range call before formatting that range. PrintTaxi throws when templatesType is "2".
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Taxi.ViewModels.Reports
{
    public class TaxiPrintHelper
    {
        /// <summary>
        /// Печать реестра таксистов
        /// </summary>
        public static void PrintReport(List<TaxiView> dataCollection, string templatesType, string inspectorateName)
        {
            #region Excel: Описание конструкции и настроек

            // These COM objects are late-bound and declared outside the try block, so the finally
            // block can release whatever was created before a failure.
            dynamic excel = null;
            dynamic xlWBook = null;
            dynamic xlSheet = null;

            // для X
            dynamic a1R1C1 = null;

            #endregion

            // ReferenceStyle is captured right after the application is opened and is written back
            // at the end of the try block.
            try
            {
                // Получение экземпляра Excel
                excel = ExcelHelper.OpenWorkbook();
                // инициализация переменных для OpenOffice
                if (excel != null)
                    a1R1C1 = excel.ReferenceStyle;

                // Получение темплейта
                xlWBook = ExcelHelper.GetXlc(Core.Data.Consts.ReportTemplateConsts.RegisterTaxi, ref excel, true);
                // For templatesType "2", a missing template ends printing without an error, and
                // the finally block still releases the application. Other types go on to GetSheet
                // with whatever was returned.
                if (templatesType.Equals("2") && xlWBook == null)
                    return;
                // The table is written to the first sheet of the template.
                xlSheet = ExcelHelper.GetSheet(xlWBook, 1);

                // Запись данных в таблицу

                int row_count = dataCollection.Count;
                // The array has one row per view, and columns 0 to 27 are filled in template
                // order. Rows are written from sheet row 5, so 3 views fill rows 5 to 7 across
                // columns 1 to 28. An empty collection gives a zero-length array, so the value
                // write is skipped but the table formatting call still runs.
                object[,] values = new object[row_count, 29];

                // i is the zero-based array row and also drives the printed ordinal.
                int i = 0;
                foreach (var view in dataCollection)
                {
                    // The ordinal number starts at 1, so the third view gets 3.
                    values[i, 0] = i + 1;
                    // These three dates are written as text in dd.MM.yyyy form, while later dates
                    // such as IdentityDocumentIssueDate, SuspenseDate and CancellationDate are
                    // passed as raw values.
                    values[i, 1] = String.Format("{0:dd.MM.yyyy}", view.DateIncludeInRegister);
                    values[i, 2] = view.ResolutionSerie;
                    values[i, 3] = view.ResolutionNumber;
                    values[i, 4] = String.Format("{0:dd.MM.yyyy}", view.StartDate);
                    values[i, 5] = String.Format("{0:dd.MM.yyyy}", view.EndDateCertificate);
                    values[i, 6] = view.PersonGroupName;
                    values[i, 7] = view.PersonName;
                    values[i, 8] = view.INN;
                    values[i, 9] = view.OGRN;
                    values[i, 10] = view.PersonAddress;
                    values[i, 11] = view.IdentityDocumentTypeName;
                    values[i, 12] = view.IdentityDocumentNumber;
                    values[i, 13] = view.IdentityDocumentIssueDate;
                    values[i, 14] = view.IdentityDocumentIssued;
                    values[i, 15] = view.PhoneNumber;
                    values[i, 16] = view.InspectorateCode;
                    values[i, 17] = view.InspectorateName;
                    values[i, 18] = view.Mark;
                    values[i, 19] = view.Model;
                    values[i, 20] = view.GRZ;
                    values[i, 21] = view.SuspenseDate;
                    values[i, 22] = view.SuspensePeriod;
                    values[i, 23] = view.CancellationDate;
                    values[i, 24] = view.ReasonCancelling;
                    values[i, 25] = view.SpecialNote;
                    values[i, 26] = view.RouteType;                          
                    values[i, 27] = view.Note;
                    i++;
                }

                // писать дату печати

                ExcelHelper.SetCell(xlSheet, 1, 24, string.Format("Дата печати {0:dd.MM.yyyy}", DateTime.Now));

                // инспекция
                ExcelHelper.SetCell(xlSheet, 2, 1, string.Format("Реестр разрешений на осуществление деятельности по перевозке пассажиров и багажа легковым такси. {0}", inspectorateName));

              
                                
                // массив данных
                if (values.Length > 0)
                    ExcelHelper.SetCellValues(xlSheet, 5, 1, row_count + 4, 28, values);

                // Форматирование

                ExcelHelper.MakeTableAtRange(xlSheet, 5, 1, row_count + 4, 28, false, true);

                // Restores the reference style captured at the start. This runs only when the try
                // block completes, so an exception skips the restore.
                if(a1R1C1 != null)
                    excel.ReferenceStyle = a1R1C1;
            }
            finally
            {
                // Сброс переменных и закрытие приложений

                ExcelHelper.ReleaseExcel(excel, xlWBook);
            }
        }

        /// <summary>
        /// Fills the Word permit template for one taxi: document series and number, holder details
        /// split over NAME1 to NAME5, vehicle data, validity and issue dates, signer and special
        /// notes. A non-empty bossname is printed as the signer; otherwise the inspector's post and
        /// initials from taxi are used.
        /// </summary>
        public static void PrintTaxi(string templatesType, PersonView personView, Core.Data.Taxi taxi, Platform.Core.Data.SpecialDocument taxiSpecialDocument, string bossname = null)
        {
            // Пока поддерживается только на винде, линуксы обойдутся.
            if (templatesType == "2")
                throw new Exception("Печать документа не поддерживается в OpenOffice.");

            // The application is opened before the try block, so if GetDoc fails, the finally
            // block still releases it together with a null document.
            var wordApp = WordHelper.OpenWorkbook();
            dynamic doc = null;
            try
            {
                // The template is loaded by its print-type constant, and the placeholders below
                // are replaced by name.
                doc = WordHelper.GetDoc(Core.Data.Consts.PrintTypeConsts.PrintTaxi, ref wordApp, null, true);

                WordHelper.SetTemplate(doc, wordApp, "SERIE", taxiSpecialDocument.SpecialDocumentBlock.Serie);
                // The number is padded with zeros to six digits, so 42 prints as 000042.
                WordHelper.SetTemplate(doc, wordApp, "NUMBER", taxiSpecialDocument.Number.ToString().PadLeft(6, '0'));
                // заявитель
                var full_name = personView.Name + " " + ReportHelper.RemoveCommas(personView.Address, Common.ClientOptionManager.RemoveCommas) + " " + personView.IdentityDocument + " " +
                           (!personView.IdentityDocumentIssueDate.HasValue ? "" : (", выдан " + personView.IdentityDocumentIssueDate.Value.Date.ToShortDateString() + " г."));
                // The address, identity document and optional issue date are joined behind the
                // name and uppercased as one string before it is split into lines.
                full_name = full_name.ToUpper();
                // The holder string is cut into up to five lines: a first piece of width 30, then
                // four pieces of width 40. Each piece is taken with GetFirstTillWhitespace from
                // the remainder that GetRestFromWhitespace returned for the previous width.
                WordHelper.SetTemplate(doc, wordApp, "NAME1", ReportHelper.GetFirstTillWhitespace(full_name, 30), 30, -1f, true);
                var str2 = ReportHelper.GetRestFromWhitespace(full_name, 30, 0);
                WordHelper.SetTemplate(doc, wordApp, "NAME2", ReportHelper.GetFirstTillWhitespace(str2, 40), 40, -1f, true);
                var str3 = ReportHelper.GetRestFromWhitespace(str2, 40, 0);
                WordHelper.SetTemplate(doc, wordApp, "NAME3", ReportHelper.GetFirstTillWhitespace(str3, 40), 40, -1f, true);
                var str4 = ReportHelper.GetRestFromWhitespace(str3, 40, 0);
                WordHelper.SetTemplate(doc, wordApp, "NAME4", ReportHelper.GetFirstTillWhitespace(str4, 40), 40, -1f, true);
                var str5 = ReportHelper.GetRestFromWhitespace(str4, 40, 0);
                WordHelper.SetTemplate(doc, wordApp, "NAME5", ReportHelper.GetFirstTillWhitespace(str5, 40), 40, -1f, true);

                // марка и модель
                WordHelper.SetTemplate(doc, wordApp, "MARK", taxi.Mark, 30, -1f, true);
                WordHelper.SetTemplate(doc, wordApp, "MODEL", taxi.Model, 30, -1f, true);
                // ГРЗ
                WordHelper.SetTemplate(doc, wordApp, "GRZ", taxi.GRZ, 15, -1f, true);
                // срок действия
                WordHelper.SetTemplate(doc, wordApp, "STARTDATEDD", String.Format("{0:dd}", taxi.OperationDate));
                // The operation and certificate end dates are split into separate day, month and
                // year placeholders.
                WordHelper.SetTemplate(doc, wordApp, "STARTDATEMM", String.Format("{0:MM}", taxi.OperationDate));
                WordHelper.SetTemplate(doc, wordApp, "STARTDATEYYYY", String.Format("{0:yyyy}", taxi.OperationDate));
                WordHelper.SetTemplate(doc, wordApp, "ENDDATEDD", String.Format("{0:dd}", taxi.EndDateCertificate));
                WordHelper.SetTemplate(doc, wordApp, "ENDDATEMM", String.Format("{0:MM}", taxi.EndDateCertificate));
                WordHelper.SetTemplate(doc, wordApp, "ENDDATEYYYY", String.Format("{0:yyyy}", taxi.EndDateCertificate));
                // должностное лицо
                if (!string.IsNullOrEmpty(bossname))
                    WordHelper.SetTemplate(doc, wordApp, "INSPECTOR", bossname);
                else
                    WordHelper.SetTemplate(doc, wordApp, "INSPECTOR", taxi.Inspector.Post + " " + taxi.Inspector.InitialsName);
                // The issue date is taken from the clock at printing time rather than from stored
                // data, so a later reprint shows a new date.
                WordHelper.SetTemplate(doc, wordApp, "ISSUEDATEDD", String.Format("{0:dd}", DateTime.Now));
                WordHelper.SetTemplate(doc, wordApp, "ISSUEDATEMM", String.Format("{0:MM}", DateTime.Now));
                WordHelper.SetTemplate(doc, wordApp, "ISSUEDATEYYYY", String.Format("{0:yyyy}", DateTime.Now));

                // особые отметки
                WordHelper.SetTemplate(doc, wordApp, "SPECIALNOTES", taxi.SpecialNote, 30, -1f, true);
            }
            finally
            {
                // Освобождение
                WordHelper.ReleaseWord(wordApp, doc);
            }

        }
    }
}
