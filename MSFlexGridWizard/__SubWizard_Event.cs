namespace MSFlexGridWizard
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The sub-wizard's event interface; its IID is the one that the event provider looks up.
    /// </summary>
    [Guid("bec6191e-e6c4-11d1-be7d-c63815000000")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __SubWizard
    {
    }

    /// <summary>
    /// The .NET side of the sub-wizard's events; the runtime creates the provider named here.
    /// </summary>
    [ComEventInterface(typeof(__SubWizard), typeof(__SubWizard_EventProvider))]
    [ComVisible(false)]
    public interface __SubWizard_Event
    {
    }
}
