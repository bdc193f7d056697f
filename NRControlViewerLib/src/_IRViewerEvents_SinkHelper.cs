using System.Runtime.InteropServices;

namespace NRControlViewerLib
{
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the _IRViewerEvents interface, so the component
    /// reaches this object solely through the event methods.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRViewerEvents_SinkHelper : _IRViewerEvents
    {
        /// <summary>
        /// Each helper is advised on its own and holds one non-null delegate. The component still
        /// calls every method on every advised helper, so the null checks make all other events
        /// no-ops here.
        /// </summary>
        public _IRViewerEvents_OnReceiveRawDataEventHandler m_OnReceiveRawDataDelegate = null;

        public _IRViewerEvents_OnPassthroughRouteFailedEventHandler m_OnPassthroughRouteFailedDelegate = null;

        public _IRViewerEvents_OnConnectViaServerFailedEventHandler m_OnConnectViaServerFailedDelegate = null;

        public _IRViewerEvents_OnQueryHostFailedEventHandler m_OnQueryHostFailedDelegate = null;

        public _IRViewerEvents_OnTransferFileFailedEventHandler m_OnTransferFileFailedDelegate = null;

        public _IRViewerEvents_OnTransferFileEventHandler m_OnTransferFileDelegate = null;

        public _IRViewerEvents_OnRefreshRegionEventHandler m_OnRefreshRegionDelegate = null;

        public _IRViewerEvents_OnBreakEventHandler m_OnBreakDelegate = null;

        public _IRViewerEvents_OnReceiveDataEventHandler m_OnReceiveDataDelegate = null;

        public _IRViewerEvents_OnResolutionChangeEventHandler m_OnResolutionChangeDelegate = null;

        public _IRViewerEvents_OnConnectedEventHandler m_OnConnectedDelegate = null;

        /// <summary>
        /// This is the cookie from Advise. The remove methods pass it to Unadvise, so it must not
        /// change while the helper is registered.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// The constructor is internal, so only the event provider creates helpers and pairs each
        /// one with a single Advise call.
        /// </summary>
        internal _IRViewerEvents_SinkHelper()
        {
        }

        public void OnReceiveRawData(int lPointer, int lSize)
        {
            if (m_OnReceiveRawDataDelegate != null)
            {
                m_OnReceiveRawDataDelegate(lPointer, lSize);
            }
        }

        public void OnPassthroughRouteFailed()
        {
            if (m_OnPassthroughRouteFailedDelegate != null)
            {
                m_OnPassthroughRouteFailedDelegate();
            }
        }

        public void OnConnectViaServerFailed()
        {
            if (m_OnConnectViaServerFailedDelegate != null)
            {
                m_OnConnectViaServerFailedDelegate();
            }
        }

        public void OnQueryHostFailed()
        {
            if (m_OnQueryHostFailedDelegate != null)
            {
                m_OnQueryHostFailedDelegate();
            }
        }

        public void OnTransferFileFailed(IFileInfo pInfo)
        {
            if (m_OnTransferFileFailedDelegate != null)
            {
                m_OnTransferFileFailedDelegate(pInfo);
            }
        }

        /// <summary>
        /// bContinue is passed by ref, so a value the handler assigns flows back to the component.
        /// With no handler, bContinue keeps the component's value.
        /// </summary>
        public void OnTransferFile(IFileInfo pInfo, ref bool bContinue)
        {
            if (m_OnTransferFileDelegate != null)
            {
                m_OnTransferFileDelegate(pInfo, ref bContinue);
            }
        }

        public void OnRefreshRegion(int xPosition, int yPosition, int lWidth, int lHeight)
        {
            if (m_OnRefreshRegionDelegate != null)
            {
                m_OnRefreshRegionDelegate(xPosition, yPosition, lWidth, lHeight);
            }
        }

        public void OnBreak()
        {
            if (m_OnBreakDelegate != null)
            {
                m_OnBreakDelegate();
            }
        }

        public void OnReceiveData(int lID, string bstrMessage)
        {
            if (m_OnReceiveDataDelegate != null)
            {
                m_OnReceiveDataDelegate(lID, bstrMessage);
            }
        }

        public void OnResolutionChange()
        {
            if (m_OnResolutionChangeDelegate != null)
            {
                m_OnResolutionChangeDelegate();
            }
        }

        public void OnConnected()
        {
            if (m_OnConnectedDelegate != null)
            {
                m_OnConnectedDelegate();
            }
        }
    }
}
