namespace CnCalendar2
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's event interface; its IID is the one that the event provider looks up.
    /// </summary>
    [Guid("d6cf96f0-1d89-4a96-898a-68b8836b7790")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __CnCalendar
    {
        void Click();
    }

    public delegate void __CnCalendar_ClickEventHandler();

    /// <summary>
    /// The .NET side of the control's events; the runtime creates the provider named here.
    /// </summary>
    [ComEventInterface(typeof(__CnCalendar), typeof(__CnCalendar_EventProvider))]
    [ComVisible(false)]
    public interface __CnCalendar_Event
    {
        event __CnCalendar_ClickEventHandler Click;
    }

    /// <summary>
    /// The sink advised for one subscription; it calls its delegate when the control clicks.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __CnCalendar_SinkHelper : __CnCalendar
    {
        public int m_dwCookie;
        public __CnCalendar_ClickEventHandler m_ClickDelegate;

        public void Click()
        {
            if (this.m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
            }
        }
    }
}
