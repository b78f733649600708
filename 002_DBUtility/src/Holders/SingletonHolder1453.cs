using System.Collections.Generic;

namespace Holders
{
    /// <summary>The two query parameters of the serial-bill query, named like the model's date properties.</summary>
    public static class SingletonHolder1453
    {
        public static Dictionary<string, string> CreateParameters(string dateBegin, string dateEnd) => new Dictionary<string, string> { { "DateBegin", dateBegin }, { "DateEnd", dateEnd } };
    }
}
