using System;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>An edit form: Execute opens it modal on the view model that CreateEditViewModel makes.</summary>
    public class AbstractEditWinForm<T> : Form, IExecutableForm<T>
    {
        public void Execute(ExecuteType executeType, T item, Action<T> callback, object[] properties)
        {
            CreateEditViewModel(executeType, item, properties).Callback = callback;
            StartPosition = FormStartPosition.CenterParent;
            ShowDialog();
        }

        public void ShowMessage(string text, MessageBoxButton button, MessageBoxImage image)
        {
            MessageBox.Show(this, text, Text, (MessageBoxButtons) button, (MessageBoxIcon) image);
        }

        /// <summary>Made by each form for its model.</summary>
        protected virtual IAbstractEditViewModel<T> CreateEditViewModel(ExecuteType executeType, T item, object[] properties)
        {
            return null;
        }
    }
}
