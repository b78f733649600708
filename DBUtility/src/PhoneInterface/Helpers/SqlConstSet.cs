/*
 * Declares nine parameterless methods whose names begin GetSql_Belrator_. Each body throws the
 * result of NotInRepository.Rule, called with the class-qualified method name, so every call
 * throws and none returns a string. By name, two select, two insert and five update.
 */
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SqlConstSet that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SqlConstSet
    {
        public static string GetSql_Belrator_UserSignData_Select_SignID()
        {
            // A caller that concatenates the result into a statement fails at this call, before
            // any SQL is built or run.
            throw NotInRepository.Rule("SqlConstSet.GetSql_Belrator_UserSignData_Select_SignID");
        }

        /// <summary>
        /// The two Insert methods differ only in their last word, SignData versus Images, which
        /// also appears in their keys.
        /// </summary>
        public static string GetSql_Belrator_UserSign_USData_Insert_SignData()
        {
            throw NotInRepository.Rule("SqlConstSet.GetSql_Belrator_UserSign_USData_Insert_SignData");
        }

        public static string GetSql_Belrator_UserSign_USData_Insert_Images()
        {
            throw NotInRepository.Rule("SqlConstSet.GetSql_Belrator_UserSign_USData_Insert_Images");
        }

        /// <summary>
        /// The five Update methods here and below each name the table part and the move they stand
        /// for; keep the key identical to the method name when renaming.
        /// </summary>
        public static string GetSql_Belrator_UserSign_USData_Update_MoveSignCompleteVisit()
        {
            throw NotInRepository.Rule("SqlConstSet.GetSql_Belrator_UserSign_USData_Update_MoveSignCompleteVisit");
        }

        public static string GetSql_Belrator_UserSign_VisitStatus_Update_MoveEndWork()
        {
            throw NotInRepository.Rule("SqlConstSet.GetSql_Belrator_UserSign_VisitStatus_Update_MoveEndWork");
        }

        public static string GetSql_Belrator_UserSign_CustVisitRecord_Update_MoveCompleteVisit()
        {
            throw NotInRepository.Rule("SqlConstSet.GetSql_Belrator_UserSign_CustVisitRecord_Update_MoveCompleteVisit");
        }

        public static string GetSql_Belrator_UserSign_USData_Update_MoveSignOutVisit()
        {
            throw NotInRepository.Rule("SqlConstSet.GetSql_Belrator_UserSign_USData_Update_MoveSignOutVisit");
        }

        public static string GetSql_Belrator_UserSign_VisitStatus_Update_MoveStartWork()
        {
            throw NotInRepository.Rule("SqlConstSet.GetSql_Belrator_UserSign_VisitStatus_Update_MoveStartWork");
        }

        public static string GetSql_Belrator_UserSignData_Select_LastSign()
        {
            throw NotInRepository.Rule("SqlConstSet.GetSql_Belrator_UserSignData_Select_LastSign");
        }
    }
}
