// Stand-in for COM's connection points, which these machines lack: the one connection point
// and container that the calendar, viewer and sub-wizard stand-ins share.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public class ConnectionPoint : IConnectionPoint
    {
        private readonly Type eventInterface;
        private readonly IConnectionPointContainer container;
        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private int lastCookie;

        public ConnectionPoint(IConnectionPointContainer container, Type eventInterface)
        {
            this.container = container;
            this.eventInterface = eventInterface;
        }

        /// <summary>The sinks advised now, in the order they were advised.</summary>
        public IList<object> Sinks
        {
            get { lock (sinks) return sinks.OrderBy(pair => pair.Key).Select(pair => pair.Value).ToList(); }
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            // COM asks the sink for the event interface and refuses one that lacks it.
            if (!eventInterface.IsInstanceOfType(pUnkSink))
            {
                // Real COM refuses such a sink with CONNECT_E_CANNOTCONNECT, which .NET surfaces
                // as a COMException; this stub throws InvalidCastException instead.
                throw new InvalidCastException("The sink does not implement " + eventInterface.Name + ".");
            }
            lock (sinks)
            {
                pdwCookie = ++lastCookie;
                sinks.Add(pdwCookie, pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
            {
                if (!sinks.Remove(dwCookie))
                {
                    // Real COM reports an unknown cookie as CONNECT_E_NOCONNECTION, which .NET
                    // surfaces as a COMException; this stub throws ArgumentException, so a catch
                    // for COMException does not see it.
                    throw new ArgumentException("No sink is advised with cookie " + dwCookie + ".");
                }
            }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = eventInterface.GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = container;
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }

    public class ConnectionPointContainer : IConnectionPointContainer
    {
        private readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();

        protected ConnectionPointContainer(params Type[] eventInterfaces)
        {
            foreach (Type eventInterface in eventInterfaces)
            {
                points.Add(eventInterface.GUID, new ConnectionPoint(this, eventInterface));
            }
        }

        /// <summary>The connection point for an event interface.</summary>
        public ConnectionPoint PointFor(Type eventInterface)
        {
            Guid iid = eventInterface.GUID;
            IConnectionPoint point;
            FindConnectionPoint(ref iid, out point);
            return (ConnectionPoint)point;
        }

        /// <summary>Calls every sink advised for T, as the control does when it fires an event.</summary>
        public void Fire<T>(Action<T> call)
        {
            foreach (T sink in PointFor(typeof(T)).Sinks)
            {
                call(sink);
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ConnectionPoint point;
            if (!points.TryGetValue(riid, out point))
            {
                // CONNECT_E_NOCONNECTION
                throw new COMException("No connection point for " + riid + ".", unchecked((int)0x80040200));
            }
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
