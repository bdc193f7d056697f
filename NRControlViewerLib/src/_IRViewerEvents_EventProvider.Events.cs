using System;
using System.Runtime.InteropServices;

#pragma warning disable 465

namespace NRControlViewerLib
{
    /// <summary>
    /// The part of the event provider that joins the events of _IRViewerEvents_Event to the add_
    /// and remove_ methods, and that holds the cleanup Dispose runs through Finalize.
    /// </summary>
    internal sealed partial class _IRViewerEvents_EventProvider
    {
        event _IRViewerEvents_OnReceiveRawDataEventHandler _IRViewerEvents_Event.OnReceiveRawData
        {
            add { add_OnReceiveRawData(value); }
            remove { remove_OnReceiveRawData(value); }
        }

        event _IRViewerEvents_OnPassthroughRouteFailedEventHandler _IRViewerEvents_Event.OnPassthroughRouteFailed
        {
            add { add_OnPassthroughRouteFailed(value); }
            remove { remove_OnPassthroughRouteFailed(value); }
        }

        event _IRViewerEvents_OnConnectViaServerFailedEventHandler _IRViewerEvents_Event.OnConnectViaServerFailed
        {
            add { add_OnConnectViaServerFailed(value); }
            remove { remove_OnConnectViaServerFailed(value); }
        }

        event _IRViewerEvents_OnQueryHostFailedEventHandler _IRViewerEvents_Event.OnQueryHostFailed
        {
            add { add_OnQueryHostFailed(value); }
            remove { remove_OnQueryHostFailed(value); }
        }

        event _IRViewerEvents_OnTransferFileFailedEventHandler _IRViewerEvents_Event.OnTransferFileFailed
        {
            add { add_OnTransferFileFailed(value); }
            remove { remove_OnTransferFileFailed(value); }
        }

        event _IRViewerEvents_OnTransferFileEventHandler _IRViewerEvents_Event.OnTransferFile
        {
            add { add_OnTransferFile(value); }
            remove { remove_OnTransferFile(value); }
        }

        event _IRViewerEvents_OnRefreshRegionEventHandler _IRViewerEvents_Event.OnRefreshRegion
        {
            add { add_OnRefreshRegion(value); }
            remove { remove_OnRefreshRegion(value); }
        }

        event _IRViewerEvents_OnBreakEventHandler _IRViewerEvents_Event.OnBreak
        {
            add { add_OnBreak(value); }
            remove { remove_OnBreak(value); }
        }

        event _IRViewerEvents_OnReceiveDataEventHandler _IRViewerEvents_Event.OnReceiveData
        {
            add { add_OnReceiveData(value); }
            remove { remove_OnReceiveData(value); }
        }

        event _IRViewerEvents_OnResolutionChangeEventHandler _IRViewerEvents_Event.OnResolutionChange
        {
            add { add_OnResolutionChange(value); }
            remove { remove_OnResolutionChange(value); }
        }

        event _IRViewerEvents_OnConnectedEventHandler _IRViewerEvents_Event.OnConnected
        {
            add { add_OnConnected(value); }
            remove { remove_OnConnected(value); }
        }

        /// <summary>
        /// Unadvises every sink helper still listed and releases the connection point, leaving the
        /// provider as the constructor made it. Errors from the component are discarded, so
        /// teardown always completes.
        /// </summary>
        public void Finalize()
        {
            lock(this)
            {
                try
                {
                    if (m_ConnectionPoint == null)
                        return;
                    foreach (_IRViewerEvents_SinkHelper sh in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (Exception)
                {
                }
                finally
                {
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
