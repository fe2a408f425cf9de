/*
 * Shared setup for the tests: each test instance opens a new database file in the temp folder,
 * signs in with Current.Load(1) and resets two static client options so they cannot carry over
 * from an earlier test. Parallel runs are disabled for the assembly because the database, Current,
 * ClientOptionManager and Console.Out are process-wide. Helpers add persons and permits with their
 * blanks, list plates from a data view model and capture the path a print writes to the console.
 * FakeView plays every view the view models need, recording messages and form openings and
 * optionally answering openings through OnExecute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Taxi;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Taxi.Views;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IS.DaldeNia.Tests
{
    /// <summary>Each test on a new database made by the schema, signed in as the seeded inspector.</summary>
    public abstract class TestBase
    {
        /// <summary>
        /// One view per test, handed to view models and inspected afterwards.
        /// </summary>
        protected readonly FakeView View = new FakeView();
        protected readonly DAO Db = new DAO();

        protected TestBase()
        {
            // A new GUID file name per test instance, since xUnit creates one instance per test.
            DAO.Open(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db"));
            Current.Load(1);
            ClientOptionManager.IsPrintFIODirectorInTaxi = false;
            ClientOptionManager.UseAutoCompleteInspector = false;
        }

        protected static long AddPerson(string name, string inn = null)
        {
            // Every person gets the same fixed address, which print tests rely on only when they
            // build their own person.
            var person = new PersonCommon {Name = name, INN = inn, Address = "г. Ханты-Мансийск, ул. Мира, д. 1"};
            new PersonDAO().Save(person);
            return person.Id;
        }

        /// <summary>
        /// Permit of operation type 1 by inspector 1 with the given date as both operation and
        /// inclusion date; the end defaults to five years later, and the inspectorate to 1.
        /// </summary>
        protected long AddPermit(long personId, string grz, DateTime date, DateTime? end = null, long inspectorateId = 1)
        {
            var taxi = new Taxi
                {
                    Person_Id = personId, OperationType_Id = 1, OperationDate = date, DateIncludeInRegister = date,
                    EndDateCertificate = end ?? date.AddYears(5), GRZ = grz, Mark = "Лада", Model = "Веста",
                    Inspector_Id = 1, Inspectorate_Id = inspectorateId
                };
            Db.GetDAO<TaxiDAO>().Save(taxi);
            // The blank has type 1, series 86 and number 42, values the register and print tests
            // expect; both are committed before the Id is returned.
            var document = new SpecialDocument {Operation_Id = taxi.Id, SpecialDocumentType_Id = 1, Number = 42};
            document.SpecialDocumentBlock.Serie = "86";
            Db.GetDAO<SpecialDocumentDAO>().Save(document);
            Db.Commit();
            return taxi.Id;
        }

        protected static string[] Plates(AbstractDataViewModel model)
        {
            // Rows must be TaxiView, otherwise Cast throws.
            return model.DataCollection.Cast<TaxiView>().Select(x => x.GRZ).ToArray();
        }

        protected static string CaptureOutput(Action action)
        {
            // Console.Out is restored in finally even if the action throws.
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            // Trim strips surrounding whitespace such as a trailing newline, so the result can be
            // used as a file path.
            return output.ToString().Trim();
        }
    }

    /// <summary>A view that records what the view models ask of it; its edit form records each opening.</summary>
    public class FakeView : IDataTaxi, ITaxiOperationEditView, IExecutableForm<Taxi>
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<object[]> Executed = new List<object[]>();
        public Func<Taxi, Taxi> OnExecute;
        /// <summary>
        /// Masked starts true and follows the mask calls; Closed is set by Close.
        /// </summary>
        public bool Masked = true, Closed;

        /// <summary>
        /// The edit form is this object, so every opening lands in Execute.
        /// </summary>
        public IExecutableForm<Taxi> EditForm { get { return this; } }
        public IExecutableDataForm<PaidAction> ShowPaidActionsForm { get { return null; } }
        public IExecutableDataForm<PersonPaymentView> PaymentDocumentDataSelectForm { get { return null; } }
        public IExecutableForm<PersonPaymentView> AddPaymentDocumentForm { get { return null; } }
        public IExecutableDataForm<GISGMPChargeView> SelectedChargeDataForm { get { return null; } }

        /// <summary>
        /// Records each opening; without OnExecute the callback never runs, as if the form were
        /// cancelled.
        /// </summary>
        public void Execute(ExecuteType executeType, Taxi item, Action<Taxi> callback, object[] properties)
        {
            Executed.Add(new object[] {executeType, item, properties});
            if (OnExecute != null) callback(OnExecute(item));
        }

        public void ShowMessage(string text, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(text);
        }

        public void Close()
        {
            Closed = true;
        }

        public void SetMaskToGrz()
        {
            Masked = true;
        }

        public void DeleteMaskFromGrz()
        {
            Masked = false;
        }

        public void ImportData()
        {
        }

        public void ImportDataMurmansk()
        {
        }
    }
}
