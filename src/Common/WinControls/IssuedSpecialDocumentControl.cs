/*
 * Shows two text editors bound to a special document view model, with captions: the series editor
 * binds to the Serie of the document's block and the number editor to the document's Number.
 * Setting ViewModel drops the old bindings before it adds new ones, so the control can move from
 * one model to another or be cleared with null. HideSerieAndNumberSpecialDocument shows or hides
 * both editors together.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>The series and number of its view model's blank.</summary>
    public class IssuedSpecialDocumentControl : UserControl
    {
        private readonly Label _label = new Label {Text = "Бланк: серия", Location = new Point(0, 3), AutoSize = true};
        private readonly TextEdit _serie = new TextEdit {Location = new Point(100, 0), Size = new Size(100, 20)};
        private readonly TextEdit _number = new TextEdit {Location = new Point(270, 0), Size = new Size(120, 20)};
        private SpecialDocumentViewModel _viewModel;

        public IssuedSpecialDocumentControl()
        {
            Controls.AddRange(new Control[]
                {_label, _serie, new Label {Text = "номер", Location = new Point(215, 3), AutoSize = true}, _number});
        }

        public bool HideDeleteButton { get; set; }
        public bool HidePrintButton { get; set; }
        public bool HideRefreshButton { get; set; }
        public bool HideSubtype { get; set; }
        public bool ShowSmallDeleteButton { get; set; }
        public bool ShowSmallPrintButton { get; set; }
        public int LabelWidth { get; set; }

        public bool HideSerieAndNumberSpecialDocument
        {
            // Reads the series editor alone. The setter keeps both editors in step, so either one
            // stands for the pair.
            get { return !_serie.Visible; }
            set { _serie.Visible = _number.Visible = !value; }
        }

        /// <summary>The caption before the series; none keeps the default.</summary>
        public string Label
        {
            get { return _label.Text; }
            set { if (value != null) _label.Text = value; }
        }

        public SpecialDocumentViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                // Bindings are cleared before the null check, so a null model also detaches the
                // editors from the previous one. Without the clear, a second model would add a
                // second binding on EditValue, and WinForms throws for that.
                _serie.DataBindings.Clear();
                _number.DataBindings.Clear();
                if (value == null) return;
                // The series binds to the block object the document holds at this moment. A block
                // put on the document later is not followed until ViewModel is set again.
                _serie.DataBindings.Add("EditValue", value.SpecialDocument.SpecialDocumentBlock, "Serie", true);
                _number.DataBindings.Add("EditValue", value.SpecialDocument, "Number", true);
            }
        }
    }
}
