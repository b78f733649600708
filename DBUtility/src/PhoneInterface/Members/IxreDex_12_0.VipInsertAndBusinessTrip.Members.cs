/*
 * Builds argument sets for IxreDex_12_0. Getdictionary copies a caller's dictionary and GetRetDic
 * starts an empty one. Each Add2Dic overload sets one named entry through the IDictionary<string,
 * object> indexer, so a repeated name overwrites the old value instead of throwing. A para that is
 * not that dictionary type fails the cast, and a null para fails at the indexer. GetEmptyTable
 * returns a DataTable with no columns or rows, and GetYYType throws.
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
    partial class IxreDex_12_0
    {
        /// <summary>The procedure arguments an edition set in <paramref name="insertVipCard"/> before handing on (HHERPH5_13_1.InsertVipCard).</summary>
        private object Getdictionary(Dictionary<string, object> insertVipCard)
        {
            // The copy is a new dictionary, so later Add2Dic writes leave the caller's dictionary
            // unchanged; the values themselves are shared, not cloned. A null argument makes the
            // constructor throw ArgumentNullException.
            return new Dictionary<string, object>(insertVipCard);
        }

        /// <summary>A new (empty) set of procedure or paging arguments.</summary>
        private Dictionary<string, object> GetRetDic()
        {
            return new Dictionary<string, object>();
        }

        private DataTable GetEmptyTable()
        {
            return new DataTable();
        }

        /// <summary>Sets the argument <paramref name="name"/> of a set of arguments.</summary>
        private void Add2Dic(object para, string name, object value)
        {
            ((IDictionary<string, object>)para)[name] = value;
        }

        /// <summary>
        /// The cast to object is what selects the object overload. Without it, the call would
        /// resolve back to this same string overload and recurse without end; the DateTime, int and
        /// bool overloads rely on the same cast.
        /// </summary>
        private void Add2Dic(object para, string v1, string v2)
        {
            Add2Dic(para, v1, (object)v2);
        }

        private void Add2Dic(object para, string v, DateTime birthday)
        {
            Add2Dic(para, v, (object)birthday);
        }

        private void Add2Dic(object para, string v1, int v2)
        {
            Add2Dic(para, v1, (object)v2);
        }

        private bool GetYYType(IxreDex_12_0 ixreDex_12_0, string dbName, string loginid)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetYYType");
        }

        private void Add2Dic(object para, string v1, bool v2)
        {
            Add2Dic(para, v1, (object)v2);
        }
    }
}
