/*
 * Relays the calendar control's Click event, received through the __CnCalendar interface, to the
 * owning AxCnCalendar by calling its RaiseOnClickEvent.
 */
using System;

namespace AxCnCalendar2
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxCnCalendarEventMulticaster : CnCalendar2.__CnCalendar
    {
        private AxCnCalendar parent;

        public AxCnCalendarEventMulticaster(AxCnCalendar parent)
        {
            this.parent = parent;
        }

        public virtual void Click()
        {
            System.EventArgs e = new System.EventArgs();
            // The wrapper itself is reported as sender, with empty event arguments.
            parent.RaiseOnClickEvent(parent, e);
        }
    }
}
