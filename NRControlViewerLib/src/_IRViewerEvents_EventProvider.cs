using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace NRControlViewerLib
{
    internal sealed partial class _IRViewerEvents_EventProvider : _IRViewerEvents_Event, IDisposable
    {
        /// <summary>
        /// The constructor supplies this. Init queries it for the connection point whenever the
        /// first handler is added.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer; 
        /// <summary>
        /// This holds one sink helper per added handler, in add order. It is null until Init runs,
        /// and null again after the last handler is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers; 
        /// <summary>
        /// A null value means no handler is attached, and every add method runs Init in that case.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint; 

        /// <summary>
        /// Init finds the connection point for the event interface and starts an empty helper list.
        /// It replaces any existing list, which works only because it runs while the connection
        /// point is null.
        /// </summary>
        private void Init()
        {
            // This GUID must match the component's event interface, or FindConnectionPoint finds
            // no connection point.
            Guid g = new Guid("35FE9E3A-FC38-46E9-8DD7-CB62EE78C155");
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every add creates a new helper with its own Advise cookie. Adding the same handler twice
        /// therefore advises twice, and the handler runs twice per event.
        /// </summary>
        public void add_OnReceiveRawData(_IRViewerEvents_OnReceiveRawDataEventHandler h)
        {
            // The lock serializes adds and removes, so Init, the helper list and the connection
            // point change together.
            lock(this)
            {
                if (m_ConnectionPoint == null) 
                    Init();
                _IRViewerEvents_SinkHelper sh = new _IRViewerEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the delegate is stored. An event that arrives in between
                // reaches a helper whose delegates are all null, and that event is dropped.
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie; 
                sh.m_OnReceiveRawDataDelegate = h;
                // The helper is listed only after Advise returns, so every listed helper has a
                // cookie to Unadvise.
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// This removes only the first helper whose delegate equals h. A handler added twice needs
        /// two removes, and an unknown handler changes nothing.
        /// </summary>
        public void remove_OnReceiveRawData(_IRViewerEvents_OnReceiveRawDataEventHandler h)
        {
            lock(this)
            {
                int cookie = 0, index = 0;
                _IRViewerEvents_SinkHelper sh;
                // Count is the size before removal, so Count <= 1 below means the list has just
                // become empty. While no handler is attached the list is null, and Count is 0.
                int Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (; index < Count; index++)
                {
                    sh = (_IRViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    if (sh.m_OnReceiveRawDataDelegate != null && sh.m_OnReceiveRawDataDelegate.Equals(h))
                    {
                        cookie = sh.m_dwCookie; 

                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvising with this cookie stops calls to this helper only; the other
                        // helpers stay advised.
                        m_ConnectionPoint.Unadvise(cookie);
                        // Releasing the connection point and nulling both fields returns the
                        // provider to its starting state, so the next add runs Init again.
                        if (Count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null; 
                            m_aEventSinkHelpers = null; 
                        }
                        // The loop stops at the first match; after RemoveAt, Count and the indexes
                        // are out of date.
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// This follows add_OnReceiveRawData: one new helper and one Advise cookie per handler,
        /// with Init run first if nothing is attached.
        /// </summary>
        public void add_OnPassthroughRouteFailed(_IRViewerEvents_OnPassthroughRouteFailedEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) 
                    Init();
                _IRViewerEvents_SinkHelper sh = new _IRViewerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie; 
                sh.m_OnPassthroughRouteFailedDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// This follows remove_OnReceiveRawData: only the first equal handler is removed, and the
        /// connection point is released once the list empties.
        /// </summary>
        public void remove_OnPassthroughRouteFailed(_IRViewerEvents_OnPassthroughRouteFailedEventHandler h)
        {
            lock(this)
            {
                int cookie = 0, index = 0;
                _IRViewerEvents_SinkHelper sh;
                int Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (; index < Count; index++)
                {
                    sh = (_IRViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    if (sh.m_OnPassthroughRouteFailedDelegate != null && sh.m_OnPassthroughRouteFailedDelegate.Equals(h))
                    {
                        cookie = sh.m_dwCookie; 

                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(cookie);
                        if (Count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null; 
                            m_aEventSinkHelpers = null; 
                        }
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// One helper and one cookie are created per handler. A handler added twice runs twice per
        /// failure.
        /// </summary>
        public void add_OnConnectViaServerFailed(_IRViewerEvents_OnConnectViaServerFailedEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) 
                    Init();
                _IRViewerEvents_SinkHelper sh = new _IRViewerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie; 
                sh.m_OnConnectViaServerFailedDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Only the first matching helper is unadvised. Removing the last one releases the
        /// connection point.
        /// </summary>
        public void remove_OnConnectViaServerFailed(_IRViewerEvents_OnConnectViaServerFailedEventHandler h)
        {
            lock(this)
            {
                int cookie = 0, index = 0;
                _IRViewerEvents_SinkHelper sh;
                int Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (; index < Count; index++)
                {
                    sh = (_IRViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    if (sh.m_OnConnectViaServerFailedDelegate != null && sh.m_OnConnectViaServerFailedDelegate.Equals(h))
                    {
                        cookie = sh.m_dwCookie; 

                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(cookie);
                        if (Count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null; 
                            m_aEventSinkHelpers = null; 
                        }
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// One helper and one cookie are created per handler, with Init run lazily under the lock.
        /// </summary>
        public void add_OnQueryHostFailed(_IRViewerEvents_OnQueryHostFailedEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) 
                    Init();
                _IRViewerEvents_SinkHelper sh = new _IRViewerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie; 
                sh.m_OnQueryHostFailedDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Only the first matching helper is unadvised. Removing the last one releases the
        /// connection point.
        /// </summary>
        public void remove_OnQueryHostFailed(_IRViewerEvents_OnQueryHostFailedEventHandler h)
        {
            lock(this)
            {
                int cookie = 0, index = 0;
                _IRViewerEvents_SinkHelper sh;
                int Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (; index < Count; index++)
                {
                    sh = (_IRViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    if (sh.m_OnQueryHostFailedDelegate != null && sh.m_OnQueryHostFailedDelegate.Equals(h))
                    {
                        cookie = sh.m_dwCookie; 

                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(cookie);
                        if (Count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null; 
                            m_aEventSinkHelpers = null; 
                        }
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// One helper and one cookie are created per handler. Each helper receives the same
        /// IFileInfo separately.
        /// </summary>
        public void add_OnTransferFileFailed(_IRViewerEvents_OnTransferFileFailedEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) 
                    Init();
                _IRViewerEvents_SinkHelper sh = new _IRViewerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie; 
                sh.m_OnTransferFileFailedDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Only the first matching helper is unadvised. Removing the last one releases the
        /// connection point.
        /// </summary>
        public void remove_OnTransferFileFailed(_IRViewerEvents_OnTransferFileFailedEventHandler h)
        {
            lock(this)
            {
                int cookie = 0, index = 0;
                _IRViewerEvents_SinkHelper sh;
                int Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (; index < Count; index++)
                {
                    sh = (_IRViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    if (sh.m_OnTransferFileFailedDelegate != null && sh.m_OnTransferFileFailedDelegate.Equals(h))
                    {
                        cookie = sh.m_dwCookie; 

                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(cookie);
                        if (Count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null; 
                            m_aEventSinkHelpers = null; 
                        }
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// One helper and one cookie are created per handler. With several handlers, each one is
        /// called through its own helper and gets its own ref argument.
        /// </summary>
        public void add_OnTransferFile(_IRViewerEvents_OnTransferFileEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) 
                    Init();
                _IRViewerEvents_SinkHelper sh = new _IRViewerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie; 
                sh.m_OnTransferFileDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Only the first matching helper is unadvised. Removing the last one releases the
        /// connection point.
        /// </summary>
        public void remove_OnTransferFile(_IRViewerEvents_OnTransferFileEventHandler h)
        {
            lock(this)
            {
                int cookie = 0, index = 0;
                _IRViewerEvents_SinkHelper sh;
                int Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (; index < Count; index++)
                {
                    sh = (_IRViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    if (sh.m_OnTransferFileDelegate != null && sh.m_OnTransferFileDelegate.Equals(h))
                    {
                        cookie = sh.m_dwCookie; 

                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(cookie);
                        if (Count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null; 
                            m_aEventSinkHelpers = null; 
                        }
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// One helper and one cookie are created per handler. Each registration adds a separate
        /// call for every refreshed region.
        /// </summary>
        public void add_OnRefreshRegion(_IRViewerEvents_OnRefreshRegionEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) 
                    Init();
                _IRViewerEvents_SinkHelper sh = new _IRViewerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie; 
                sh.m_OnRefreshRegionDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Only the first matching helper is unadvised. Removing the last one releases the
        /// connection point.
        /// </summary>
        public void remove_OnRefreshRegion(_IRViewerEvents_OnRefreshRegionEventHandler h)
        {
            lock(this)
            {
                int cookie = 0, index = 0;
                _IRViewerEvents_SinkHelper sh;
                int Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (; index < Count; index++)
                {
                    sh = (_IRViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    if (sh.m_OnRefreshRegionDelegate != null && sh.m_OnRefreshRegionDelegate.Equals(h))
                    {
                        cookie = sh.m_dwCookie; 

                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(cookie);
                        if (Count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null; 
                            m_aEventSinkHelpers = null; 
                        }
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// One helper and one cookie are created per handler, with Init run lazily under the lock.
        /// </summary>
        public void add_OnBreak(_IRViewerEvents_OnBreakEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) 
                    Init();
                _IRViewerEvents_SinkHelper sh = new _IRViewerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie; 
                sh.m_OnBreakDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Only the first matching helper is unadvised. Removing the last one releases the
        /// connection point.
        /// </summary>
        public void remove_OnBreak(_IRViewerEvents_OnBreakEventHandler h)
        {
            lock(this)
            {
                int cookie = 0, index = 0;
                _IRViewerEvents_SinkHelper sh;
                int Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (; index < Count; index++)
                {
                    sh = (_IRViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    if (sh.m_OnBreakDelegate != null && sh.m_OnBreakDelegate.Equals(h))
                    {
                        cookie = sh.m_dwCookie; 

                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(cookie);
                        if (Count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null; 
                            m_aEventSinkHelpers = null; 
                        }
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// One helper and one cookie are created per handler, with Init run lazily under the lock.
        /// </summary>
        public void add_OnReceiveData(_IRViewerEvents_OnReceiveDataEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) 
                    Init();
                _IRViewerEvents_SinkHelper sh = new _IRViewerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie; 
                sh.m_OnReceiveDataDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Only the first matching helper is unadvised. Removing the last one releases the
        /// connection point.
        /// </summary>
        public void remove_OnReceiveData(_IRViewerEvents_OnReceiveDataEventHandler h)
        {
            lock(this)
            {
                int cookie = 0, index = 0;
                _IRViewerEvents_SinkHelper sh;
                int Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (; index < Count; index++)
                {
                    sh = (_IRViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    if (sh.m_OnReceiveDataDelegate != null && sh.m_OnReceiveDataDelegate.Equals(h))
                    {
                        cookie = sh.m_dwCookie; 

                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(cookie);
                        if (Count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null; 
                            m_aEventSinkHelpers = null; 
                        }
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// One helper and one cookie are created per handler, with Init run lazily under the lock.
        /// </summary>
        public void add_OnResolutionChange(_IRViewerEvents_OnResolutionChangeEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) 
                    Init();
                _IRViewerEvents_SinkHelper sh = new _IRViewerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie; 
                sh.m_OnResolutionChangeDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Only the first matching helper is unadvised. Removing the last one releases the
        /// connection point.
        /// </summary>
        public void remove_OnResolutionChange(_IRViewerEvents_OnResolutionChangeEventHandler h)
        {
            lock(this)
            {
                int cookie = 0, index = 0;
                _IRViewerEvents_SinkHelper sh;
                int Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (; index < Count; index++)
                {
                    sh = (_IRViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    if (sh.m_OnResolutionChangeDelegate != null && sh.m_OnResolutionChangeDelegate.Equals(h))
                    {
                        cookie = sh.m_dwCookie; 

                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(cookie);
                        if (Count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null; 
                            m_aEventSinkHelpers = null; 
                        }
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// One helper and one cookie are created per handler, with Init run lazily under the lock.
        /// </summary>
        public void add_OnConnected(_IRViewerEvents_OnConnectedEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) 
                    Init();
                _IRViewerEvents_SinkHelper sh = new _IRViewerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie; 
                sh.m_OnConnectedDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Only the first matching helper is unadvised. Removing the last one releases the
        /// connection point.
        /// </summary>
        public void remove_OnConnected(_IRViewerEvents_OnConnectedEventHandler h)
        {
            lock(this)
            {
                int cookie = 0, index = 0;
                _IRViewerEvents_SinkHelper sh;
                int Count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (; index < Count; index++)
                {
                    sh = (_IRViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                    if (sh.m_OnConnectedDelegate != null && sh.m_OnConnectedDelegate.Equals(h))
                    {
                        cookie = sh.m_dwCookie; 

                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(cookie);
                        if (Count <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null; 
                            m_aEventSinkHelpers = null; 
                        }
                        break; 
                    }
                }
            }
        }

        /// <summary>
        /// The container must implement UCOMIConnectionPointContainer, or the cast throws
        /// InvalidCastException. Nothing is advised until the first handler is added.
        /// </summary>
        public _IRViewerEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container; 
        }

        /// <summary>
        /// Dispose runs the finalizer's cleanup now and then suppresses finalization, so that
        /// cleanup does not run a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
