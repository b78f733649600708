/*
 * Queries base-data lists for the phone client, each returning one DataTable read through
 * DbAccessFactory on the connection string SQLHelper gives for DbName. Filtered lists append
 * strWhere as raw SQL after WHERE or AND. An empty or whitespace-only filter becomes a 1=0
 * condition, so the caller gets the column schema with no rows instead of the whole table. Some
 * lists read their whole table, four return a new DataTable with no columns, and the stock and
 * department lists pass their text through BaseFunction.AddTopNumber. A null strWhere makes the
 * filtered methods throw at Trim.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// 查询条码对应商品销售单价信息
        /// </summary>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            // An empty filter turns into WHERE 1=0, so the join returns its columns but no rows.
            // Otherwise the caller's text is the whole condition and must be valid SQL over these
            // two tables.
            if (strWhere.Trim().Length == 0)
            {
                strWhere = " WHERE 1=0 ";
            }
            else
            {
                strWhere = " WHERE " + strWhere;
            }

            // The LEFT JOIN keeps barcodes whose PTypeId has no PType row, with HighPrice NULL.
            // WITH(NOLOCK) reads without shared locks and may see uncommitted rows.
            string sqlText = @"SELECT PTypeBarCode.*,PType.HighPrice
                                FROM PTypeBarCode WITH(NOLOCK)
                                    LEFT JOIN PType WITH(NOLOCK) ON PTypeBarCode.PTypeId
     = PType.PTypeID " + strWhere;

            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText);
        }

        public DataTable GetGsGoodsStocksCYList(string DbName, string strWhere)
        {
            // The comma joins plus the WHERE act as an inner join, so only goods with a GoodsSet
            // row for some stock appear. StockName is returned twice, once aliased StockID, and
            // StockPrice and UpdUser come back as NULL columns.
            string sqlText = @"
                    SELECT PType.*, Stock.StockName, Stock.StockName as StockID, Stock.StockAlias, null as StockPrice, Stock.NowStock
                    as ReallyStock, CASE WHEN GoodsSet.PTypeId IS NULL THEN 'False' WHEN GoodsSet.PTypeId IS NOT NULL THEN 'True' END
                    AS IsGS, GoodsSet.MonNetVal, GoodsSet.UpdTime, null as UpdUser, GoodsSet.SmallNum, GoodsSet.BigNum, GoodsSet.UnitName
                        FROM Stock WITH(NOLOCK), PType WITH(NOLOCK), GoodsSet WITH(NOLOCK) WHERE Stock.StockID = GoodsSet.StockID AND PType.PTypeID = GoodsSet.PTypeId";
            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText);
        }

        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            // The State=2 condition is fixed and the filter is joined with AND. ORDER BY BTypeMin
            // is added only in the empty case, so filtered results come back in no stated order.
            if (strWhere.Trim().Length != 0)
            {
                strWhere = " AND " + strWhere;
            }
            else
            {
                strWhere = " AND 1=0 ORDER BY BTypeMin";
            }
            string sqlText = @"SELECT * FROM BType WITH(NOLOCK) WHERE State=2 " + strWhere;

            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText);
        }

        /// <summary>
        /// Runs no query and returns an empty table with no columns.
        /// </summary>
        public override DataTable GetBType_Credit(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();

            return dt;
        }

        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            // State is compared to the string '2', and a NULL UpdTime is reported as the server's
            // current time through isnull.
            if (strWhere.Trim().Length != 0)
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                strWhere = " and 1=0 order by EmployeeID";
            }
            string sqlText = @"SELECT EmployeeName, EmployeeID, Sex, EmployeeCode, Alias
                                    ,DepartmentID,AddUser,AddTime,UpdUser,isnull(UpdTime,getdate()) as UpdTime
                                    FROM Employee WHERE (State = '2') " + strWhere;

            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText);
        }

        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            // Only stocks with Enable = 2 are listed, and a NULL UpdTime becomes GETDATE().
            // AddTopNumber is applied to the finished text, filter included.
            if (strWhere.Trim().Length != 0)
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                strWhere = " and 1=0 order by StockID";
            }
            string sqlText = @"SELECT StockName, StockID, StockCode, StockAlias,UpdUser,(case when UpdTime is not null then UpdTime else GETDATE() end) UpdTime FROM Stock WITH(NOLOCK) WHERE (Enable = 2) " + strWhere;
            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), BaseFunction.AddTopNumber(sqlText));
        }

        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            // Follows the stock-list pattern: Enable = 2 on Department, the empty case ordered by
            // DepartmentID, and AddTopNumber applied after the filter is appended.
            if (strWhere.Trim().Length != 0)
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                strWhere = " and 1=0 order by DepartmentID";
            }
            string sqlText = @"SELECT DepartmentName, DepartmentID, DepartmentCode,DepartmentAlias,AddUser,AddTime,UpdUser,UpdTime,Description FROM Department WITH(NOLOCK) WHERE (Enable = 2) " + strWhere;
            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), BaseFunction.AddTopNumber(sqlText));
        }

        public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            // Every row of VipCardInfo is returned.
            string sqlText = @"SELECT VipCardInfo.*
                            FROM VipCardInfo WITH(NOLOCK)";
            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText);
        }
        public DataTable GetBelrator_CommentCYList(string DbName, string strWhere)
        {
            // Every row of Belrator_Comment is returned.
            string sqlText = @"SELECT Belrator_Comment.*
                            FROM Belrator_Comment WITH(NOLOCK)";
            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText);
        }
        public DataTable GetGroupSalePTypeCYList(string DbName, string strWhere, string EditionName)
        {
            string sqlText = string.Empty;
            // Every GroupSale_Main row is returned with the listed columns and no filter.
            sqlText = @"SELECT GroupSale_Main.GSNum,GroupSale_Main.PType,GroupSale_Main.PTypeID,GroupSale_Main.SalePrice AS SalePrice,GroupSale_Main.Belrator_SalePrice AS Belrator_SalePrice,GroupSale_Main.BuyNum,GroupSale_Main.GiveNum,GroupSale_Main.GSType,
GroupSale_Main.State,GroupSale_Main.UpdUser,GroupSale_Main.UpdTime,GroupSale_Main.DepartmentID,GroupSale_Main.MaxNum,GroupSale_Main.MinDis,GroupSale_Main.MaxDis,GroupSale_Main.Stocks,GroupSale_Main.ValidDateStart,
GroupSale_Main.ValidDateEnd,GroupSale_Main.DiscountRate,GroupSale_Main.UnitPrice,GroupSale_Main.Icon,GroupSale_Main.Area,GroupSale_Main.DisnumType,GroupSale_Main.DateLimites,GroupSale_Main.MaxStorage,GroupSale_Main.UnConGiveNum,GroupSale_Main.Belrator_UnitPrice FROM GroupSale_Main WITH(NOLOCK)";
            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText);
        }
        public DataTable GetGroupSalePTypeDetailCYList(string DbName, string strWhere, string EditionName)
        {
            string sqlText = string.Empty;
            // Every GroupSale_DISC row is returned with the listed columns and no filter.
            sqlText = @"SELECT GroupSale_DISC.GSNum,GroupSale_DISC.PTypeID,GroupSale_DISC.PType,GroupSale_DISC.SalePrice AS SalePrice,GroupSale_DISC.Belrator_SalePrice AS Belrator_SalePrice,GroupSale_DISC.BuyNum,GroupSale_DISC.GiveNum,
GroupSale_DISC.Discount_RandomGiftSum,GroupSale_DISC.Discount_RandomGift,GroupSale_DISC.Memo FROM GroupSale_DISC WITH(NOLOCK)";
            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText);
        }

        public override DataTable GetKWTypeCYList(string DbName, string strWhere)
        {
            // WHERE 1=1 lets the filter always begin with and; the empty case orders by KWID.
            if (strWhere.Trim().Length != 0)
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                strWhere = " and 1=0 order by KWID";
            }
            string sqlText = @"SELECT KWName, KWID, KWCode , KWAlias, DepartmentID, AddUser,  AddTime, UpdUser,  UpdTime FROM KWType WITH(NOLOCK) WHERE 1=1 " + strWhere;

            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText);
        }

        public override DataTable GetPTypeKWTypeCYList(string DbName, string strWhere)
        {
            if (strWhere.Trim().Length != 0)
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                strWhere = " and 1=0 order by ID";
            }
            // Every column of PType_KWType is returned, and the empty case orders by ID.
            string sqlText = @"SELECT * FROM PType_KWType WITH(NOLOCK) WHERE 1=1 " + strWhere;

            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText);
        }

        public override DataTable GetPTypeDefaultStockCargoCYList(string DbName, string strWhere)
        {
            // Runs no query and returns an empty table with no columns.
            return new DataTable();
        }

        public DataTable GetBillBusineTypeCYList(string DbName, string strWhere)
        {
            // Every BillBusineType row is returned; nothing is appended after WHERE 1=1.
            string sqlText = @"SELECT BusineTypeName, BusineTypeID, BusineTypeAlias, BusineTypeModeType, Enable, Remark, MoveType, IsPropertyMove, IsBusiness, LrSign, IsEnableBigWin FROM BillBusineType WITH(NOLOCK) WHERE 1=1 ";
            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText);
        }

        public override DataTable GetBrandInfoCYList(string DbName, string strWhere)
        {
            if (strWhere.Trim().Length != 0)
            {
                strWhere = " and " + strWhere;
            }
            else
            {
                strWhere = " and 1=0 ORDER BY BrandCode";
            }
            // BrandInfo is read without NOLOCK, so this query takes normal shared locks, unlike
            // most lists here.
            string sqlText = @"SELECT BrandName, BrandID, BrandCode, BrandAlias,AddUser,AddTime FROM BrandInfo WHERE 1=1 " + strWhere;

            return DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText);
        }

        public override DataTable GetSTypeCYList(string DbName, string strWhere)
        {
            // Runs no query and returns an empty table with no columns.
            return new DataTable();
        }

        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            StringBuilder sqlText = new StringBuilder();
            // TOP 100 with no ORDER BY leaves the choice of rows to SQL Server. Stock is the left
            // side, so a stock with no GoodsStocks rows still appears with NULL goods fields.
            // isnull reports a missing StockHouseId or CargoID as 0.
            sqlText.Append(@"SELECT top 100  
            PType.PTypeID,Stock.StockId,GoodsStocks.GoodsStockUpper,
 	        GoodsStocks.GoodsStockLower,IsChild,GoodsStocks.AddUser,
            GoodsStocks.AddTime,GoodsStocks.UpdUser,GoodsStocks.UpdTime
	        ,GoodsStocks.DepartmentID,isnull(GoodsStocks.StockHouseId, 0) StockHouseId,isnull(GoodsStocks.CargoID, 0) CargoID
            FROM Stock LEFT JOIN GoodsStocks ON Stock.StockId = GoodsStocks.StockId LEFT JOIN PType ON PType.PTypeId = GoodsStocks.PTypeId ");

            DataTable dt = DbAccessFactory.GetIDbAccess().query(SQLHelper.GetConnectionString(DbName), sqlText.ToString());
            return dt;
        }

        public override DataTable GetCargoInfoCYList(string DbName, string strWhere)
        {
            // Runs no query and returns an empty table with no columns.
            return new DataTable();
        }
    }
}
