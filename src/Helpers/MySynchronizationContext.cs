using System.Threading;

namespace IXVANOR.Cam.GenericCamUI.Helpers
{
    /// <summary>
    /// Runs posted work at once on the calling thread.
    /// </summary>
    public class MySynchronizationContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state)
        {
            d(state);
        }
    }
}
