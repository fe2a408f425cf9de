/*
 * Exercises the taxi-permit edit view model and its WinForms form against the per-test database
 * from TestBase. Create adds a person, reloads it as a PersonView and builds a create-mode view
 * model whose view is the shared FakeView unless another is passed, so FakeView's Messages and
 * Closed flag show what the model asked of its view. Tests cover the defaults of a new permit, the
 * order of save checks and what is stored afterwards, the warning for a plate already in force,
 * and the plate mask on the real form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Taxi;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Taxi.ViewModels;
using IS.DaldeNia.UI.Taxi.WinForms;
using Xunit;

namespace IS.DaldeNia.Tests
{
    public class EditFormTests : TestBase
    {
        /// <summary>
        /// Subclass that reaches the form's protected CreateEditViewModel with the same arguments
        /// Create uses: create mode, an empty Taxi, then the person followed by false.
        /// </summary>
        private class EditForm : TaxiOperationEditWinForm
        {
            public TaxiOperationEditViewModel Open(PersonView person)
            {
                return (TaxiOperationEditViewModel) CreateEditViewModel(ExecuteType.Create, new Taxi(), new object[] {person, false});
            }
        }

        private PersonView _person;

        private TaxiOperationEditViewModel Create(UI.Taxi.Views.ITaxiOperationEditView view = null)
        {
            // The person is kept in _person so the tests can compare Person_Id with its Id.
            _person = new PersonViewDAO().GetByIdFromPersonCommon(AddPerson("Иванов Иван Иванович"));
            return new TaxiOperationEditViewModel(ExecuteType.Create, new Taxi(), view ?? View, new object[] {_person, false});
        }

        [Fact]
        public void A_new_permit_gets_the_defaults_of_the_signed_in_inspector()
        {
            var model = Create().Model;

            Assert.Equal(1L, model.OperationType_Id);
            Assert.Equal(_person.Id, model.Person_Id);
            Assert.Equal(DateTime.Today, model.OperationDate.Value.Date);
            Assert.Equal(DateTime.Today, model.DateIncludeInRegister.Value.Date);
            // The expected end date is five years and one day after today, while AddPermit in
            // TestBase uses five years exactly, so the extra day comes from the view model's own
            // default.
            Assert.Equal(DateTime.Today.AddYears(5).AddDays(1), model.EndDateCertificate);
            // Both ids are expected to be 1, matching TestBase signing in with Current.Load(1).
            Assert.Equal(new[] {1L, 1L}, new[] {model.Inspector_Id, model.Inspectorate_Id});
            // An unsaved permit cannot be printed; this second Create adds another person but
            // still gives AllowPrint false.
            Assert.False(Create().AllowPrint);
        }

        [Fact]
        public void Save_refuses_a_missing_plate_or_blank_and_then_stores_the_permit_remembering_mark_and_model_once()
        {
            var edit = Create();
            Taxi saved = null;
            // Callback and Save are reached through the IAbstractEditViewModel<Taxi> interface; a
            // successful save hands the stored item to Callback.
            IAbstractEditViewModel<Taxi> form = edit;
            form.Callback = item => saved = item;
            edit.Model.Mark = "Лада";
            edit.Model.Model = "Веста";

            // With neither plate nor blank filled in, both errors arrive in one message, joined by
            // a newline, plate first.
            form.Save();
            Assert.Equal("Не указан гос. рег. знак" + Environment.NewLine + "Не указаны серия и номер бланка", View.Messages.Last());
            edit.Model.GRZ = "А 111 АА 86";
            form.Save();
            Assert.Equal("Не указаны серия и номер бланка", View.Messages.Last());
            // Neither refused save reached Callback, so saved is still null.
            Assert.Null(saved);

            // Filling the blank's series and number is the last missing piece, so this save
            // succeeds and closes the view.
            edit.TaxiSpecialDocument.SpecialDocument.SpecialDocumentBlock.Serie = "86";
            edit.TaxiSpecialDocument.SpecialDocument.Number = 7;
            form.Save();
            Assert.True(View.Closed);
            // Reloads from the database so the checks cover what was stored rather than the
            // in-memory model.
            var stored = new TaxiDAO().Get(saved.Id);
            Assert.Equal("А 111 АА 86", stored.GRZ);
            Assert.Equal("И. П. Петров", stored.Inspector.InitialsName);

            // Edit mode with only the Id set loads the permit and its blank from the database; a
            // null properties array is accepted here.
            var again = new TaxiOperationEditViewModel(ExecuteType.Edit, new Taxi {Id = saved.Id}, View, null);
            Assert.Equal(7L, again.TaxiSpecialDocument.SpecialDocument.Number);
            Assert.Equal("86", again.TaxiSpecialDocument.SpecialDocument.SpecialDocumentBlock.Serie);
            // Once stored, the permit becomes printable, unlike the new one in the first test.
            Assert.True(again.AllowPrint);
            ((IAbstractEditViewModel) again).Save();
            // Mark and model went through two successful saves but each is remembered once, so
            // repeated values are not duplicated in auto-complete.
            Assert.Equal(new[] {"Лада"}, new AutoCompleteDAO().GetValues(null, "TaxiMark"));
            Assert.Equal(new[] {"Веста"}, new AutoCompleteDAO().GetValues(null, "TaxiModel"));
        }

        [Fact]
        public void A_plate_in_force_elsewhere_is_warned_of_with_its_dates()
        {
            // Another person's permit with the same plate and explicit start and end dates.
            AddPermit(AddPerson("Петров"), "А 111 АА 86", new DateTime(2024, 3, 10), new DateTime(2029, 3, 11));
            var edit = Create();

            // A plate with no other permit produces no message.
            edit.Model.GRZ = "В 222 ВВ 86";
            Assert.Empty(View.Messages);
            edit.Model.GRZ = "А 111 АА 86";
            // Setting GRZ alone triggers the check; the single message ends with the existing
            // permit's dates in dd.MM.yyyy form.
            Assert.EndsWith("10.03.2024 - 11.03.2029", View.Messages.Single());
        }

        [Fact]
        public void The_plate_mask_refuses_other_text_until_the_non_standard_switch_is_on()
        {
            // Uses the real WinForms form, disposed at the end of the using block.
            using (var form = new EditForm())
            {
                var edit = form.Open(new PersonViewDAO().GetByIdFromPersonCommon(AddPerson("Иванов Иван Иванович")));
                // Show creates the controls so they can be found and their bindings work.
                form.Show();
                // edGrz is a wrapper found by a recursive search; the text box is its first child.
                var box = form.Controls.Find("edGrz", true).Single().Controls[0];

                // Text that does not fit the mask is cleared on validation and never reaches the
                // model.
                box.Text = "АБВ";
                form.ValidateChildren();
                Assert.Null(edit.Model.GRZ);
                Assert.Equal("", box.Text);
                box.Text = "А 123 ВС 86";
                form.ValidateChildren();
                Assert.Equal("А 123 ВС 86", edit.Model.GRZ);

                ((CheckBox) form.Controls.Find("checkEdit1", true).Single().Controls[0]).Checked = true;
                // Ticking the box in the UI sets NotStandartGrz through its binding.
                Assert.True(edit.NotStandartGrz);
                box.Text = "АБВ";
                form.ValidateChildren();
                Assert.Equal("АБВ", edit.Model.GRZ);

                // Turning the switch off from the view model restores the mask, so the next free
                // text is refused and the model keeps its last accepted plate.
                edit.NotStandartGrz = false;
                box.Text = "ГДЕ";
                form.ValidateChildren();
                Assert.Equal("АБВ", edit.Model.GRZ);
            }
        }
    }
}
