// Stand-in for the COM side of the host, which Mono leaves unimplemented: it hands a control
// object to an AxHost wrapper as AxHost's activation would, advises event sinks as AxHost's
// ConnectionPointCookie would, and creates event providers as the runtime does for a COM object.
namespace Stubs
{
    using System;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Windows.Forms;

    public static class ComHost
    {
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Gives the wrapper its control, which GetOcx then returns, and calls AttachInterfaces.
        /// Mono's AxHost.Dispose releases the control as a COM object: do not dispose the wrapper.
        /// </summary>
        public static void Attach(AxHost wrapper, object control)
        {
            typeof(AxHost).GetField("instance", Instance).SetValue(wrapper, control);
            typeof(AxHost).GetMethod("AttachInterfaces", Instance).Invoke(wrapper, null);
        }

        /// <summary>Advises a sink on the source's connection point for an event interface.</summary>
        public static int Advise(object source, object sink, Type eventInterface)
        {
            Guid iid = eventInterface.GUID;
            IConnectionPoint point;
            ((IConnectionPointContainer)source).FindConnectionPoint(ref iid, out point);
            int cookie;
            point.Advise(sink, out cookie);
            return cookie;
        }

        /// <summary>
        /// Creates the provider that [ComEventInterface] names on the event interface T, over the
        /// source object; an exception from its constructor comes out as itself.
        /// </summary>
        public static T CreateEventProvider<T>(object source)
        {
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
            try
            {
                return (T)Activator.CreateInstance(attribute.EventProvider, Instance, null, new[] { source }, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
