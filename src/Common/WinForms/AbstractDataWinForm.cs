/*
 * Keeps a grid and a list view model in step in both directions. A derived form calls
 * SetViewModel, which subscribes to the model's toolbar, collection and current-item events and
 * hooks the grid's selection back to the model. Only after that does it call Initialize, so the
 * first rows and toolbar the model raises are already caught. The _showing flag marks changes the
 * form makes to the grid itself, so the grid's SelectionChanged does not echo them back into the
 * model's current position.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// A window over a list view model: its toolbar from the model's bars, a panel for filters, and a
    /// grid of the rows whose current row follows the model's current row and sets it.
    /// </summary>
    public class AbstractDataWinForm<T> : Form
    {
        /// <summary>
        /// Protected so derived forms can add their filter controls to it.
        /// </summary>
        protected readonly FlowLayoutPanel TopPanel = new FlowLayoutPanel {Dock = DockStyle.Top, AutoSize = true};
        private readonly ToolStrip _toolBar = new ToolStrip();
        private readonly DataGridView _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false
            };
        private AbstractDataViewModel _viewModel;
        /// <summary>
        /// True while the form itself changes the grid's rows or selection.
        /// </summary>
        private bool _showing;

        public AbstractDataWinForm()
        {
            Size = new Size(1000, 600);
            // Fill goes in first and the top bars after it. Controls added later dock outermost,
            // so the toolbar sits at the very top, the filter panel under it, and the grid takes
            // what is left.
            Controls.Add(_grid);
            Controls.Add(TopPanel);
            Controls.Add(_toolBar);
        }

        public void ShowMessage(string text, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image)
        {
            MessageBox.Show(this, text, Text, (MessageBoxButtons) button, (MessageBoxIcon) image);
        }

        protected void SetViewModel(AbstractDataViewModel viewModel)
        {
            _viewModel = viewModel;
            viewModel.ToolbarCreated += (s, e) => CreateToolBar();
            viewModel.DataCollection.CollectionChanged += (s, e) => ShowRows();
            viewModel.DataCollection.CurrentChanged += (s, e) => ShowCurrent();
            _grid.SelectionChanged += (s, e) =>
                {
                    // Only a move of the grid's current row by the user reaches the model. While
                    // _showing is set, the change came from the model and is not sent back.
                    if (!_showing && _grid.CurrentRow != null)
                        viewModel.DataCollection.MoveCurrentToPosition(_grid.CurrentRow.Index);
                };
            viewModel.Initialize();
        }

        private void ShowRows()
        {
            _showing = true;
            // The rows are copied into a list of T, so the grid shows the collection as it is at
            // this call. Later changes appear only on the next CollectionChanged.
            _grid.DataSource = _viewModel.DataCollection.Cast<T>().ToList();
            _showing = false;
            // The grid focuses its first row: with none current, that row becomes the model's current row.
            if (_viewModel.DataCollection.CurrentItem == null && _viewModel.DataCollection.Count > 0)
                _viewModel.DataCollection.MoveCurrentToPosition(0);
            else
                ShowCurrent();
        }

        private void ShowCurrent()
        {
            // A position of -1 (no current item), or one past the grid's rows, leaves the grid
            // with no selection.
            var position = _viewModel.DataCollection.CurrentPosition;
            _showing = true;
            _grid.ClearSelection();
            if (position >= 0 && position < _grid.Rows.Count)
            {
                _grid.CurrentCell = _grid.Rows[position].Cells[0];
                _grid.Rows[position].Selected = true;
            }
            _showing = false;
        }

        private void CreateToolBar()
        {
            // Rebuilt from scratch on each ToolbarCreated. Each bar ends with a separator, the
            // last bar included.
            _toolBar.Items.Clear();
            foreach (var bar in _viewModel.Bars)
            {
                foreach (var command in bar.Commands) _toolBar.Items.Add(CreateItem(command, false));
                _toolBar.Items.Add(new ToolStripSeparator());
            }
        }

        /// <summary>
        /// A group becomes a drop-down button whose entries are built recursively as menu items, so
        /// a group inside a group becomes a drop-down inside the menu. A plain command becomes a
        /// button at the top level or a menu item inside a drop-down. Only plain commands get a
        /// Click that executes them.
        /// </summary>
        private static ToolStripItem CreateItem(MyCommand command, bool inMenu)
        {
            var group = command as MyGroupCommand;
            var item = group != null
                           ? new ToolStripDropDownButton()
                           : inMenu ? new ToolStripMenuItem() : (ToolStripItem) new ToolStripButton();
            if (group != null)
                foreach (var entry in group.Commands)
                    ((ToolStripDropDownButton) item).DropDownItems.Add(CreateItem(entry, true));
            else
                item.Click += (s, e) => command.Execute();
            item.Text = command.Caption;
            item.Image = command.SmallGlyph;
            // Visibility and enabled state are read once, when the item is made. They change only
            // when the toolbar is rebuilt.
            item.Visible = command.IsVisible;
            item.Enabled = command.IsEnabled;
            return item;
        }
    }
}
