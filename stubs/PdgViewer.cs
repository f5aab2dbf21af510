// Stand-in for the document-viewer ActiveX control (a renderer, not rebuilt): only a
// connection-point container for _IT_Pdg01Events. Callers fire events through Fire, as the viewer would.
namespace Stubs
{
    public class PdgViewer : ConnectionPointContainer
    {
        public PdgViewer() : base(typeof(PDG2Lib._IT_Pdg01Events))
        {
        }
    }
}
