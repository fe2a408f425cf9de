/*
 * Starts the program. The error handlers go in first, so any later failure, from opening the
 * database on, ends in a message box. A relative database path is taken from the program's folder.
 * The configured inspector Id must parse as a number. The person taxi page is registered before
 * the register window opens.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data.Domain.Common;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Taxi.WinForms;

namespace IS.DaldeNia
{
    public static class Program
    {
        /// <summary>Opens the database, signs the configured inspector in and shows the register of taxi permits.</summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // CatchException sends exceptions on the UI thread to ThreadException instead of
            // ending the program.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => ShowError(e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (s, e) => ShowError((Exception) e.ExceptionObject);

            DAO.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DatabasePath"]));
            Current.Load(long.Parse(ConfigurationManager.AppSettings["InspectorId"]));
            // Lets other windows open a person's taxi page by Id without referring to the taxi
            // forms.
            PersonPages.Open[PersonOperationPage.Taxi] = id => new TaxiOperationDataWinForm(id).ShowDialog();
            Application.Run(new RegisterTaxiDataWinForm());
        }

        private static void ShowError(Exception exception)
        {
            Console.Error.WriteLine(exception);
            MessageBox.Show(exception.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
