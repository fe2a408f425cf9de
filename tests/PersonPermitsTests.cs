/*
 * Tests TaxiOperationDataViewModel, the list of one person's permits, and the
 * TaxiOperationDataWinForm built on it. Permits adds a person with an INN, reloads it as a
 * PersonView and initializes the list; tests then add data and call RefreshCommand or set
 * IsArchive to reload. The checks cover current versus archived permits across the person's
 * records, opening a new permit through FakeView, refusing edit or delete when linked records
 * exist, and which row becomes current when the archive is shown. GuardControl is a local domain
 * class used to insert the row that blocks editing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Taxi.ViewModels;
using IS.DaldeNia.UI.Taxi.WinForms;
using Xunit;

namespace IS.DaldeNia.Tests
{
    public class PersonPermitsTests : TestBase
    {
        /// <summary>
        /// Id of the person created by Permits, used by the tests for AddPermit and comparisons.
        /// </summary>
        private long _person;

        private TaxiOperationDataViewModel Permits()
        {
            _person = AddPerson("Иванов Иван Иванович", "860100000001");
            var permits = new TaxiOperationDataViewModel(View, new PersonViewDAO().GetByIdFromPersonCommon(_person), null, null);
            permits.Initialize();
            return permits;
        }

        [Fact]
        public void Current_permits_and_the_archive_of_every_record_of_the_person()
        {
            var permits = Permits();
            // A second person record with the same name whose Number holds the first person's Id;
            // its permits are expected in the list too.
            var record = new PersonCommon {Name = "Иванов Иван Иванович", Number = _person};
            new PersonDAO().Save(record);
            // Ended yesterday, so it belongs to the archive.
            AddPermit(_person, "В 222 ВВ 86", DateTime.Today.AddYears(-5), DateTime.Today.AddDays(-1));
            // Ends today and so still counts as current, although it belongs to the second record.
            AddPermit(record.Id, "А 111 АА 86", DateTime.Today.AddYears(-5), DateTime.Today);
            // Another person's permit that must not appear.
            AddPermit(AddPerson("Другой"), "Е 333 ЕЕ 86", DateTime.Today);

            permits.RefreshCommand.Execute();
            Assert.Equal(new[] {"А 111 АА 86"}, Plates(permits));
            // Adding is offered in the current view and hidden once the archive is shown.
            Assert.True(permits.AddTaxiCommand.IsVisible);

            permits.IsArchive = true;
            Assert.Equal(new[] {"В 222 ВВ 86"}, Plates(permits));
            Assert.False(permits.AddTaxiCommand.IsVisible);
        }

        [Fact]
        public void Add_opens_a_new_permit_for_the_person_and_shows_it_when_saved()
        {
            var permits = Permits();
            // OnExecute plays the edit form: it stores a permit and returns it, so the callback
            // runs as after a real save.
            View.OnExecute = item => Db.GetDAO<DAO<Taxi>>().Get(AddPermit(_person, "К 777 КК 86", DateTime.Today));

            permits.AddTaxiCommand.Execute();

            // Each Executed entry holds the execute type, the item and the properties, whose first
            // element is the PersonView.
            var opened = View.Executed.Single();
            Assert.Equal(ExecuteType.Create, opened[0]);
            Assert.Equal(_person, ((Core.Data.Domain.NSI.Person.Views.PersonView) ((object[]) opened[2])[0]).Id);
            // The new permit shows without an explicit refresh, so the save callback reloads the
            // list.
            Assert.Equal(new[] {"К 777 КК 86"}, Plates(permits));
        }

        [Fact]
        public void Edit_is_refused_while_the_person_is_under_guard_control()
        {
            var permits = Permits();
            AddPermit(_person, "А 111 АА 86", DateTime.Today);
            permits.RefreshCommand.Execute();
            // Edit acts on the current row, so the only row is made current.
            permits.DataCollection.MoveCurrentToPosition(0);

            permits.EditCommand.Execute();
            Assert.Equal(ExecuteType.Edit, View.Executed.Single()[0]);

            // After a committed GuardControl row for the person, Edit opens no form and shows a
            // message instead.
            Db.GetDAO<DAO<GuardControl>>().Save(new GuardControl {Person_Id = _person});
            Db.Commit();
            permits.EditCommand.Execute();
            // Still one entry: the second Edit was refused.
            Assert.Single(View.Executed);
            Assert.Contains("регистре дел", View.Messages.Single());
        }

        [Fact]
        public void Delete_is_refused_while_a_paid_action_is_linked()
        {
            var permits = Permits();
            var paid = AddPermit(_person, "А 111 АА 86", DateTime.Today);
            AddPermit(_person, "В 222 ВВ 86", DateTime.Today);
            // Links a paid action to the first permit only.
            Db.GetDAO<DAO<PaidAction>>().Save(new PaidAction {Operation_Id = paid, Name = "Госпошлина"});
            Db.Commit();
            permits.RefreshCommand.Execute();

            // Row 0 holds the permit with the paid action; deleting it is refused and both rows
            // stay.
            permits.DataCollection.MoveCurrentToPosition(0);
            permits.DeleteCommand.Execute();
            Assert.Contains("оплаченные действия", View.Messages.Single());
            Assert.Equal(2, permits.DataCollection.Count);

            permits.DataCollection.MoveCurrentToPosition(1);
            // Deleting the other row succeeds and leaves only the paid permit.
            permits.DeleteCommand.Execute();
            Assert.Equal(new[] {"А 111 АА 86"}, Plates(permits));
        }

        [Fact]
        public void The_window_makes_its_first_row_current_when_the_archive_is_shown()
        {
            var person = AddPerson("Иванов Иван Иванович");
            AddPermit(person, "А 111 АА 86", DateTime.Today);
            var archived = AddPermit(person, "В 222 ВВ 86", DateTime.Today.AddYears(-5), DateTime.Today.AddDays(-1));
            // The form is built from the person id alone.
            using (var form = new TaxiOperationDataWinForm(person))
            {
                form.Show();
                // The archive switch is the only CheckBox among the form's controls and their
                // direct children.
                var archive = form.Controls.Cast<Control>().SelectMany(x => x.Controls.Cast<Control>()).OfType<CheckBox>().Single();
                archive.Checked = true;
                // The view model is reached through the checkbox's first binding; after switching,
                // its selected item is the archived permit.
                Assert.Equal(archived, ((TaxiOperationDataViewModel) archive.DataBindings[0].DataSource).SelectedItem.Id);
            }
        }

        /// <summary>
        /// Local domain class carrying only Person_Id, enough for the test to save a guard-control
        /// record for the person.
        /// </summary>
        private class GuardControl : Platform.Core.Data.DomainObject
        {
            public long Person_Id { get; set; }
        }
    }
}
