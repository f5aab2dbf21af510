namespace MSFlexGridWizard
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    internal sealed partial class __SubWizard_EventProvider : MSFlexGridWizard.__SubWizard_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            // The 16 bytes are the fixed identifier of the sub-wizard event interface, and lookup
            // matches them exactly.
            System.Guid eventId = new System.Guid(new byte[] { ((byte)(30)), ((byte)(25)), ((byte)(198)), ((byte)(190)), ((byte)(196)), ((byte)(230)), ((byte)(209)), ((byte)(17)), ((byte)(190)), ((byte)(125)), ((byte)(198)), ((byte)(56)), ((byte)(21)), ((byte)(0)), ((byte)(0)), ((byte)(0)) });
            // A component without this connection point makes the call fail, so Init throws.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventId, out pCP);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public __SubWizard_EventProvider(object obj) {
            // An object that is not a connection-point container makes this cast throw.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(obj));
        }
        
        public void Dispose() {
            // Cleanup runs before finalization is suppressed, so the finalizer does not repeat it.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
