/*
 * Declares three private bill routines on BasePhoneInterface, two of which take a database,
 * edition, category and shipping number; all three throw the exception NotInRepository.Rule
 * builds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;
using Model.JsonClass;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        private void CYKRcordBillNotSubmit(string dBname, string editionName, string strLeiBie, string shippingNo)
        {
            throw NotInRepository.Rule("BasePhoneInterface.CYKRcordBillNotSubmit");
        }

        private void RepairBillByMonitoring(string dBname, string editionName, string strLeiBie, string shippingNo)
        {
            throw NotInRepository.Rule("BasePhoneInterface.RepairBillByMonitoring");
        }

        /// <summary>
        /// The argument order here is edition name first and database name second, the reverse of
        /// the two methods above.
        /// </summary>
        private DataTable BillCheck(string editionName, string dBname)
        {
            throw NotInRepository.Rule("BasePhoneInterface.BillCheck");
        }
    }
}
