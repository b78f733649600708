using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>Queries of the customer pages: a customer's position is the edition's SaveLatLong; the others' SQL is not in this repository (each stops with its name).</summary>
    public partial class WLTManageController
    {
        private DataTable CusTomerXheList(string userId, object location, object sessionUserId) { throw new System.InvalidOperationException("CusTomerXheList: the query it runs is not in this repository"); }

        private int TpeTable_Id(string userId, string lat, string lng, string typeId, object location) => Editions.Web().SaveLatLong(lat, lng, typeId, DbName);

        private string GetIndexWhereByZHBH(string prefix, object userTableName) { throw new System.InvalidOperationException("GetIndexWhereByZHBH: the query it runs is not in this repository"); }
    }
}
