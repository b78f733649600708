/*
 * Builds the option lists for tree-style selectors: GetTreeSelect maps a menu type to a fixed
 * query, binds the id as @BigClassID, runs it against the named database through DbHelperSQL and
 * returns the first result table, whose display column reads "[number]name".
 */
namespace DBUtility.WEBEditionName
{
    using System.Data;
    using System.Data.SqlClient;

    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 获取树形菜单
        /// </summary>
        /// <param name="DBName">数据库名</param>
        /// <param name="TypeT">菜单类型</param>
        /// <param name="id">ID</param>
        public override DataTable GetTreeSelect(string DBName, string TypeT, string id)
        {
            // An unmatched TypeT leaves Sql empty, and that empty text is what gets passed to the
            // query.
            string Sql = string.Empty;
            // The one id parameter serves two filters, a big class id for SmallClass and a small
            // class id for Product; the other types don't reference it.
            var sqlid = new SqlParameter("@BigClassID", id);
            switch (TypeT)
            {
                case "BigClass":
                    // Only rows with IsSelect=10 are listed, labelled with a bracketed number
                    // prefix, so number 01 with name Steel gives "[01]Steel".
                    Sql = "SELECT BigClassID ,'['+BigClassNumber+']'+BigClassName AS BigClassName FROM [dbo].[BigClass] Where IsSelect=10 order by BigClassNumber ";
                    break;
                case "SmallClass":
                    Sql = "SELECT SmallClassID ,'['+SmallClassNumber+']'+SmallClassName AS SmallClassName FROM [dbo].[SmallClass] WHERE BigClassID=@BigClassID AND IsSelect=10 order by SmallClassNumber ";
                    break;
                case "Product":
                    Sql = "SELECT ProductID ,'['+ProductNumber+']'+ProductName AS ProductName FROM  [dbo].[Product] where SmallClassID=@BigClassID ORDER BY ProductNumber";
                    break;
                case "Vender":
                    Sql = "SELECT VenderID ,'['+VenderNumber+']'+VenderName AS VenderName FROM [dbo].[Vender] ORDER BY VenderNumber";
                    break;
                case "Customer":
                    Sql = "SELECT CustomerID ,'['+CustomerNumber+']'+CustomerName AS CustomerName FROM [dbo].[Customer] ORDER BY CustomerNumber";
                    break;
                case "Users":
                    Sql = "SELECT UsersID ,'['+UsersNumber+']'+UsersName AS UsersName FROM [dbo].[Users] ORDER BY UsersNumber";
                    break;
                case "OutTakeArea":
                    Sql = "SELECT ID ,'['+Number+']'+[Address] AS OutTakeArea FROM [dbo].[OutTakeArea] ORDER BY Number";
                    break;
                case "IO_InStore":
                    // Rows whose IsLock is null count as unlocked, and the label shows the
                    // quantity, as in "[number] 数量:5".
                    Sql = "SELECT IO_InStoreID ,'['+IO_InStoreNumber+'] 数量:'+CONVERT(VARCHAR(10),Amount) AS IO_InStoreName FROM [dbo].[IO_InStore] WHERE ISNULL(IsLock,0)=0 ORDER BY IO_InStoreNumber";
                    break;
            }
            var ParList = new SqlParameter[2];
            ParList[0] = sqlid;
            var db = new DbHelperSQL(base.MakeConnection(), DBName);
            return db.Query(Sql, ParList).Tables[0];
        }
    }
}
