/*
 * Bridges a COM connection point to a .NET Click event. Each added handler gets its own sink
 * helper, which is advised on a connection point taken from the container passed to the
 * constructor, and the helper is kept in a list. The connection point is looked up only on the
 * first add. Removing the last tracked handler unadvises it, releases the connection point and
 * clears the list, so a later add starts over. Both accessors lock on the instance while they
 * touch this shared state.
 */
namespace CnCalendar2
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    internal sealed partial class __CnCalendar_EventProvider : __CnCalendar_Event, IDisposable
    {
        private IConnectionPoint m_ConnectionPoint;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPointContainer m_ConnectionPointContainer;

        public __CnCalendar_EventProvider(object pointContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
        }

        private void Init()
        {
            // The GUID of the __CnCalendar type selects which connection point the container
            // returns.
            Guid riid = typeof(__CnCalendar).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public event __CnCalendar_ClickEventHandler Click
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    __CnCalendar_SinkHelper sinkHelper = new __CnCalendar_SinkHelper();
                    // Advise fills in the sink's cookie, which remove later passes to Unadvise to
                    // detach this exact sink.
                    this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                    sinkHelper.m_ClickDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    int count = this.m_aEventSinkHelpers.Count;
                    // Only the first sink whose delegate equals value is removed, even if the same
                    // handler was added twice.
                    for (int index = 0; index < count; index++)
                    {
                        __CnCalendar_SinkHelper sinkHelper = (__CnCalendar_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_ClickDelegate != null && sinkHelper.m_ClickDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count was read before RemoveAt, so a value of 1 means the list is
                            // now empty.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            // Calls Object.Finalize through reflection, then stops the runtime from finalizing
            // this object again.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
