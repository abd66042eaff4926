/*
 * A payload-less signal; each GetEvent call for this type returns the same instance.
 */
using Prism.Events;

namespace IXVANOR.Cam.GenericCamUI.EventManager
{
    public class CloseSystemInformationFormEvent : PubSubEvent
    {
    }
}
