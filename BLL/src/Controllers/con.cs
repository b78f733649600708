using System;

namespace BLL
{
    /// <summary>Bill-number counters of the web management pages: no edition class holds this statement.</summary>
    public static class con
    {
        public static void ResetComnId(object controller, string billnumberId, string billType)
        {
            throw new NotSupportedException("con.ResetComnId: no edition class holds the bill-number reset statement");
        }
    }
}
