/*
 * Eleven string properties named like dispatch and product-tag statements, search conditions and
 * list totals. Every getter throws what Lacking.Of returns, so a caller fails at the first read,
 * before any database work with the value.
 */
namespace EVTAVIA.Controllers
{
    public static class Db
    {
        /// <summary>
        /// Each Lacking.Of argument is the class-qualified property name, here
        /// "Db.SubmitSysTagDispatchUser", which tells the properties apart.
        /// </summary>
        public static string SubmitSysTagDispatchUser { get { throw Lacking.Of("Db.SubmitSysTagDispatchUser"); } }

        public static string IsAssignDispatchTeam { get { throw Lacking.Of("Db.IsAssignDispatchTeam"); } }

        public static string GetAssignDispatchTeam { get { throw Lacking.Of("Db.GetAssignDispatchTeam"); } }

        public static string SubmitSysUserDispatch { get { throw Lacking.Of("Db.SubmitSysUserDispatch"); } }

        public static string GetDispatchBillType { get { throw Lacking.Of("Db.GetDispatchBillType"); } }

        public static string PtypeTagDisassembleSearchCond { get { throw Lacking.Of("Db.PtypeTagDisassembleSearchCond"); } }

        /// <summary>
        /// The Total and Data getters for one list both throw. A paged read therefore fails already
        /// when it asks for either the count or the rows.
        /// </summary>
        public static string GetViewSysPtypeTagDisassembleTotal { get { throw Lacking.Of("Db.GetViewSysPtypeTagDisassembleTotal"); } }

        public static string GetViewSysPtypeTagDisassembleData { get { throw Lacking.Of("Db.GetViewSysPtypeTagDisassembleData"); } }

        public static string PtypeTagSearchCond { get { throw Lacking.Of("Db.PtypeTagSearchCond"); } }

        public static string GetViewSysPtypeTagTotal { get { throw Lacking.Of("Db.GetViewSysPtypeTagTotal"); } }

        public static string GetViewSysPtypeTagData { get { throw Lacking.Of("Db.GetViewSysPtypeTagData"); } }
    }
}
