/*
 * Tests RegisterTaxiDataViewModel, the register of permits for the signed-in inspectorate.
 * Register builds and initializes one with its default dates; tests then change dates, move the
 * current row and run commands, reading the results from FakeView's records, the database and the
 * list. Covered are filtering by inspectorate and date range with sorting by plate, reloading
 * after an edit, show and delete, opening the person's page through PersonPages.Open, and a
 * toolbar that follows the inspector's rights.
 */
using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.Common;
using IS.DaldeNia.Core.Data.Domain.NSI.Gibdd;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Taxi.ViewModels;
using Xunit;

namespace IS.DaldeNia.Tests
{
    public class RegisterTests : TestBase
    {
        private RegisterTaxiDataViewModel Register()
        {
            var register = new RegisterTaxiDataViewModel(View);
            register.Initialize();
            return register;
        }

        [Fact]
        public void Lists_the_inspectorates_permits_in_the_date_range_sorted_by_plate()
        {
            // A second inspectorate whose permit must not appear in the register.
            var other = new Inspectorate {Name = "Другое подразделение"};
            Db.GetDAO<DAO<Inspectorate>>().Save(other);
            var person = AddPerson("Иванов Иван Иванович");
            AddPermit(person, "В 222 ВВ 86", DateTime.Today);
            AddPermit(person, "А 111 АА 86", DateTime.Today.AddDays(-1));
            // Two years old, outside any range used here.
            AddPermit(person, "Б 333 ББ 86", DateTime.Today.AddYears(-2));
            AddPermit(person, "Г 444 ГГ 86", DateTime.Today, null, other.Id);

            var register = new RegisterTaxiDataViewModel(View);
            register.StartDate = DateTime.Today.AddDays(-1);
            // Nothing is loaded before Initialize, even with a date set.
            Assert.Equal(0, register.DataCollection.Count);

            register.Initialize();
            // Sorted by plate, though the А permit was added after the В one.
            Assert.Equal(new[] {"А 111 АА 86", "В 222 ВВ 86"}, Plates(register));
            Assert.Equal("А 111 АА 86", register.SelectedItem.GRZ);
            Assert.Equal("86", register.SelectedItem.ResolutionSerie);

            // Changing StartDate reloads at once without another Initialize.
            register.StartDate = DateTime.Today;
            Assert.Equal(new[] {"В 222 ВВ 86"}, Plates(register));
            // An end date before the start date leaves the list empty and no selected item.
            register.EndDate = DateTime.Today.AddDays(-1);
            Assert.Equal(0, register.DataCollection.Count);
            Assert.Null(register.SelectedItem);
        }

        [Fact]
        public void Editing_reloads_the_list_and_keeps_the_edited_permit_current()
        {
            var person = AddPerson("Иванов Иван Иванович");
            AddPermit(person, "А 111 АА 86", DateTime.Today);
            var edited = AddPermit(person, "В 222 ВВ 86", DateTime.Today);
            AddPermit(person, "Е 555 ЕЕ 86", DateTime.Today);
            var register = Register();
            // Position 1 of the plate order is the В permit.
            register.DataCollection.MoveCurrentToPosition(1);
            // The new plate sorts last, so after the reload the edited permit moves from position
            // 1 to 2 and must stay current.
            View.OnExecute = item =>
                {
                    var taxi = Db.GetDAO<DAO<Taxi>>().Get(item.Id);
                    taxi.GRZ = "Х 999 ХХ 86";
                    Db.GetDAO<DAO<Taxi>>().Save(taxi);
                    Db.Commit();
                    return item;
                };

            register.EditCommand.Execute();

            Assert.Equal(ExecuteType.Edit, View.Executed.Single()[0]);
            Assert.Equal(edited, register.SelectedItem.Id);
            Assert.Equal("Х 999 ХХ 86", register.SelectedItem.GRZ);
            Assert.Equal(2, register.DataCollection.CurrentPosition);
        }

        [Fact]
        public void Show_opens_read_only_and_delete_removes_the_permit_with_its_blank()
        {
            var person = AddPerson("Иванов Иван Иванович");
            var id = AddPermit(person, "А 111 АА 86", DateTime.Today);
            var register = Register();

            // The only permit is current after Initialize, so Show opens it in Display mode.
            register.ShowCommand.Execute();
            Assert.Equal(ExecuteType.Display, View.Executed.Single()[0]);
            Assert.Equal(id, ((Taxi) View.Executed.Single()[1]).Id);

            register.DeleteCommand.Execute();
            Assert.Equal(0, register.DataCollection.Count);
            Assert.Null(Db.GetDAO<DAO<Taxi>>().Get(id));
            // The blank is looked up by operation id and type 1, the type AddPermit gives it.
            Assert.Null(Db.GetDAO<SpecialDocumentDAO>().Get(id, 1));

            // With the list empty none of these commands opens a form; only the earlier Show is
            // recorded.
            register.ShowCommand.Execute();
            register.EditCommand.Execute();
            register.DeleteCommand.Execute();
            register.ShowPersonCommand.Execute();
            Assert.Single(View.Executed);
        }

        [Fact]
        public void Show_person_opens_the_persons_taxi_page()
        {
            var person = AddPerson("Иванов Иван Иванович");
            AddPermit(person, "А 111 АА 86", DateTime.Today);
            long opened = 0;
            // Replaces the handler for the taxi page to capture the person id instead of opening a
            // page.
            PersonPages.Open[PersonOperationPage.Taxi] = id => opened = id;

            Register().ShowPersonCommand.Execute();

            Assert.Equal(person, opened);
        }

        [Fact]
        public void The_toolbar_follows_the_inspectors_rights()
        {
            // The toolbar's last command is a group whose commands are all enabled for inspector
            // 1.
            var commands = Register().Bars.Single().Commands;
            Assert.Contains(commands, c => c.Caption == "Изменить");
            Assert.All(((MyGroupCommand) commands.Last()).Commands, c => Assert.True(c.IsEnabled));

            // An inspector with empty Rights, saved as the second inspector and then signed in
            // through Current.Load(2).
            Db.GetDAO<DAO<Inspector>>().Save(new Inspector {Inspectorate_Id = 1, Post = "Инспектор", Rights = ""});
            Db.Commit();
            Current.Load(2);
            commands = Register().Bars.Single().Commands;
            // Without rights the toolbar starts with view-only commands and every command in the
            // group is disabled.
            Assert.Equal(new[] {"Показать лицо", "Просмотр", "Печать"}, commands.Take(3).Select(c => c.Caption));
            Assert.All(((MyGroupCommand) commands.Last()).Commands, c => Assert.False(c.IsEnabled));
        }
    }
}
