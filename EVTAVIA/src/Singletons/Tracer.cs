/*
 * Writes debug messages to the log4net logger named after the Tracer type.
 */
namespace Singletons
{
    public static class Tracer
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Tracer));
        
        public static void Debug(string message) => log.Debug(message);
    }
}
