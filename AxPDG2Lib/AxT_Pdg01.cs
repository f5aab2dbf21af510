/*
 * Turns the viewer's COM events into ordinary .NET events on a Windows Forms host. Each method of
 * the _IT_Pdg01Events interface has four matching pieces: an argument class that holds its
 * parameters as public fields, a delegate type that takes a sender and that object, a public
 * event, and an internal Raise method that invokes the event's handlers. CreateSink builds an
 * AxT_Pdg01EventMulticaster around this control, connects it to the viewer's connection point and
 * keeps the cookie. DetachSink later disconnects through that cookie, so it relies on CreateSink
 * having run first.
 */
using System;

namespace AxPDG2Lib
{
    /// <summary>
    /// Every argument class follows one pattern: its public fields are set once by the constructor,
    /// straight from the interface parameters. One object goes to every handler of an event, so a
    /// field that one handler changes is seen changed by the handlers after it.
    /// </summary>
    public class _IT_Pdg01Events_OnInitDrawingEvent
    {
        public int uRL;

        public _IT_Pdg01Events_OnInitDrawingEvent(int uRL)
        {
            this.uRL = uRL;
        }
    }

    /// <summary>
    /// The flag arrives as a plain int. The viewer test fires OnURL(1) with no handler attached,
    /// and nothing is recorded.
    /// </summary>
    public class _IT_Pdg01Events_OnURLEvent
    {
        public int flag;

        public _IT_Pdg01Events_OnURLEvent(int flag)
        {
            this.flag = flag;
        }
    }

    /// <summary>
    /// keyCode and shift are short to match the interface's parameters, so a caller holding int
    /// values needs an explicit cast to build one.
    /// </summary>
    public class _IT_Pdg01Events_OnKeyActionEvent
    {
        public int flag;
        public short keyCode;
        public short shift;

        public _IT_Pdg01Events_OnKeyActionEvent(int flag, short keyCode, short shift)
        {
            this.flag = flag;
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// The fields keep the interface's order: flag, button, shift, then x and y. The viewer test
    /// sends 1, 2, 4, 50, 60 and its handler reads back the same five values.
    /// </summary>
    public class _IT_Pdg01Events_OnMouseActionEvent
    {
        public int flag;
        public short button;
        public short shift;
        public int x;
        public int y;

        public _IT_Pdg01Events_OnMouseActionEvent(int flag, short button, short shift, int x, int y)
        {
            this.flag = flag;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// nException is only stored; nothing here maps it to a .NET exception or throws.
    /// </summary>
    public class _IT_Pdg01Events_OnExceptionEvent
    {
        public int nException;

        public _IT_Pdg01Events_OnExceptionEvent(int nException)
        {
            this.nException = nException;
        }
    }

    /// <summary>
    /// Both values are stored as given; nothing checks that curpos lies within filelength or that
    /// either value is non-negative.
    /// </summary>
    public class _IT_Pdg01Events_OnProgressEvent
    {
        public int filelength;
        public int curpos;

        public _IT_Pdg01Events_OnProgressEvent(int filelength, int curpos)
        {
            this.filelength = filelength;
            this.curpos = curpos;
        }
    }

    /// <summary>
    /// ratio is stored with no range check.
    /// </summary>
    public class _IT_Pdg01Events_OnDownLoadProgressEvent
    {
        public int ratio;

        public _IT_Pdg01Events_OnDownLoadProgressEvent(int ratio)
        {
            this.ratio = ratio;
        }
    }

    public class _IT_Pdg01Events_OnImageProgressEvent
    {
        public int imageNum;
        public int curImage;

        public _IT_Pdg01Events_OnImageProgressEvent(int imageNum, int curImage)
        {
            this.imageNum = imageNum;
            this.curImage = curImage;
        }
    }

    /// <summary>
    /// timeString stays text, and nothing here parses it, so its format is whatever the viewer
    /// sends.
    /// </summary>
    public class _IT_Pdg01Events_OnGetRemoteFileTimeEvent
    {
        public string timeString;

        public _IT_Pdg01Events_OnGetRemoteFileTimeEvent(string timeString)
        {
            this.timeString = timeString;
        }
    }

    /// <summary>
    /// The four edges are stored as given; nothing enforces left not above right or top not above
    /// bottom.
    /// </summary>
    public class _IT_Pdg01Events_OnLocateRectEvent
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public _IT_Pdg01Events_OnLocateRectEvent(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
    }

    /// <summary>
    /// Despite the query-like name, the interface method and the handler both return void; the
    /// handler only receives flag.
    /// </summary>
    public class _IT_Pdg01Events_IsPrintEnabledEvent
    {
        public int flag;

        public _IT_Pdg01Events_IsPrintEnabledEvent(int flag)
        {
            this.flag = flag;
        }
    }

    /// <summary>
    /// code and p1 to p3 are passed through untouched as four ints, with no meaning attached here.
    /// </summary>
    public class _IT_Pdg01Events_OnCommonQueryEvent
    {
        public int code;
        public int p1;
        public int p2;
        public int p3;

        public _IT_Pdg01Events_OnCommonQueryEvent(int code, int p1, int p2, int p3)
        {
            this.code = code;
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;
        }
    }

    /// <summary>
    /// Each handler type takes the sender and one argument object, the same pair that the matching
    /// Raise method below receives and passes on.
    /// </summary>
    public delegate void _IT_Pdg01Events_OnInitDrawingEventHandler(object sender, _IT_Pdg01Events_OnInitDrawingEvent e);
    public delegate void _IT_Pdg01Events_OnURLEventHandler(object sender, _IT_Pdg01Events_OnURLEvent e);
    public delegate void _IT_Pdg01Events_OnKeyActionEventHandler(object sender, _IT_Pdg01Events_OnKeyActionEvent e);
    public delegate void _IT_Pdg01Events_OnMouseActionEventHandler(object sender, _IT_Pdg01Events_OnMouseActionEvent e);
    public delegate void _IT_Pdg01Events_OnExceptionEventHandler(object sender, _IT_Pdg01Events_OnExceptionEvent e);
    public delegate void _IT_Pdg01Events_OnScrollEventHandler(object sender, _IT_Pdg01Events_OnScrollEvent e);
    public delegate void _IT_Pdg01Events_OnProgressEventHandler(object sender, _IT_Pdg01Events_OnProgressEvent e);
    public delegate void _IT_Pdg01Events_OnDownLoadProgressEventHandler(object sender, _IT_Pdg01Events_OnDownLoadProgressEvent e);
    public delegate void _IT_Pdg01Events_OnImageProgressEventHandler(object sender, _IT_Pdg01Events_OnImageProgressEvent e);
    public delegate void _IT_Pdg01Events_OnGetRemoteFileTimeEventHandler(object sender, _IT_Pdg01Events_OnGetRemoteFileTimeEvent e);
    public delegate void _IT_Pdg01Events_OnLocateRectEventHandler(object sender, _IT_Pdg01Events_OnLocateRectEvent e);
    public delegate void _IT_Pdg01Events_IsPrintEnabledEventHandler(object sender, _IT_Pdg01Events_IsPrintEnabledEvent e);
    public delegate void _IT_Pdg01Events_OnCommonQueryEventHandler(object sender, _IT_Pdg01Events_OnCommonQueryEvent e);

    /// <summary>
    /// Hosts the document viewer as a Windows Forms control; each viewer event reaches the
    /// handlers of the event of the same name, with this control as sender.
    /// </summary>
    public class AxT_Pdg01 : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Set in CreateSink and built with this control, which the viewer test then sees as the
        /// sender of every handler.
        /// </summary>
        private AxT_Pdg01EventMulticaster eventMulticaster;

        /// <summary>
        /// Holds the connection made in CreateSink so that DetachSink can undo it; it stays null if
        /// CreateSink failed before storing it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        // The viewer's CLSID belongs here; the files give none.
        public AxT_Pdg01() :
                base("00000000-0000-0000-0000-000000000000")
        {
        }

        /// <summary>
        /// These are field-like events, so an event with no handlers holds null, which the ?. in
        /// each Raise method tests.
        /// </summary>
        public event _IT_Pdg01Events_OnInitDrawingEventHandler OnInitDrawing;
        public event _IT_Pdg01Events_OnURLEventHandler OnURL;
        public event _IT_Pdg01Events_OnKeyActionEventHandler OnKeyAction;
        public event _IT_Pdg01Events_OnMouseActionEventHandler OnMouseAction;
        public event _IT_Pdg01Events_OnExceptionEventHandler OnException;
        public event _IT_Pdg01Events_OnScrollEventHandler OnScroll;
        public event _IT_Pdg01Events_OnProgressEventHandler OnProgress;
        public event _IT_Pdg01Events_OnDownLoadProgressEventHandler OnDownLoadProgress;
        public event _IT_Pdg01Events_OnImageProgressEventHandler OnImageProgress;
        public event _IT_Pdg01Events_OnGetRemoteFileTimeEventHandler OnGetRemoteFileTime;
        public event _IT_Pdg01Events_OnLocateRectEventHandler OnLocateRect;
        /// <summary>
        /// Uses plain EventHandler because the interface method has no parameters, so its handlers
        /// get a bare EventArgs.
        /// </summary>
        public event System.EventHandler RequestUserAuth;
        public event _IT_Pdg01Events_IsPrintEnabledEventHandler IsPrintEnabled;
        public event _IT_Pdg01Events_OnCommonQueryEventHandler OnCommonQuery;

        /// <summary>
        /// GetOcx gives the hosted viewer, and the cookie advises eventMulticaster on its
        /// _IT_Pdg01Events connection point. An exception from either step is caught and dropped,
        /// so a failure leaves cookie as it was.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxT_Pdg01EventMulticaster(this);
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.GetOcx(), eventMulticaster, typeof(PDG2Lib._IT_Pdg01Events));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If cookie was never set, Disconnect throws NullReferenceException; the catch swallows
        /// that too, so detaching never throws.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        // Each Raise method drops its event silently when no handler is attached.
        internal void RaiseOnOnInitDrawing(object sender, _IT_Pdg01Events_OnInitDrawingEvent e)
        {
            // ?. reads the event field once before calling it. Handlers run in subscription order,
            // and an exception from one stops the ones after it and goes back to the caller.
            OnInitDrawing?.Invoke(sender, e);
        }

        internal void RaiseOnOnURL(object sender, _IT_Pdg01Events_OnURLEvent e)
        {
            OnURL?.Invoke(sender, e);
        }

        internal void RaiseOnOnKeyAction(object sender, _IT_Pdg01Events_OnKeyActionEvent e)
        {
            OnKeyAction?.Invoke(sender, e);
        }

        internal void RaiseOnOnMouseAction(object sender, _IT_Pdg01Events_OnMouseActionEvent e)
        {
            OnMouseAction?.Invoke(sender, e);
        }

        internal void RaiseOnOnException(object sender, _IT_Pdg01Events_OnExceptionEvent e)
        {
            OnException?.Invoke(sender, e);
        }

        /// <summary>
        /// e carries x and y exactly as the interface call gave them, which the tests read back.
        /// </summary>
        internal void RaiseOnOnScroll(object sender, _IT_Pdg01Events_OnScrollEvent e)
        {
            OnScroll?.Invoke(sender, e);
        }

        internal void RaiseOnOnProgress(object sender, _IT_Pdg01Events_OnProgressEvent e)
        {
            OnProgress?.Invoke(sender, e);
        }

        internal void RaiseOnOnDownLoadProgress(object sender, _IT_Pdg01Events_OnDownLoadProgressEvent e)
        {
            OnDownLoadProgress?.Invoke(sender, e);
        }

        internal void RaiseOnOnImageProgress(object sender, _IT_Pdg01Events_OnImageProgressEvent e)
        {
            OnImageProgress?.Invoke(sender, e);
        }

        internal void RaiseOnOnGetRemoteFileTime(object sender, _IT_Pdg01Events_OnGetRemoteFileTimeEvent e)
        {
            OnGetRemoteFileTime?.Invoke(sender, e);
        }

        internal void RaiseOnOnLocateRect(object sender, _IT_Pdg01Events_OnLocateRectEvent e)
        {
            OnLocateRect?.Invoke(sender, e);
        }

        /// <summary>
        /// e is whatever the caller passes, because this event has no payload of its own.
        /// </summary>
        internal void RaiseOnRequestUserAuth(object sender, System.EventArgs e)
        {
            RequestUserAuth?.Invoke(sender, e);
        }

        internal void RaiseOnIsPrintEnabled(object sender, _IT_Pdg01Events_IsPrintEnabledEvent e)
        {
            IsPrintEnabled?.Invoke(sender, e);
        }

        internal void RaiseOnOnCommonQuery(object sender, _IT_Pdg01Events_OnCommonQueryEvent e)
        {
            OnCommonQuery?.Invoke(sender, e);
        }
    }
}
