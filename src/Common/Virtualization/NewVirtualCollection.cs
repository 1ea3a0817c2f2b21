using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Common.Helper;
using System.Threading.Tasks;
using Common.Model;

namespace VisualApplicationFramework.Controls.Virtualization
{
    /// <summary>
    /// This list fetches items from ItemsProvider one page at a time when they are first indexed.
    /// Items not loaded yet read as default(T), or as a new T through IList.
    /// </summary>
    public class NewVirtualCollection<T> : IList<T>, IList, INotifyCollectionChanged, INotifyPropertyChanged, IDisposable
        where T : Models, new()
    {
        private int _count;
        private int _currIndexEnumerator;
        private int _currentIndex;
        private int _totalVirtual;

        #region Events
        #region Collection Events

        public event OnTotalVirtualChangedEvent OnTotalVirtualChanged;
        public event OnIsLoadStartEvent OnIsLoadStart;
        public event OnIsLoadStopEvent OnIsLoadStop;
        public delegate void OnTotalVirtualChangedEvent(object sender, EventArgs e);
        public delegate void OnIsLoadStartEvent(object sender, EventArgs e);
        public delegate void OnIsLoadStopEvent(object sender, EventArgs e);

        /// <summary>
        /// Fires when the collection changes
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Raises the <see cref="CollectionChanged"/> event
        /// </summary>
        /// <param name="e">arguments to be used by the event</param>
        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            var listeners = this.CollectionChanged;
            if (listeners != null)
            {
                listeners(this, e);
            }
        }

        /// <summary>
        /// Fires the CollectionChanged event
        /// </summary>
        private void FireCollectionReset()
        {
            var e = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
            this.OnCollectionChanged(e);
        }

        #endregion Collection Events

        #region Property Changed Events

        /// <summary>
        /// Fires when a property changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="e">arguments to be used by the event</param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            var listeners = this.PropertyChanged;
            if (listeners != null)
            {
                listeners(this, e);
            }
        }

        /// <summary>
        /// Fires the PropertyChanged event for a given property
        /// </summary>
        /// <param name="propertyName">name of the property that changed</param>
        private void FirePropertyChanged(string propertyName)
        {
            var e = new PropertyChangedEventArgs(propertyName);
            this.OnPropertyChanged(e);
        }

        #endregion #Property Changed Events
        #endregion Events

        #region Private Members

        ///// <summary>
        ///// The size of the page or chunk to fetch
        ///// </summary>
        private readonly int _pageSize = 500;

        ///// <summary>
        ///// How much time we let a fetch go on for before we timeout
        ///// </summary>
        private readonly int _pageTimeout = 10000;// milliseconds

        ///// <summary>
        ///// A dictionary to hold the cached pages. The list can contain nulls 
        ///// for pages not loaded, since we need direct access via index
        ///// </summary>
        private Dictionary<int, IList<T>> _pages = new Dictionary<int, IList<T>>();
        /// <summary>
        /// This maps absolute item index to item and is filled from loaded pages in the background.
        /// </summary>
        private Dictionary<int, T> _dictionary = new Dictionary<int, T>();
        ///// <summary>
        ///// Guards _dictionary and _loadedIds, filled by the pages in the background
        ///// </summary>
        private readonly object _dictionaryLock = new object();

        private bool _isLoading;
        private int _loadingCount = 0;

        #endregion #Private Members

        #region Constructor

        /// <summary>
        /// Constructs the collection, but doesn't request anything yet
        /// </summary>
        /// <param name="itemsProvider">IItemsProvider to fetch the real objects</param>
        /// <param name="pageSize">The size of each page of data</param>
        public NewVirtualCollection(IItemsProvider<T> itemsProvider, int pageSize)
        {
            ItemsProvider = itemsProvider;
            _pageSize = pageSize;
            // Loading is flagged before anything is requested. It is cleared when a page copy
            // finishes, a fetch returns null, or the count is zero.
            IsLoading = true;
            _loadedIds = new List<Int64>();
        }
        #endregion #Constructor
        #region Properties

        /// <summary>
        /// Start or stop events fire on every set, even when the value does not change.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                _isLoading = value;
                if (_isLoading) OnIsLoadStart?.Invoke(this, new EventArgs());
                else OnIsLoadStop?.Invoke(this, new EventArgs());
                FirePropertyChanged(nameof(IsLoading));
            }
        }

        /// <summary>
        /// Gets or sets the IItemsProvider that will be used to fetch 
        /// the real objects asynchronously that the collection will 
        /// represent
        /// </summary>
        public IItemsProvider<T> ItemsProvider { get; set; }

        /// <summary>
        /// Gets the size of the pages that are fetched
        /// </summary>
        public int PageSize
        {
            get { return _pageSize; }
        }

        #endregion #Properties

        #region IList<T> Members

        /// <summary>
        /// Returns the item at the given index, and requests the item
        /// if it isn't cached yet
        /// </summary>
        /// <param name="index">zero based index of item to return</param>
        /// <returns>item at the given index</returns>
        public T this[int index]
        {
            get
            {
                try
                {
                    // Work out which page and index of the page this item should be in
                    var pageIndex = index / this.PageSize;
                    var pageOffset = index % this.PageSize;

                    // Request it - this is async so we should do some checking and guesssing
                    requestPage(pageIndex);
                    // Reqest something near it
                    if (pageOffset > this.PageSize - 50
                        && pageIndex < (this._totalVirtual / this.PageSize))
                        requestPage(pageIndex + 1);

                    // Now, do we have it
                    if (_pages.ContainsKey(pageIndex) && _pages[pageIndex] != null)
                    {
                        // we do
                        return _pages[pageIndex][pageOffset];
                    }
                    else
                        // we don't, so return an empty dummy
                        return default(T);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, 1000, "Item");
                    return default(T);
                }
            }
            set
            {
                try
                {
                    var currPage = index / _pageSize;
                    var currIndex = index % _pageSize;
                    // Writes only land in pages already present and within the page's length.
                    // Anything else is dropped silently or logged.
                    if (!_pages.ContainsKey(currPage)) return;
                    if (_pages[currPage].Count <= currIndex) return;
                    _pages[currPage][currIndex] = value;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, 1000, "Item");
                }
            }
        }

        #endregion #IList<T> Members

        #region ICollection<T> Members

        /// <summary>
        /// Gets the total number of items in the underlying collection, whether
        /// they've been fetched or not.  While not strictly an IList<T> implementation,
        /// it makes sense to keep it here rather than create a new interface for it
        /// </summary>
        public int Count
        {
            get
            {
                // -1 means the count must be fetched again. The field starts at 0, so Count stays
                // 0 until Refresh or RefreshAll sets -1.
                if (_count == -1)
                    loadCount();
                return _count;
            }
            protected set { this._count = value; }
        }

        /// <summary>
        /// Not supported by this collection
        /// </summary>
        public bool IsReadOnly
        {
            // Reading this property always throws, so callers must not query it.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Fetches the page that this index is in if it isn't already
        /// in the local cache store.  If already being fetched, doesn't
        /// request it again obviously
        /// </summary>
        /// <param name="pageIndex">Index of the page required</param>
        private void requestPage(int pageIndex)
        {
            try
            {
                // Do we have it
                if (!this._pages.ContainsKey(pageIndex))
                {
                    // The counter is raised before IsLoading is set, so a copy that finishes early
                    // cannot report the end of loading while another page is still pending.
                    Interlocked.Increment(ref _loadingCount);
                    IsLoading = true;
                    // The caller blocks for up to _pageTimeout milliseconds (10000) while the page
                    // loads. If the wait runs out, the task keeps going in the background and
                    // fills the page later. The null entry added inside the task marks the page as
                    // being fetched, so later requests skip it.
                    Task.Run(() =>
                    {
                        // pageIndex isn't there, set to being fetched
                        _pages.Add(pageIndex, null);

                        loadPage(pageIndex);
                    }).Wait(_pageTimeout);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "requestPage");
            }
        }

        /// <summary>
        /// Loads a page 
        /// </summary>
        /// <param name="pageIndex">The index of the page to load</param>
        private void loadPage(int pageIndex)
        {
            try
            {
                // Hasn't been fetched yet, do so now
                IList<T> page = fetchPage(pageIndex);
                if (page != null)
                    populatePage(pageIndex, page);
                else
                    IsLoading = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "loadPage");
            }
        }

        /// <summary>
        /// Fetches data from a provider a page at a time
        /// </summary>
        /// <param name="pageIndex">The index of the page (0 = rows 0 - 99, 1 = rows 100 - 199 (based on page size of 100))</param>
        private IList<T> fetchPage(int pageIndex)
        {
            try
            {
                // With no provider, an empty page is stored, and that still completes the loading
                // cycle.
                if (ItemsProvider == null) return new List<T>();
                var startIndex = pageIndex * this.PageSize;
                var count = this.PageSize;
                // Fetch the items in the provider in a background thread
                return this.ItemsProvider.FetchRange(startIndex, count);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "fetchPage");
                // A null return makes loadPage clear IsLoading without storing the page. The
                // page's null entry stays, so it is not requested again until it is cleared.
                return null;
            }
        }

        /// <summary>
        /// Stores the fetched page into the _pages local cache
        /// </summary>
        /// <param name="pageIndex">the index of the page stored</param>
        /// <param name="page">the page stored</param>
        private void populatePage(int pageIndex, IList<T> page)
        {
            int currIndex;
            try
            {
                if (_pages.ContainsKey(pageIndex))
                {
                    currIndex = (pageIndex * _pageSize);
                    // The copy into _dictionary runs on a separate task, so _pages[pageIndex]
                    // below can be set before these items are visible to IndexOf, Contains and
                    // Update. Keys are absolute indices: with a page size of 500, page 2 fills
                    // keys 1000 to 1499.
                    Task.Run(() =>
                    {
                        lock (_dictionaryLock)
                        {
                            foreach (var item in page)
                            {
                                if (_dictionary.ContainsKey(currIndex))
                                    _dictionary[currIndex] = item;
                                else
                                {
                                    _dictionary.Add(currIndex, item);
                                    _loadedIds.Add(item.ID);
                                }
                                currIndex++;
                            }
                            // This counts absolute indices held in _dictionary, not Count. Only
                            // the indexer's prefetch check reads it.
                            _totalVirtual = _dictionary.Count;
                        }
                        // This is the only place the counter incremented in requestPage is
                        // decremented. IsLoading turns false once no page copy is outstanding.
                        // This setter runs on the background task, so its events and
                        // PropertyChanged fire off the caller's thread.
                        if (Interlocked.Decrement(ref _loadingCount) <= 0) IsLoading = false;
                    });
                    // Store the page
                    _pages[pageIndex] = page;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "populatePage");
            }
        }

        /// <summary>
        /// Loads the total count of the collection if it hasn't already been loaded
        /// </summary>
        private void loadCount()
        {
            try
            {
                this._count = fetchCount();
                // With zero items no page copy will finish, so loading is ended here instead.
                if (this._count == 0) this.IsLoading = false;
                OnTotalVirtualChanged?.Invoke(this, new EventArgs());
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "loadCount");
            }
        }

        /// <summary>
        /// Gets the full count from the IItemsProvider
        /// </summary>
        /// <returns>the count of the items, not nessecarily fetched yet</returns>
        private int fetchCount()
        {
            try
            {
                if (ItemsProvider == null) return 0;
                return this.ItemsProvider.FetchCount();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "fetchCount");
                return 0;
            }
        }

        private int getCurrentPage(int index)
        {
            return index / PageSize;
        }

        #endregion

        /// <summary>
        /// This walks 0 to Count-1 through the indexer, so a step may block while a page loads and
        /// yield default(T) for unloaded items.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        /// <summary>
        /// GetEnumerator
        /// </summary>
        /// <returns>Enumerator</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Advances the enumerator position while it is below the count
        /// </summary>
        /// <returns>Is Success</returns>
        public bool MoveNext()
        {
            if (_currIndexEnumerator < this._count)
            {
                _currIndexEnumerator++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reset
        /// </summary>
        public void Reset()
        {
            _currIndexEnumerator = 0;
        }

        /// <summary>
        /// The current item in the collection
        /// </summary>
        public object Current
        {
            get
            {
                try
                {
                    if (this.Contains(_currentIndex))
                        return this[_currentIndex];
                    else
                        return null;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, 1000, "Current");
                    return null;
                }
            }
            set { this[_currentIndex] = (T)value; }
        }

        #region IListMember 

        public int Add(object value)
        {
            throw new NotSupportedException();
        }

        public bool Contains(object value)
        {
            // Value lookup through the non-generic IList is not supported: this always reports
            // false and IndexOf reports -1.
            return false;
        }

        public int IndexOf(object value)
        {
            return -1;
        }

        /// <summary>
        /// Fixed Size
        /// </summary>
        public bool IsFixedSize { get; set; }

        public void Insert(int index, object value)
        {
            throw new NotSupportedException();
        }

        public void Remove(object value)
        {
            throw new NotSupportedException();
        }

        object IList.this[int index]
        {
            get
            {
                try
                {
                    var x = this[index];
                    // Unloaded items come back as a fresh T, so IList consumers such as bindings
                    // never receive null.
                    if (x == null)
                        x = new T();
                    return x;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, 1000, "System.Collections.IList.Item");
                    return null;
                }
            }
            set
            {
                try
                {
                    this[index] = (T)value;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, 1000, "System.Collections.IList.Item");
                }
            }
        }

        public void CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }

        public object SyncRoot { get; set; }

        public bool IsSynchronized { get; set; }

        #endregion #IListMember 

        #region Public Method
        private List<Int64> _loadedIds;

        /// <summary>
        /// This clears only the page holding index, refetches the count and that page, and fires
        /// Reset last. Listeners re-read after the new count and page are in place.
        /// </summary>
        public void Refresh(int index = 0)
        {
            try
            {
                int page = (index / _pageSize);
                Clear(page);
                this.Count = -1;
                loadCount();
                requestPage(page);
                FireCollectionReset();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "Refresh");
            }
        }

        /// <summary>
        /// This drops every page and cached item before reloading the count and the first page,
        /// then fires Reset.
        /// </summary>
        public void RefreshAll()
        {
            try
            {
                Clear();
                this.Count = -1;
                loadCount();
                requestPage(0);
                FireCollectionReset();
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "RefreshAll");
            }
        }

        public void CheckedLoaded()
        {
            try
            {
                // Only items in pages already held are marked. The cast always succeeds for
                // non-null items because T is constrained to Models.
                foreach (var item in _pages)
                {
                    foreach (var item2 in item.Value)
                    {
                        var mdl = item2 as Models;
                        if (mdl != null)
                        {
                            mdl.Selected = true;
                            mdl.DataChanged();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "CheckedLoaded");
            }
        }

        public void UnCheckedLoaded()
        {
            try
            {
                foreach (var item in _pages)
                {
                    foreach (var item2 in item.Value)
                    {
                        var mdl = item2 as Models;
                        if (mdl != null)
                        {
                            mdl.Selected = false;
                            mdl.DataChanged();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "UnCheckedLoaded");
            }
        }

        /// <summary>
        /// Only indices already copied into _dictionary are replaced. The page slot and the
        /// dictionary entry are both updated under the lock.
        /// </summary>
        public void Update(int index, T obj)
        {
            lock (_dictionaryLock)
            {
                if (_dictionary.ContainsKey(index))
                {
                    this[index] = obj;
                    _dictionary[index] = obj;
                }
            }
        }

        /// <summary>
        /// This searches only items already copied into _dictionary and returns -1 when none
        /// matches.
        /// </summary>
        public int IndexOf(T item)
        {
            try
            {
                lock (_dictionaryLock)
                {
                    return _dictionary?
                        .Where(v => v.Value.Equals(item))
                        .Select(s => (int?)s.Key)
                        .FirstOrDefault() ?? -1;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "IndexOf");
                return -1;
            }
        }

        public void Clear()
        {
            try
            {
                lock (_dictionaryLock)
                {
                    _dictionary.Clear();
                    _pages.Clear();
                    _loadedIds.Clear();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "Clear");
            }
        }

        public void Clear(int page)
        {
            try
            {
                lock (_dictionaryLock)
                {
                    _pages.Remove(page);
                    // Keys run from page * PageSize to page * PageSize + PageSize - 1; page 1 with
                    // a size of 500 covers 500 to 999. _totalVirtual is not recalculated here.
                    for (int i = 0; i < _pageSize; i++)
                    {
                        var k = i + (page * this.PageSize);
                        if (_dictionary.ContainsKey(k))
                        {
                            _loadedIds.Remove(_dictionary[k].ID);
                            _dictionary.Remove(k);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "Clear");
            }
        }

        public void Insert(int index, T item)
        {
            throw new NotSupportedException();
        }

        public void RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        public void Add(T item)
        {
            throw new NotSupportedException();
        }

        public bool Contains(T item)
        {
            lock (_dictionaryLock)
            {
                return _dictionary?.ContainsValue(item) ?? false;
            }
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        public bool Remove(T item)
        {
            throw new NotSupportedException();
        }

        #endregion #Public Method

        #region Implement Disposable
        private void dispose(bool disposing)
        {
            if (disposing)
            {
                OnDispose();
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            dispose(disposing: true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The fields are set to null, so later calls that use them fail. Most of those failures
        /// are caught and logged by their own try blocks.
        /// </summary>
        protected void OnDispose()
        {
            _pages.Clear();
            _pages = null;
            _dictionary.Clear();
            _dictionary = null;
            _loadedIds.Clear();
            _loadedIds = null;
        }

        protected void OnFinalize()
        {
        }
        #endregion #Implement Disposable
    }
}
