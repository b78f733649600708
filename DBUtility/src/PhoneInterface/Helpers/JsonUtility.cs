using RALMEVEL.HashObject;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal class JsonUtility
    {
        /// <summary>One reply object: the row's values by column name.</summary>
        public HashObject SerializerToHashObject(DataTable table, DataRow row)
        {
            return DataTableHelper.Instance.RowToHashObject(table, row);
        }

        /// <summary>One reply object per row.</summary>
        public System.Collections.ArrayList SerializerToArrayList(DataTable table)
        {
            return new System.Collections.ArrayList(DataTableHelper.Instance.TableToHashObjectList(table));
        }
    }
}
