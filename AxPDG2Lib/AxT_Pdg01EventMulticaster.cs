/*
 * Relays callbacks from the PDG2Lib._IT_Pdg01Events interface to an AxT_Pdg01 instance. Each
 * callback packs its arguments into a new event object, then passes it to the parent's matching
 * RaiseOn method with the parent as sender, so handlers see the parent rather than this relay as
 * the source. The only state kept is the parent reference, set once at construction.
 */
using System;

namespace AxPDG2Lib
{
    /// <summary>
    /// Carries the two coordinates of one OnScroll callback. The fields are public and writable, so
    /// a handler can read or change them on the instance it receives.
    /// </summary>
    public class _IT_Pdg01Events_OnScrollEvent
    {
        public int x;
        public int y;

        public _IT_Pdg01Events_OnScrollEvent(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so interop callers reach this
    /// type only through the _IT_Pdg01Events interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxT_Pdg01EventMulticaster : PDG2Lib._IT_Pdg01Events
    { 
        
        /// <summary>
        /// Receives every relayed event. It is assigned only in the constructor and never
        /// reassigned.
        /// </summary>
        private AxT_Pdg01 parent;
        
        /// <summary>
        /// The parent is stored without a check, so a null parent causes a NullReferenceException
        /// at the first callback rather than here.
        /// </summary>
        public AxT_Pdg01EventMulticaster(AxT_Pdg01 parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        /// Every callback is virtual, so a subclass can override one to change its arguments or
        /// skip raising the event.
        /// </summary>
        public virtual void OnInitDrawing(int uRL)
        {
            AxPDG2Lib._IT_Pdg01Events_OnInitDrawingEvent e = new AxPDG2Lib._IT_Pdg01Events_OnInitDrawingEvent(uRL);

            parent.RaiseOnOnInitDrawing(parent, e);
        }
        
        public virtual void OnURL(int flag)
        {
            AxPDG2Lib._IT_Pdg01Events_OnURLEvent e = new AxPDG2Lib._IT_Pdg01Events_OnURLEvent(flag);

            parent.RaiseOnOnURL(parent, e);
        }
        
        public virtual void OnKeyAction(int flag, short keyCode, short shift)
        {
            AxPDG2Lib._IT_Pdg01Events_OnKeyActionEvent e = new AxPDG2Lib._IT_Pdg01Events_OnKeyActionEvent(flag, keyCode, shift);

            parent.RaiseOnOnKeyAction(parent, e);
        }
        
        public virtual void OnMouseAction(int flag, short button, short shift, int x, int y)
        {
            AxPDG2Lib._IT_Pdg01Events_OnMouseActionEvent e = new AxPDG2Lib._IT_Pdg01Events_OnMouseActionEvent(flag, button, shift, x, y);

            parent.RaiseOnOnMouseAction(parent, e);
        }
        
        public virtual void OnException(int nException)
        {
            AxPDG2Lib._IT_Pdg01Events_OnExceptionEvent e = new AxPDG2Lib._IT_Pdg01Events_OnExceptionEvent(nException);

            parent.RaiseOnOnException(parent, e);
        }
        
        /// <summary>
        /// For example, OnScroll(10, 20) yields an event with x = 10 and y = 20, raised with the
        /// parent as sender.
        /// </summary>
        public virtual void OnScroll(int x, int y)
        {
            AxPDG2Lib._IT_Pdg01Events_OnScrollEvent e = new AxPDG2Lib._IT_Pdg01Events_OnScrollEvent(x, y);

            parent.RaiseOnOnScroll(parent, e);
        }
        
        public virtual void OnProgress(int filelength, int curpos)
        {
            AxPDG2Lib._IT_Pdg01Events_OnProgressEvent e = new AxPDG2Lib._IT_Pdg01Events_OnProgressEvent(filelength, curpos);

            parent.RaiseOnOnProgress(parent, e);
        }
        
        public virtual void OnDownLoadProgress(int ratio)
        {
            AxPDG2Lib._IT_Pdg01Events_OnDownLoadProgressEvent e = new AxPDG2Lib._IT_Pdg01Events_OnDownLoadProgressEvent(ratio);

            parent.RaiseOnOnDownLoadProgress(parent, e);
        }
        
        public virtual void OnImageProgress(int imageNum, int curImage)
        {
            AxPDG2Lib._IT_Pdg01Events_OnImageProgressEvent e = new AxPDG2Lib._IT_Pdg01Events_OnImageProgressEvent(imageNum, curImage);

            parent.RaiseOnOnImageProgress(parent, e);
        }
        
        public virtual void OnGetRemoteFileTime(string timeString)
        {
            AxPDG2Lib._IT_Pdg01Events_OnGetRemoteFileTimeEvent e = new AxPDG2Lib._IT_Pdg01Events_OnGetRemoteFileTimeEvent(timeString);

            parent.RaiseOnOnGetRemoteFileTime(parent, e);
        }
        
        public virtual void OnLocateRect(int left, int top, int right, int bottom)
        {
            AxPDG2Lib._IT_Pdg01Events_OnLocateRectEvent e = new AxPDG2Lib._IT_Pdg01Events_OnLocateRectEvent(left, top, right, bottom);

            parent.RaiseOnOnLocateRect(parent, e);
        }
        
        /// <summary>
        /// This callback has no arguments, so an empty System.EventArgs is passed instead of a
        /// dedicated event type.
        /// </summary>
        public virtual void RequestUserAuth()
        {
            System.EventArgs e = new System.EventArgs();

            parent.RaiseOnRequestUserAuth(parent, e);
        }
        
        public virtual void IsPrintEnabled(int flag)
        {
            AxPDG2Lib._IT_Pdg01Events_IsPrintEnabledEvent e = new AxPDG2Lib._IT_Pdg01Events_IsPrintEnabledEvent(flag);

            parent.RaiseOnIsPrintEnabled(parent, e);
        }
        
        /// <summary>
        /// The four integers are passed through unchanged and in the same order; this relay gives
        /// code, p1, p2 and p3 no meaning of its own.
        /// </summary>
        public virtual void OnCommonQuery(int code, int p1, int p2, int p3)
        {
            AxPDG2Lib._IT_Pdg01Events_OnCommonQueryEvent e = new AxPDG2Lib._IT_Pdg01Events_OnCommonQueryEvent(code, p1, p2, p3);

            parent.RaiseOnOnCommonQuery(parent, e);
        }
    }
}
