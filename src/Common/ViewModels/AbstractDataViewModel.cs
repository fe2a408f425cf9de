using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>A list with a toolbar, as a window shows it.</summary>
    public abstract class AbstractDataViewModel : ViewModelBase
    {
        protected bool _initialized;

        protected AbstractDataViewModel(IList rows)
        {
            DataCollection = new ListCollectionView(rows);
            Bars = new List<BarModel>();
        }

        /// <summary>The toolbar was built anew.</summary>
        public event EventHandler ToolbarCreated;

        public ListCollectionView DataCollection { get; private set; }
        public List<BarModel> Bars { get; private set; }

        /// <summary>Builds the toolbar and loads the rows, once the window is there.</summary>
        public abstract void Initialize();

        /// <summary>Loads the rows again, keeping the current one.</summary>
        public abstract void Reload();

        protected void OnToolbarCreated()
        {
            if (ToolbarCreated != null) ToolbarCreated(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A list of TView rows whose objects are TItem, read through TDAO and edited in the view's edit form.
    /// </summary>
    public abstract class AbstractDataViewModel<TView, TItem, TDAO, TIView> : AbstractDataViewModel
        where TView : DomainObject, new()
        where TItem : DomainObject, new()
        where TDAO : DAO, new()
        where TIView : IOperationDataView<TItem>
    {
        protected readonly TIView _view;

        protected AbstractDataViewModel(TIView view)
            : base(new List<TView>())
        {
            _view = view;
            Client = new TDAO();
            ShowCommand = new MyCommand(Show) {Caption = "Просмотр"};
            EditCommand = new MyCommand(Edit) {Caption = "Изменить"};
            DeleteCommand = new MyCommand(Delete) {Caption = "Удалить"};
        }

        public TDAO Client { get; private set; }
        public MyCommand ShowCommand { get; private set; }
        public MyCommand EditCommand { get; private set; }
        public MyCommand DeleteCommand { get; private set; }

        public TView SelectedItem
        {
            get { return (TView) DataCollection.CurrentItem; }
        }

        /// <summary>The signed-in inspector may add, edit and delete.</summary>
        public bool IsEditing
        {
            get { return UserHasRights("ED"); }
        }

        public override void Initialize()
        {
            _initialized = true;
            CreateToolBar();
            OnToolbarCreated();
            RefreshCollection();
        }

        public override void Reload()
        {
            RefreshCollection(SelectedItem);
        }

        protected bool UserHasRights(string right)
        {
            return Current.HasRight(right);
        }

        protected abstract void CreateToolBar();

        /// <summary>Loads the rows; the row with the item's Id becomes current.</summary>
        protected abstract void RefreshCollection(TView item = null);

        protected virtual void Show()
        {
            if (SelectedItem != null)
                _view.EditForm.Execute(ExecuteType.Display, new TItem {Id = SelectedItem.Id}, null, null);
        }

        protected virtual void Edit()
        {
            var item = SelectedItem;
            if (item != null)
                _view.EditForm.Execute(ExecuteType.Edit, new TItem {Id = item.Id}, saved => RefreshCollection(item), null);
        }

        protected virtual void Delete()
        {
            if (SelectedItem == null) return;
            GetDAO<DAO<TItem>>().DeleteAndCommit(SelectedItem.Id);
            RefreshCollection();
        }
    }
}
