/*
 * Hosts a COM ActiveX calendar control in Windows Forms by deriving from AxHost and passing
 * properties, methods and a click event through to it. AxHost calls AttachInterfaces, which stores
 * the control's COM interface in ocx, and then CreateSink, which links a multicaster object (given
 * this host) to the control's event interface. DetachSink later breaks that link. Each property
 * and method checks ocx first and throws InvalidActiveXStateException while it is null, meaning
 * the control is not created yet or the interface cast failed. Color properties convert between
 * Color and the control's OLE color numbers.
 */
namespace AxCnCalendar2 {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    
    
    /// <summary>
    ///A Microsoft ActiveX wrapper class which subclasses AxHost and hosts CnCalendar.CnCalendar ActiveX object.
    ///</summary>
    [System.ComponentModel.DefaultEvent(@"ClickEvent")]
    [AxHost.ClsidAttribute(@"{14ab54db-edf2-4074-82fd-e089fb273723}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxCnCalendar : AxHost {
        
        /// <summary>
        /// Set only in AttachInterfaces. It stays null until then, or for good if GetOcx fails or
        /// the cast fails, and each forwarding member treats null as "not ready".
        /// </summary>
        private CnCalendar2._CnCalendar ocx;
        
        /// <summary>
        /// Created in CreateSink and handed to the connection point as the object that receives the
        /// control's events.
        /// </summary>
        private AxCnCalendarEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Returned when the sink is connected, and DetachSink disconnects through it. If
        /// CreateSink failed it stays null, so Disconnect throws a NullReferenceException that
        /// DetachSink's catch absorbs.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate for ClickEvent. It is null whenever no handler is attached.
        /// </summary>
        private System.EventHandler ClickEventDelegate;

        /// <summary>
        /// The class id here must match the ClsidAttribute above. AxHost only stores it now and
        /// creates the control later, so ocx is still null when this constructor returns.
        /// </summary>
        public AxCnCalendar() : 
                base("14ab54db-edf2-4074-82fd-e089fb273723") {
        }
        
        /// <summary>
        /// Reads go through GetColorFromOleColor and writes through GetOleColorFromColor. For
        /// example, Color.Red is stored as OLE color 255 (0x0000FF, red in the low byte), and
        /// reading 255 back gives R=255, G=0, B=0. Hidden serialization stops the designer from
        /// writing this property into generated code.
        /// </summary>
        [DispIdAttribute(1745027080)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color BottomBackColor {
            get {
                // A null ocx means the host has not attached to the control yet, so the call
                // cannot be forwarded.
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("BottomBackColor", ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.BottomBackColor);
            }
            set {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("BottomBackColor", ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor gives the UInt32 named by ComAliasName, which the control expects.
                ocx.BottomBackColor = AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Uses the same conversion and null guard as BottomBackColor, against the control's
        /// DateBackColor.
        /// </summary>
        [DispIdAttribute(1745027079)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color DateBackColor {
            get {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("DateBackColor", ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.DateBackColor);
            }
            set {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("DateBackColor", ActiveXInvokeKind.PropertySet);
                }
                ocx.DateBackColor = AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Uses the same Color/OLE color round trip as the other color properties, for the grid
        /// line color.
        /// </summary>
        [DispIdAttribute(1745027078)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color GridLinesColor {
            get {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("GridLinesColor", ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.GridLinesColor);
            }
            set {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("GridLinesColor", ActiveXInvokeKind.PropertySet);
                }
                ocx.GridLinesColor = AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Selection color follows the same conversion. Setting it before the control exists throws
        /// rather than being stored for later.
        /// </summary>
        [DispIdAttribute(1745027077)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color SelectColor {
            get {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("SelectColor", ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.SelectColor);
            }
            set {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("SelectColor", ActiveXInvokeKind.PropertySet);
                }
                ocx.SelectColor = AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// A plain bool passed through without conversion, unlike the color properties.
        /// </summary>
        [DispIdAttribute(1745027076)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowVerticalGrid {
            get {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("ShowVerticalGrid", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowVerticalGrid;
            }
            set {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("ShowVerticalGrid", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowVerticalGrid = value;
            }
        }
        
        /// <summary>
        /// Another pass-through bool, guarded the same way as ShowVerticalGrid.
        /// </summary>
        [DispIdAttribute(1745027075)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowHorizontalGrid {
            get {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("ShowHorizontalGrid", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowHorizontalGrid;
            }
            set {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("ShowHorizontalGrid", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowHorizontalGrid = value;
            }
        }
        
        /// <summary>
        /// Same Color/OLE color conversion as the other color properties.
        /// </summary>
        [DispIdAttribute(1745027074)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color TitleBackColor {
            get {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("TitleBackColor", ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.TitleBackColor);
            }
            set {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("TitleBackColor", ActiveXInvokeKind.PropertySet);
                }
                ocx.TitleBackColor = AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Same Color/OLE color conversion and null guard, for the week row background.
        /// </summary>
        [DispIdAttribute(1745027073)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color WeekBackColor {
            get {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("WeekBackColor", ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.WeekBackColor);
            }
            set {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("WeekBackColor", ActiveXInvokeKind.PropertySet);
                }
                ocx.WeekBackColor = AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// The DateTime passes to and from the control unchanged, without any color-style
        /// conversion.
        /// </summary>
        [DispIdAttribute(1745027072)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.DateTime Value {
            get {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("Value", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Value;
            }
            set {
                if ((ocx == null)) {
                    throw new InvalidActiveXStateException("Value", ActiveXInvokeKind.PropertySet);
                }
                ocx.Value = value;
            }
        }
        

        public event System.EventHandler ClickEvent {
            // Synchronized locks on this instance, so two threads adding handlers at once cannot
            // overwrite each other's Combine result. Combine with a null delegate returns the new
            // handler itself.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                ClickEventDelegate = ((System.EventHandler)(System.Delegate.Combine(ClickEventDelegate, value)));
            }
            // Removing the last handler makes Remove return null, which RaiseOnClickEvent reads as
            // "no listeners".
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                ClickEventDelegate = ((System.EventHandler)(System.Delegate.Remove(ClickEventDelegate, value)));
            }
        }
        
        /// <summary>
        /// Returns whatever string the control computes. The only work done here is the null guard.
        /// </summary>
        public virtual string GetChineseDate(System.DateTime theDate) {
            if ((ocx == null)) {
                throw new InvalidActiveXStateException("GetChineseDate", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetChineseDate(theDate);
        }
        
        /// <summary>
        /// Passes the date straight to the control's GetChineseYear.
        /// </summary>
        public virtual string GetChineseYear(System.DateTime theDate) {
            if ((ocx == null)) {
                throw new InvalidActiveXStateException("GetChineseYear", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetChineseYear(theDate);
        }
        
        /// <summary>
        /// Passes the date straight to the control's GetChineseMonth.
        /// </summary>
        public virtual string GetChineseMonth(System.DateTime theDate) {
            if ((ocx == null)) {
                throw new InvalidActiveXStateException("GetChineseMonth", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetChineseMonth(theDate);
        }
        
        /// <summary>
        /// Passes the date straight to the control's GetChineseDay.
        /// </summary>
        public virtual string GetChineseDay(System.DateTime theDate) {
            if ((ocx == null)) {
                throw new InvalidActiveXStateException("GetChineseDay", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetChineseDay(theDate);
        }
        
        /// <summary>
        /// Passes the date straight to the control's GetChineseAnimal.
        /// </summary>
        public virtual string GetChineseAnimal(System.DateTime theDate) {
            if ((ocx == null)) {
                throw new InvalidActiveXStateException("GetChineseAnimal", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetChineseAnimal(theDate);
        }
        
        /// <summary>
        /// Passes the date straight to the control's GetConstellation, with the same null guard as
        /// the other methods.
        /// </summary>
        public virtual string GetConstellation(System.DateTime theDate) {
            if ((ocx == null)) {
                throw new InvalidActiveXStateException("GetConstellation", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetConstellation(theDate);
        }
        
        /// <summary>
        /// Uses ocx, so it relies on AttachInterfaces having run first. Any exception in this block
        /// is swallowed, which leaves cookie null and no events delivered, so ClickEvent never
        /// fires.
        /// </summary>
        protected override void CreateSink() {
            // Create a new instance of the AxCnCalendarEventMulticaster class for processing all events
            // generated by the ActiveX control. Use this class to multicast events
            // generated by the control to as many event delegates as are registered.
            try {
                eventMulticaster = new AxCnCalendarEventMulticaster(this);
                // The interface type tells the cookie which of the control's connection points to
                // connect the multicaster to.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(CnCalendar2.__CnCalendar));
            }
            catch (Exception ) {
            }
        }
        
        /// <summary>
        /// Undoes CreateSink's connection. Failures, including a null cookie, are ignored, so
        /// teardown carries on.
        /// </summary>
        protected override void DetachSink() {
            try {
                cookie.Disconnect();
            }
            catch (Exception ) {
            }
        }
        
        /// <summary>
        /// The guard in every forwarding member depends on this assignment. A failed cast is
        /// swallowed and leaves ocx null.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // GetOcx returns the COM object AxHost created. The cast selects the interface all
                // properties and methods call through.
                ocx = ((CnCalendar2._CnCalendar)(this.GetOcx()));
            }
            catch (Exception ) {
            }
        }

        /// <summary>
        /// Internal so that code in the same assembly, such as the multicaster given this host in
        /// CreateSink, can raise the click. Within this class it is the only place
        /// ClickEventDelegate is invoked.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, System.EventArgs e) {
            // With no handlers attached the event is dropped silently.
            if ((ClickEventDelegate != null)) {
                // Sender and event arguments are passed to the handlers unchanged.
                ClickEventDelegate(sender, e);
            }
        }
    }
}
