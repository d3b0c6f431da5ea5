/*
 * Shared base for the grid list panels. Subclasses fill m_dataItems. RefreshViewItems filters
 * those items by search text, matching name or owner case-insensitively, into m_searchResult, and
 * when paging is enabled it slices the result into pages of 20 before publishing through
 * GridItems. Setting SelectedItem drives BigButtonEnabled. Proxy events are hooked in
 * RegisterClientCallbacks and removed when the screen closes. A successful deletion removes the
 * matching rows by Id and refreshes the view.
 */
using EmptyKeys.UserInterface.Input;
using EmptyKeys.UserInterface.Media.Imaging;
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.ModAPI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    public abstract class MyGridStorageModelBase : MyViewModelBase
    {
        protected const string ICON_GRID_L = @"Textures\GUI\Icons\HUD 2017\GridSizeLargeFit.png";
        protected const string ICON_GRID_S = @"Textures\GUI\Icons\HUD 2017\GridSizeSmallFit.png";

        /// <summary>
        /// The collection the view binds to; it is replaced with a new collection on each refresh,
        /// not edited in place.
        /// </summary>
        protected ObservableCollection<MyGridStorageItemModel> m_gridItems;
        private ObservableCollection<MyGridStorageItemModel> m_searchResult;
        protected MyGridStorageItemModel m_selectedItem;
        protected readonly IMyGridStorageProxy m_gridStorageEntityProxy;
        /// <summary>
        /// The full, unfiltered data behind every search and page.
        /// </summary>
        protected List<MyGridStorageItemModel> m_dataItems;
        protected bool m_bigButtonEnabled;
        MyGridStorageViewModel m_parent;
        string m_searchText;

        int m_currentPage;
        int m_totalPages;
        readonly int ITEMS_PER_PAGE = 20;

        /// <summary>
        /// The icon images are created on first use and then shared by every row of this panel.
        /// </summary>
        protected Lazy<BitmapImage> m_iconL = new Lazy<BitmapImage>(() => new BitmapImage()
        {
            TextureAsset = ICON_GRID_L
        });

        protected Lazy<BitmapImage> m_iconS = new Lazy<BitmapImage>(() => new BitmapImage()
        {
            TextureAsset = ICON_GRID_S
        });

        /// <summary>
        /// Its current value is added to OnGridDataDirty when RegisterClientCallbacks runs, so it
        /// must be assigned before that call; a value assigned later is not subscribed.
        /// </summary>
        public Action RefreshGridsData;

        /// <summary>
        /// These PCU values are read straight from the parent each time.
        /// </summary>
        public int AvailablePCU => m_parent.AvailablePCU;
        public int MaxPCU => m_parent.MaxPCU;
        public bool IsPCUInfoVisible => m_parent.IsPCUInfoVisible;
        public bool IsUnlimitedPCUVisible => m_parent.IsUnlimitedPCUVisible;

        public bool BigButtonEnabled
        {
            get => m_bigButtonEnabled;
            set => SetProperty(ref m_bigButtonEnabled, value, nameof(BigButtonEnabled));
        }

        public ObservableCollection<MyGridStorageItemModel> GridItems
        {
            get => m_gridItems;
            set => SetProperty(ref m_gridItems, value, nameof(GridItems));
        }

        public bool IsActive { get; set; }

        public MyGridStorageItemModel SelectedItem
        {
            get => m_selectedItem;
            set
            {
                // The explicit raise makes the notification fire even when the value has not
                // changed, and SelectedItemChanged runs on every assignment.
                SetProperty(ref m_selectedItem, value, nameof(SelectedItem));
                RaisePropertyChanged(nameof(SelectedItem));
                SelectedItemChanged(m_selectedItem);
            }
        }

        public int CurrentPage
        {
            get => m_currentPage;
            set => SetProperty(ref m_currentPage, value, nameof(CurrentPage));
        }

        public int TotalPages
        {
            get => m_totalPages;
            set
            {
                SetProperty(ref m_totalPages, value, nameof(TotalPages));
                RaisePropertyChanged(nameof(IsPagingVisible));
            }
        } 

        /// <summary>
        /// Paging controls appear only when there are at least 2 pages.
        /// </summary>
        public bool IsPagingVisible => TotalPages > 1;
        public ICommand PreviousPageCommand { get; set; }
        public ICommand NextPageCommand { get; set; }
        public bool IsPagingEnabled { get; set; }

        protected MyGridStorageModelBase(IMyGridStorageProxy proxy, MyGridStorageViewModel parent) : base(parent.ScreenBase)
        {
            m_parent = parent;
            m_gridStorageEntityProxy = proxy;
            GridItems = new ObservableCollection<MyGridStorageItemModel>();
            m_dataItems = new List<MyGridStorageItemModel>();
            NextPageCommand = new RelayCommand(OnNextPage);
            PreviousPageCommand = new RelayCommand(OnPreviousPage);
        }

        private void OnPreviousPage(object obj)
        {
            // Page 1 is the lower bound; going back from it does nothing.
            if (CurrentPage == 1) return;
            CurrentPage -= 1;
            RefreshViewItems(m_searchText);
        }

        private void OnNextPage(object obj)
        {
            // The last page is the upper bound; going forward from it does nothing.
            if (CurrentPage == TotalPages) return;
            CurrentPage += 1;
            RefreshViewItems(m_searchText);
        }

        public void RefreshViewItems(string searchText = null)
        {
            // The filtered list is rebuilt when the text is null or empty, or when it differs from
            // the stored search; the same non-empty text skips the rebuild and only re-pages.
            if (string.IsNullOrEmpty(searchText) || m_searchText != searchText)
            {
                m_searchResult = new ObservableCollection<MyGridStorageItemModel>();
                // Null falls back to the stored search, but an empty string stays empty. So
                // RefreshViewItems() keeps the current filter, while RefreshViewItems("") shows
                // every item and stores "" as the new search.
                searchText = searchText ?? m_searchText;
                foreach (var model in m_dataItems)
                {
                    if (string.IsNullOrEmpty(searchText) || 
                        model.Name?.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) == true ||
                        model.Owner?.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) == true
                        )
                    {
                        m_searchResult.Add(model);
                    }
                }
                if (searchText != null)
                {
                    m_searchText = searchText;
                }
                SelectedItem = null;
            }

            // Without paging, or with no matches, the whole result list is shown, and an empty
            // result shows an empty list.
            if (IsPagingEnabled && m_searchResult.Count > 0)
            {
                // For example, 45 matches give ceil(45 / 20.0) = 3 pages.
                TotalPages = (int)Math.Ceiling(m_searchResult.Count / (float)ITEMS_PER_PAGE);
                if (CurrentPage < 1)
                    CurrentPage = 1;
                int startIndex = (CurrentPage - 1) * ITEMS_PER_PAGE;
                // A page past the end, for instance after the results shrank, falls back to page
                // 1.
                if (startIndex >= m_searchResult.Count)
                {
                    startIndex = 0;
                    CurrentPage = 1;
                }
                    
                // For example, page 3 of 45 matches shows items 40 to 44.
                int endIndex = Math.Min(startIndex + ITEMS_PER_PAGE, m_searchResult.Count);
                var pagingResults = new ObservableCollection<MyGridStorageItemModel>();
                for (int resultIndex = startIndex; resultIndex < endIndex; resultIndex++)
                {
                    pagingResults.Add(m_searchResult[resultIndex]);
                }

                SelectedItem = null;
                GridItems = pagingResults;
            }
            else
            {
                // GridItems then refers to the same collection as m_searchResult.
                GridItems = m_searchResult;
            }
        }

        public override void OnScreenClosed()
        {
            // Unsubscribing comes before the base close handling.
            UnregisterClientCallbacks();
            base.OnScreenClosed();
        }

        public virtual void RegisterClientCallbacks()
        {            
            m_gridStorageEntityProxy.OnGridDeleted += OnGridRemoved;
            m_gridStorageEntityProxy.OnGridDataDirty += RefreshGridsData;
        }

        protected virtual void UnregisterClientCallbacks()
        {
            // The proxy's ClearCallbacks runs before this class removes its own two handlers.
            m_gridStorageEntityProxy.ClearCallbacks();
            m_gridStorageEntityProxy.OnGridDeleted -= OnGridRemoved;
            m_gridStorageEntityProxy.OnGridDataDirty -= RefreshGridsData;
        }

        protected virtual void SelectedItemChanged(MyGridStorageItemModel val)
        {
            // The main action button is enabled only while a row is selected.
            BigButtonEnabled = val != null;
        }

        void OnGridRemoved(Guid id, MyGridStorageRequestResult result)
        {
            // Failed deletions change nothing in the list.
            if (result != MyGridStorageRequestResult.None)
                return;

            // The button is disabled if the removed grid was the selected row.
            if (SelectedItem?.Id == id)
            {
                BigButtonEnabled = false;
            }

            // Every row with that Id is removed, and the view is rebuilt with the stored search
            // text.
            m_dataItems.RemoveAll(x => x.Id == id);
            RefreshViewItems();
        }
    }
}
