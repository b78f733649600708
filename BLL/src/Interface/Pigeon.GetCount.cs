/*
 * Gives a 0-or-1 count of Pigeon flow records, built from the data layer's existence check.
 */
using DBUtility.PhoneInterface;
using System;

namespace BLL.Interface
{
    public partial class Pigeon
    {
        public int GetCount(string pdaName, Model.Pigeon pigeon)
        {
            // The count is capped at 1 because dal.Exists reports only whether a match exists, not
            // how many.
            return dal.Exists(pdaName, pigeon) ? 1 : 0;
        }

    }
}
