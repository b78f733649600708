using System;
using System.Data;
namespace DBUtility.WEBEditionName
{
	public partial class IxreDex_12_0 : BaseWEBEditionName
	{
		public override bool UpdateOne(string imie, string VirualName, string DbName)
		{
			string text = string.Format("update WT_Users set MacID='{0}'", EscapeSql(imie));
			text = string.Format("{0} where exists(select top 1 * from Authoriedu where Authoriedu.EventCode='{1}')", text, EscapeSql(imie));
			return DBHelperSQLP.ExecuteSql(UseDatabase(DbName) + text) > 0;
		}
		public int InsertHHBtype(string billNumberID, string btypeid, string DBName)
		{
			string sql = string.Format("select BTypeId from btype where BTypeId in ('{0}')", EscapeSql(btypeid));
			System.Data.DataTable dataTable = DBHelperSQLP.Query(UseDatabase(DBName) + sql).Tables[0];
			string text = "";
			if (Convert.ToInt32(dataTable.Rows.Count) > 0)
			{
				for (int i = 0; i < Convert.ToInt32(dataTable.Rows.Count); i++)
				{
					string text2 = text;
					string format = " insert into HHBType (BillNumberID,BTypeID,UpdateFlag,LastUpdateTime) values ('{0}','{1}','{2}','{3}')";
					object[] array = new object[]
					{
						EscapeSql(billNumberID),
						Convert.ToString(dataTable.Rows[i]["BTypeId"]),
						'1',
						DateTime.Now.ToString()
					};
					text = text2 + string.Format(format, array);
				}
			}
			return DBHelperSQLP.ExecuteSql(UseDatabase(DBName) + text);
		}
		public int InsertGift(string BillNumberID, string DBName)
		{
			string sql = string.Format("SELECT ProductID,PTypeID,Qty FROM HyperPtype WHERE BillNumberID='{0}' AND GiveFlag='{1}'", EscapeSql(BillNumberID), '0');
			System.Data.DataTable dataTable = DBHelperSQLP.Query(UseDatabase(DBName) + sql).Tables[0];
			string text = string.Empty;
			string text2 = string.Empty;
			string text3 = string.Empty;
			string text4 = string.Empty;
			if (Convert.ToInt32(dataTable.Rows.Count) > 0)
			{
				sql = string.Empty;
				for (int i = 0; i < Convert.ToInt32(dataTable.Rows.Count); i++)
				{
					text = Convert.ToString(dataTable.Rows[i]["ProductID"]);
					text2 = Convert.ToString(dataTable.Rows[i]["PTypeID"]);
					string[] value = new string[]
					{
						" select e.BillNumberID,e.productid,e.ptypeid,d.GiftQty * case when CHARINDEX ('K',e.qty)>0 then CAST (REPLACE (e.qty,'K','') AS DECIMAL (15,2)) *1000  else cast (REPLACE (e.qty,'T','') as decimal (15,2)) end from (select a.BillNumberID,a.productid,a.ptypeid,case when CHARINDEX ('K',a.qty)>0 then CAST (REPLACE (a.qty,'K','') AS DECIMAL (15,2)) *1000  else cast (REPLACE (a.qty,'T','') as decimal (15,2)) end qty from HyperPtype a where billnumberid [",
						text2,
						"] and ptypeid [",
						text,
						"]"
					};
					string sql2 = string.Concat(value);
					System.Data.DataTable dataTable2 = DBHelperSQLP.Query(UseDatabase(DBName) + sql2).Tables[0];
					if (Convert.ToInt32(dataTable2.Rows.Count) > 0)
					{
						text3 = Convert.ToString(dataTable2.Rows[0]["productid"]);
						text4 = Convert.ToString(dataTable2.Rows[0]["ptypeid"]);
					}
					string text5 = string.Format("SELECT GiftProductID, GiftPTypeID,GiftQty,ConextDesc,StartDate,EndDate FROM GiftTerm WHERE PTypeID in ('{0}')", text2);
					System.Data.DataTable dataTable3 = DBHelperSQLP.Query(UseDatabase(DBName) + text5).Tables[0];
					string text6 = sql + Environment.NewLine;
					string format = "INSERT INTO HHPtypeGive(BillNumberID,ProductID,PTypeID,GiftProductID,GiftPTypeID,GiftQty,POrderID,UpdateFlag,LastUpdTime) VALUES('{0}','{5}','{6}','{2}','{3}','{4}','{8}','2','{7}')";
					object[] array = new object[]
					{
						EscapeSql(BillNumberID),
						text2,
						Convert.ToString(dataTable3.Rows[0]["GiftProductID"]),
						Convert.ToString(dataTable3.Rows[0]["GiftPTypeID"]),
						Convert.ToString(dataTable.Rows[i]["Qty"]),
						text3,
						text4,
						DateTime.Now,
						""
					};
					sql = text6 + string.Format(format, array);
				}
			}
			return DBHelperSQLP.ExecuteSql(UseDatabase(DBName) + sql);
		}
		public bool CreatePromoPtype_List(string DBName)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			string text = "";
			string cmdText = UseDatabase(DBName) + "select name from sysobjects where xtype = 'p' and name ='CreatePromoPtype_List' order by name";
			text = Convert.ToString(DBHelperSQLP.ExecuteScalar(CommandType.Text, cmdText));
			if (!text.Equals("CreatePromoPtype_List"))
			{
				stringBuilder = new System.Text.StringBuilder();
				stringBuilder.Append("CREATE PROCEDURE [dbo].[CreatePromoPtype_List] ");
				stringBuilder.Append("@BillNumberID varchar(20), ");
				stringBuilder.Append("@UserUUID varchar(100), ");
				stringBuilder.Append("@Years int, ");
				stringBuilder.Append("@Months int ");
				stringBuilder.Append("AS ");
				stringBuilder.Append("begin ");
				stringBuilder.Append("declare ");
				stringBuilder.Append("@ProductID varchar(32), ");
				stringBuilder.Append("@PTypeID varchar(32),@tid varchar(100),@TCode varchar(32), ");
				stringBuilder.Append("@Promo1 decimal(10,2), ");
				stringBuilder.Append("@Promo2 int, ");
				stringBuilder.Append("@Promo3 int, ");
				stringBuilder.Append("@Promo4 int, ");
				stringBuilder.Append("@Promo5 int, ");
				stringBuilder.Append("@Promo6 int, ");
				stringBuilder.Append("@Promo7 int, ");
				stringBuilder.Append("@Promo8 int, ");
				stringBuilder.Append("@Promo9 int, ");
				stringBuilder.Append("@Promo10 int, ");
				stringBuilder.Append("@Promo11 int, ");
				stringBuilder.Append("@Promo12 int, ");
				stringBuilder.Append("@Promo13 varchar(400), ");
				stringBuilder.Append("@Promo14 int, ");
				stringBuilder.Append("@Promo15 varchar(255), ");
				stringBuilder.Append("@qty decimal(15,2), ");
				stringBuilder.Append("@price decimal(15,2), ");
				stringBuilder.Append("@SchemeType int, ");
				stringBuilder.Append("@SchemeID varchar(32), ");
				stringBuilder.Append("@ConextCode varchar(32), ");
				stringBuilder.Append("@PromoStartDate datetime, ");
				stringBuilder.Append("@PromoEndDate datetime ");
				stringBuilder.Append("declare My_Cursor Cursor Scroll For ");
				stringBuilder.Append("select ProductID,PTypeID,DDBillGUID,DDBillNumID from HyperPtype a where a.BillNumberID = @BillNumberID ");
				stringBuilder.Append("OPEN My_Cursor ");
				stringBuilder.Append("FETCH NEXT FROM My_Cursor INTO @ProductID,@PTypeID,@tid,@TCode ");
				stringBuilder.Append(" WHILE (@@FETCH_STATUS = 0) ");
				stringBuilder.Append("begin ");
				stringBuilder.Append("select @ProductID = ProductID,@PTypeID = PTypeID from HyperPtype where BillNumberID=@BillNumberID and PTypeID=@ProductID and Qty>0 ");
				stringBuilder.Append("select @price = price from BTypePtype(nolock) where PTypeID = @ProductID ");
				stringBuilder.Append("set @Promo14 = null ");
				stringBuilder.Append("select top 1 @Promo14 = Promotion,@Promo15 = PromoType  from HyperPtype where BillNumberID=@BillNumberID and ProductID=@ProductID  ");
				stringBuilder.Append("and cast(CONVERT(varchar(100), LastUpdateTime, 23) AS datetime) between PromoStartDate and PromoEndDate and Promotion>0  and not exists(select 1 from BTypePtype(nolock) where PTypeID = @ProductID and Type=4) order by Promotion  ");
				stringBuilder.Append("if @Promo14>0 begin ");
				stringBuilder.Append("select @Promo13 = StartTime + '-' + EndTime,@Promo2 = Monday,@Promo3 = Tuesday, ");
				stringBuilder.Append("@Promo4 = Wednesday,@Promo5 = Thursday,@Promo6 = Friday,@Promo7 = Saturday,@Promo8 = Day,@Promo9 = Week,@Promo10 = Days,@Promo11 = @Months,@Promo12 = @Years, ");
				stringBuilder.Append("@Promo1 = @price*HONMajor/100,@SchemeType = SchemeType,@SchemeID = SchemeID,@ConextCode = ConextCode,@qty = @qty, ");
				stringBuilder.Append("@PromoStartDate=StartDate,@PromoEndDate=EndDate ");
				stringBuilder.Append("from PromoSchememain(nolock) where SchemeID=@Promo14 ");
				stringBuilder.Append("insert into HyperPtype Values (NEWID(), ");
				stringBuilder.Append("@BillNumberID, ");
				stringBuilder.Append("@ProductID, ");
				stringBuilder.Append("@PTypeID, ");
				stringBuilder.Append("@qty, ");
				stringBuilder.Append("@Promo1, ");
				stringBuilder.Append("'+', ");
				stringBuilder.Append("0, ");
				stringBuilder.Append("'0', ");
				stringBuilder.Append("@Promo2, ");
				stringBuilder.Append("@Promo3, ");
				stringBuilder.Append("@Promo4, ");
				stringBuilder.Append("@Promo5, ");
				stringBuilder.Append("@Promo6, ");
				stringBuilder.Append("@Promo7, ");
				stringBuilder.Append("@Promo8, ");
				stringBuilder.Append("@Promo9, ");
				stringBuilder.Append("@Promo10, ");
				stringBuilder.Append("@Promo11, ");
				stringBuilder.Append("@Promo12, ");
				stringBuilder.Append("@Promo13, ");
				stringBuilder.Append("0, ");
				stringBuilder.Append("'0', ");
				stringBuilder.Append("@Promo14, ");
				stringBuilder.Append("@Promo15, ");
				stringBuilder.Append("'', ");
				stringBuilder.Append("'', ");
				stringBuilder.Append("'', ");
				stringBuilder.Append("'', ");
				stringBuilder.Append("'0', ");
				stringBuilder.Append("0, ");
				stringBuilder.Append("@PromoStartDate, ");
				stringBuilder.Append("@PromoEndDate, ");
				stringBuilder.Append("1, ");
				stringBuilder.Append("0, ");
				stringBuilder.Append("0, ");
				stringBuilder.Append("@tid, ");
				stringBuilder.Append("@TCode, ");
				stringBuilder.Append("0, ");
				stringBuilder.Append("@SchemeType, ");
				stringBuilder.Append("@SchemeID, ");
				stringBuilder.Append("@ConextCode, ");
				stringBuilder.Append("GETDATE(), ");
				stringBuilder.Append("GETDATE(), ");
				stringBuilder.Append("'admin', ");
				stringBuilder.Append("GETDATE()) end fetch next from my_cursor into @ProductID,@PTypeID,@tid,@TCode end close my_cursor deallocate my_cursor end");
				DBHelperSQLP.ExecuteNonQuery(UseDatabase(DBName) + "exec('" + stringBuilder.ToString().Replace("'", "''") + "')");
				return true;
			}
			return false;
		}
		public override System.Data.DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName, string BillType, string TypeUseruuID)
		{
			reg_lock(DBName);
			if ((btypeid == null ? 0 : btypeid.Length) > 0)
			{
				Determine_sales_Num_Price(btypeid, billNid, DBName, BillType, TypeUseruuID);
			}
			string format = "begin select ROW_NUMBER()OVER(ORDER BY BillNumberID desc) AS RowNumber , BillNumberID,BTypeID,BType,case when BillType=3 then '退货' when BillType=4 then '盘点调整' when BillType=5 then '中转调整' when BillType=13 then '积分兑换' when billtype= 24 then '售出' when (BillType=19 or BillType=17) then '赠送' else '售出' end BillType,Amounts,BillDateTime into #PendPays4 from Paybilllog where billtype not in (4, 5) and typeuseruuid='{4}' and Transtatus in (0,2) order by BillDateTime desc  select  t.*,case when billtype= 24 then Amounts when (Billtype=19 or Billtype=17) then Amounts else Amounts end from #PendPays4 t  WHERE RowNumber BETWEEN {0}  and {1} AND billnumberid='{2}' and BillType='{3}' and BTypeId ='{4}' end";
			object[] array = new object[]
			{
				page + 1,
				page + pagesize,
				EscapeSql(billNid),
				EscapeSql(BillType),
				EscapeSql(TypeUseruuID)
			};
			string cmdText = string.Format(format, array);
			count = Convert.ToInt32(DBHelperSQLP.ExecuteScalar(CommandType.Text, UseDatabase(DBName) + string.Format("select COUNT(1) from Paybilllog WHERE billnumberid='{0}' and BillType='{1}' and BTypeId ='{2}'", EscapeSql(billNid), EscapeSql(BillType), EscapeSql(TypeUseruuID))));
			return DBHelperSQLP.Query(UseDatabase(DBName) + cmdText).Tables[0];
		}
		public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
		{
			string sql = string.Format("update PendOrd set Qty='{0}' where billnumberid='{1}'", EscapeSql(pqty), EscapeSql(billNumberID));
			return DBHelperSQLP.ExecuteSql(UseDatabase(DBName) + sql) > 0;
		}
#if false // repeat of IxreDex_12_0.UploadImagesByDate.cs (EscapeSql): the copy there is built
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
#endif
		private static string UseDatabase(string dbName)
		{
			string name = (dbName ?? string.Empty).Trim();
			return "use [" + name.Replace("]", "]]") + "] ";
		}
	}
}
