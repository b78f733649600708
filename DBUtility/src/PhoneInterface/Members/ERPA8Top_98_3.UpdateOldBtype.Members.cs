/*
 * Two string_FormatString overloads that take a BelratorUpdateCustomerObject; every call to either
 * throws the exception NotInRepository.Rule returns for its qualified name.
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
    partial class ERPA8Top_98_3
    {
        private string string_FormatString(string cOL_BTYPE_CODE, BelratorUpdateCustomerObject cus)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.string_FormatString");
        }

        /// <summary>
        /// The parameter typed object sets this overload apart, so a string argument binds to the
        /// string overload above, which is more specific.
        /// </summary>
        private string string_FormatString(object cOL_SHORT_NAME, BelratorUpdateCustomerObject cus)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.string_FormatString");
        }
    }
}
