/*
 * Forwards product-collection queries and inserts to the phone interface that PhoneOf returns,
 * passing it either the entity or null.
 */
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model;
using System;

namespace BLL.Interface
{
    public partial class PtypeCollectionBLL
    {
        public bool GetList(string bTypeID, string sKUID, string uid)
        {
            return PhoneOf(null).GetList(bTypeID, sKUID, uid);
        }

        public bool InsertCollection(string bTypeID, string sKUID, Belrator_PtypeCollectionEntity entity)
        {
            // Only the insert passes its entity to PhoneOf; both queries pass null.
            return PhoneOf(entity).InsertCollection(bTypeID, sKUID, entity);
        }

        public HashObject GetAcolinte(string bTypeID, string sKUID, string v)
        {
            // GetAcolinte's result is wrapped by Reply into a HashObject, while the two boolean
            // calls return the raw result.
            return Reply(PhoneOf(null).GetAcolinte(bTypeID, sKUID, v));
        }

    }
}
