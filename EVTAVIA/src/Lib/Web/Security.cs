using System;

namespace EVTAVIA.Controllers
{
    public static class Security
    {
        /// <summary>Decoding of the registration's machine information: not decoded here.</summary>
        public static string Desdecrypt(string text, string key)
        {
            throw new NotSupportedException("Security.Desdecrypt: the registration information is not decoded");
        }
    }
}
