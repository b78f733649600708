using System.Collections.Generic;

namespace EVTAVIA
{
    /// <summary>
    /// The values that the web service reads from tables this repository does not hold (message
    /// ids, type codes, formats). A lookup fails with an exception that names what was asked for,
    /// as StringResources does.
    /// </summary>
    internal static class NotInRepository
    {
        public static T Value<T>(string name)
        {
            throw new KeyNotFoundException(name + ": the value is not in this repository");
        }
    }
}
