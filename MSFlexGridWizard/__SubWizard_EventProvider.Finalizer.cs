namespace MSFlexGridWizard
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Releases the connection point that Init took; lets no exception out.
    /// </summary>
    internal sealed partial class __SubWizard_EventProvider
    {
        ~__SubWizard_EventProvider()
        {
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
