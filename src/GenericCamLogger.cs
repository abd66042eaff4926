/*
 * Routes Prism log calls to Logger.Info, prefixing the message and ignoring category and priority.
 */
using Prism.Logging;
using IXVANOR.External.Logger;

namespace IXVANOR.Cam.GenericCamUI
{
    public class GenericCamLogger : ILoggerFacade
    {
        public void Log(string message, Category category, Priority priority)
        {
            Logger.Info( "Message: " + message);
        }
    }
}
