// Stand-in for Prism.Logging (Prism is not served by a registry): the logger facade that the
// bootstrapper writes its steps to.
namespace Prism.Logging
{
    public enum Category
    {
        Debug
    }

    public enum Priority
    {
        Low
    }

    public interface ILoggerFacade
    {
        void Log(string message, Category category, Priority priority);
    }
}
