/*
 * Wraps a COM event source: the constructor stores it as a connection point container, Init finds
 * its connection point for the sub-wizard event interface and starts an empty sink-helper list,
 * and Dispose runs finalization at once.
 */
namespace MSFlexGridWizard
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    internal sealed partial class __SubWizard_EventProvider : MSFlexGridWizard.__SubWizard_Event, System.IDisposable {
        
        /// <summary>
        /// Set only by the constructor and read by Init, so construction must come first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            // The identifier of the sub-wizard event interface, which lookup matches exactly.
            System.Guid eventId = typeof(MSFlexGridWizard.__SubWizard).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventId, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public __SubWizard_EventProvider(object obj) {
            // A source without IConnectionPointContainer makes this cast throw
            // InvalidCastException.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(obj));
        }
        
        public void Dispose() {
            // Invokes the finalizer through reflection now; the next line then stops the runtime
            // from running it again.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
