/*
 * Stand-in for the part of hosting that COM and Windows' AxHost do and Mono's AxHost does not: it
 * hands a control (here RViewerStandIn) to an AxRViewer and advises the wrapper's event
 * multicaster on the control's connection point, and it creates the event provider that the
 * runtime creates for RViewerClass's events through ComEventInterfaceAttribute.
 */
namespace NRControlViewerStubs
{
    public static class ControlHost
    {
        /// <summary>
        /// AxHost keeps the control in its private field instance, which GetOcx() returns; the
        /// wrapper's own AttachInterfaces reads it from there. The field is cleared again because
        /// AxHost would release a managed control as a COM object on Dispose. The multicaster
        /// takes the place of the ConnectionPointCookie that CreateSink makes on Windows.
        /// </summary>
        public static void Attach(AxNRControlViewerLib.AxRViewer wrapper, object control)
        {
            System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            System.Reflection.FieldInfo instance = typeof(System.Windows.Forms.AxHost).GetField("instance", hidden);
            instance.SetValue(wrapper, control);
            typeof(System.Windows.Forms.AxHost).GetMethod("AttachInterfaces", hidden).Invoke(wrapper, null);
            instance.SetValue(wrapper, null);
            System.Guid events = typeof(NRControlViewerLib._IRViewerEvents).GUID;
            System.Runtime.InteropServices.UCOMIConnectionPoint point;
            ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)control).FindConnectionPoint(ref events, out point);
            int cookie;
            point.Advise(new AxNRControlViewerLib.AxRViewerEventMulticaster(wrapper), out cookie);
        }

        public static NRControlViewerLib._IRViewerEvents_Event CreateEventProvider(object control)
        {
            System.Runtime.InteropServices.ComEventInterfaceAttribute source = (System.Runtime.InteropServices.ComEventInterfaceAttribute)System.Attribute.GetCustomAttribute(typeof(NRControlViewerLib._IRViewerEvents_Event), typeof(System.Runtime.InteropServices.ComEventInterfaceAttribute));
            return (NRControlViewerLib._IRViewerEvents_Event)System.Activator.CreateInstance(source.EventProvider, control);
        }
    }
}
