using System;

namespace DBUtility.WEBEditionName
{
    /// <summary>The failure of a web-edition member that the edition does not serve.</summary>
    internal class DBUtilityException : Exception
    {
        public DBUtilityException()
            : base("The web edition does not serve this request.")
        {
        }

        public DBUtilityException(string message)
            : base(message)
        {
        }
    }
}
