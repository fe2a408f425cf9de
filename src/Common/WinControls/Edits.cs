/*
 * Editors used by the forms: a combo box filled with remembered values when it loads, plain
 * subclasses of the text and date editors, and a date editor that shows minutes and raises its own
 * change event.
 */
using System;
using DevExpress.XtraEditors;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>A list of the values remembered for its type code, taken when it is shown.</summary>
    public class AutoCompleteEdit : ComboBoxEdit
    {
        public string AutoCompleteTypeCode { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // With UseAutoCompleteInspector on, the values remembered for the signed-in inspector
            // are asked for; otherwise null is passed instead of an inspector Id.
            Properties.Items.AddRange(new AutoCompleteDAO().GetValues(
                ClientOptionManager.UseAutoCompleteInspector ? (long?) Current.Inspector_Id : null, AutoCompleteTypeCode));
        }
    }

    public class DataTextEdit : TextEdit
    {
    }

    public class GrzTaxiEdit : TextEdit
    {
    }

    public class CurrentDateEdit : DateEdit
    {
    }

    /// <summary>A date with its time.</summary>
    public class CurrentDateWithTimeEdit : DateEdit
    {
        public event EventHandler EditValueWithTimeChanged;

        public DateTime? EditValueWithTime
        {
            // EditValue is read as a nullable date, so an empty editor gives null.
            get { return (DateTime?) EditValue; }
            set { EditValue = value; }
        }

        protected override string DateFormat
        {
            get { return "dd.MM.yyyy HH:mm"; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            // Raised after the base handling, on every change of the value.
            if (EditValueWithTimeChanged != null) EditValueWithTimeChanged(this, EventArgs.Empty);
        }
    }
}
