using System.Collections.Generic;

namespace DBUtility.PhoneInterface
{
    internal class BaseExecuteProcedures
    {
        /// <summary>A new, empty set of stored-procedure parameters (name to value).</summary>
        public Dictionary<string, object> GetSqlParameters()
        {
            return new Dictionary<string, object>();
        }
    }
}
