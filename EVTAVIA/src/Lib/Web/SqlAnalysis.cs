using System;

namespace EVTAVIA.Controllers
{
    /// <summary>Statements kept by name in the SQL store, which this repository does not hold.</summary>
    public static class SqlAnalysis
    {
        public static Statement GET_EVTAVIA_SYSTEM_USER_RIGHT_PATH
        {
            get { return new Statement("GET_EVTAVIA_SYSTEM_USER_RIGHT_PATH"); }
        }

        public class Statement
        {
            private readonly string name;

            public Statement(string name)
            {
                this.name = name;
            }

            public string cmdText
            {
                get { throw new NotSupportedException("SqlAnalysis." + name + ": the statement is not in this repository"); }
            }
        }
    }
}
