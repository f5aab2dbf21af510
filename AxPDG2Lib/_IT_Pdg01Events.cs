/*
 * Declares the viewer's outgoing events as a dispatch-only COM interface, so the viewer calls them
 * through IDispatch. Each method's parameters match, in order and type, the fields of the argument
 * class of the same name in AxT_Pdg01.cs.
 */
namespace PDG2Lib
{
    /// <summary>
    /// The viewer's event interface, which AxT_Pdg01EventMulticaster implements as its sink.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IT_Pdg01Events
    {
        void OnInitDrawing(int uRL);
        void OnURL(int flag);
        void OnKeyAction(int flag, short keyCode, short shift);
        void OnMouseAction(int flag, short button, short shift, int x, int y);
        void OnException(int nException);
        void OnScroll(int x, int y);
        void OnProgress(int filelength, int curpos);
        void OnDownLoadProgress(int ratio);
        void OnImageProgress(int imageNum, int curImage);
        void OnGetRemoteFileTime(string timeString);
        void OnLocateRect(int left, int top, int right, int bottom);
        /// <summary>
        /// Takes no arguments, which is why its .NET event uses plain EventArgs.
        /// </summary>
        void RequestUserAuth();
        void IsPrintEnabled(int flag);
        void OnCommonQuery(int code, int p1, int p2, int p3);
    }
}
