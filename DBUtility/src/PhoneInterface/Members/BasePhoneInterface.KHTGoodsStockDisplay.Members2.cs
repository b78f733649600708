/*
 * Declares GetPTypeStockQtyData, which takes a GetPTypeStockQtyObject request and throws the
 * exception NotInRepository.Rule builds instead of returning a table.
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
        private DataTable GetPTypeStockQtyData(GetPTypeStockQtyObject getPTypeStockQtyObject)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetPTypeStockQtyData");
        }
    }
}
