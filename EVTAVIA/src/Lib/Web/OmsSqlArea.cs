using System;

namespace EVTAVIA.Controllers
{
    public static class OmsSqlArea
    {
        /// <summary>The area condition of the dispatch queries: it is not in this repository.</summary>
        public static string SQLAreaCondition
        {
            get { throw new NotSupportedException("OmsSqlArea.SQLAreaCondition: the statement is not in this repository"); }
        }
    }
}
