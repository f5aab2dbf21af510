// Stand-in for the grid wizard's sub-wizard COM object: a connection-point container for __SubWizard.
namespace Stubs
{
    public class SubWizard : ConnectionPointContainer
    {
        public SubWizard() : base(typeof(MSFlexGridWizard.__SubWizard))
        {
        }
    }
}
