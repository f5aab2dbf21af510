/*
 * Finalizer half of the calendar event provider, which Dispose also runs through reflection before
 * it suppresses finalization.
 */
namespace CnCalendar2
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unadvises every sink still held and releases the connection point; lets no exception out.
    /// </summary>
    internal sealed partial class __CnCalendar_EventProvider
    {
        ~__CnCalendar_EventProvider()
        {
            try
            {
                // A null connection point means no handler was ever added or the last removal
                // already released it, and the sink list is null then too.
                if (this.m_ConnectionPoint == null)
                {
                    return;
                }
                lock (this)
                {
                    foreach (__CnCalendar_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
