/*
 * Every method here throws NotSupportedException before it reads any argument, with a message that
 * names the method and the statement it lacks. Callers therefore get an exception, never a
 * DataTable, true or false.
 */
using System;
using System.Data;

namespace BLL
{
    /// <summary>The accounting-period (WLTPeriod) bills of the web management pages: no edition class holds these statements.</summary>
    public static class cbper2
    {
        public static DataTable GetMaxWLTNumber(object user, string prefix, object controllerContext)
        {
            throw new NotSupportedException("cbper2.GetMaxWLTNumber: no edition class holds the period-number statement");
        }

        /// <summary>
        /// Takes errorinfo where AddWLTPeriod takes billNid; the other parameters match in name and
        /// order, though none is read.
        /// </summary>
        public static bool SaveWLTPeriod(object user, string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string errorinfo, string billnumberId, object comId, object controllerContext, string billType, object userName, object sessionComId)
        {
            throw new NotSupportedException("cbper2.SaveWLTPeriod: no edition class holds the period-save statement");
        }

        public static bool AddWLTPeriod(object user, string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, object comId, object controllerContext, string billType, object userName, object sessionComId)
        {
            throw new NotSupportedException("cbper2.AddWLTPeriod: no edition class holds the period-add statement");
        }
    }
}
