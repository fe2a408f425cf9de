/*
 * Two buttons drive an IAbstractEditViewModel: Save validates the form's controls and then calls
 * the model's Save, and Cancel calls the model's Cancel. ViewModel must be set before a button is
 * clicked. The control's visibility follows the bound IsShowButtons.
 */
using System.Drawing;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>Save and cancel of an edit form, on its view model; shown while the model's IsShowButtons is on.</summary>
    public class EditFormButtonsControl : UserControl
    {
        private readonly Button _save = new Button {Text = "Сохранить", Size = new Size(80, 23)};
        /// <summary>
        /// With CausesValidation off, Cancel can be pressed while a field holds invalid input,
        /// without validation holding the focus.
        /// </summary>
        private readonly Button _cancel = new Button {Text = "Отмена", Size = new Size(80, 23), CausesValidation = false};
        private IAbstractEditViewModel _viewModel;

        public EditFormButtonsControl()
        {
            _save.Location = new Point(620, 6);
            _cancel.Location = new Point(700, 6);
            _save.Click += (s, e) =>
                {
                    FindForm().ValidateChildren();
                    _viewModel.Save();
                };
            _cancel.Click += (s, e) => _viewModel.Cancel();
            Controls.AddRange(new Control[] {_save, _cancel});
        }

        /// <summary>A read-only model has nothing to save.</summary>
        public IAbstractEditViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                // Hiding is decided once, when the model is assigned.
                _save.Visible = !value.IsReadOnly;
            }
        }

        public BindingSource ViewModelBindingSource
        {
            // With DataSourceUpdateMode.Never, visibility flows one way, from the source to the
            // control.
            set { DataBindings.Add("Visible", value, "IsShowButtons", true, DataSourceUpdateMode.Never); }
        }
    }
}
