using Holders;
using Model;
using Model.JsonClass;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 按日期查询手机商品资料
        /// </summary>
        public override DataTable GetDaySaleList(GetDaySalePTypeList model)
        {
            string img = string.Empty;
            string str = GetTypes(model.Base_Guid);
            if (str == "10B7FF96-7D81-43FE-BA96-BE39DB6F96E1")
            {
                img = "";
            }
            else if (str == "9242E499-3DA3-4960-8ABC-CB80768C8C32")
            {
                img = "";
            }
            else
            {
                img = "";
            }
            string sqlCode = "";
            if ((string.IsNullOrEmpty(model.User_Guid) ? 1 : 0) == IntConstants.Get(312276))
            {
                sqlCode = sqlCode + " and A.OwnerUserID='" + EscapeSqlValue(model.User_Guid) + "' ";
            }
            if (string.IsNullOrEmpty(model.PType_TypeGUID))
            {
                string typesGUID = GetDeptTypesGUID(model.Base_Guid, model.Base_UserGuid);
                model.PType_TypeGUID = typesGUID;
            }
            sqlCode = sqlCode + " and BT.TypeGUID='" + EscapeSqlValue(model.PType_TypeGUID) + "' ";
            if ((string.IsNullOrEmpty(model.OperationType) ? 1 : 0) == IntConstants.Get(312280))
            {
                sqlCode = sqlCode + " and A.OwnerUserID='" + EscapeSqlValue(model.OperationType) + "' ";
            }
            string sqlCode2 = GetDeptTypesGUIDList(model.Base_Guid);
            if ((string.IsNullOrEmpty(sqlCode2) ? 1 : 0) == IntConstants.Get(312284))
            {
                sqlCode = sqlCode + " and (" + sqlCode2 + ") ";
            }
            if ((string.IsNullOrEmpty(model.BarCode) ? 1 : 0) == IntConstants.Get(312288))
            {
                sqlCode = sqlCode + " and BarCode like '%" + EscapeSqlValue(model.BarCode) + "%' ";
            }
            string sqlCode3 = string.Empty;
            sqlCode3 = EnumerateD(model.Base_Guid, "A.GUID", "", model.Base_UserGuid);
            string sqlCode4 = "";
            if (model.ShowNoSaleLarge == "YES")
            {
                sqlCode4 = string.Format(" select * from ( select G.ClientSimpCode,B.CodeBarseq,B.C1ColorGUID, (isnull(P.Tel1, 0) + isnull(P.C5,0) + isnull(P.C10,0) + isnull(P.C12,0) + isnull(P.C13,0) + isnull(P.C16,0) + isnull(P.EP2,0)) ProStock,A.* from V_SellNoData A inner join TB_Client G on A.ClientID=G.RecordID INNER JOIN V_BarCode B ON A.GoodsID=B.GoodsID {1} left outer join View_PridatiasProperty B5 on A.GoodsID=B5.GoodsID inner join TB_ProductList P on A.GoodsID = P.s1 inner join TB_Employee GG on GG.Number=A.X1 where 1 = 1   {0} {2} and datediff(day,GETDATE(),MonthDate) <= 60   ) A where 1=1 ", sqlCode, img, sqlCode3);
            }
            else if (model.ShowNoSaleLarge == "")
            {
                sqlCode4 = string.Format("", sqlCode, img, sqlCode3);
            }
            else
            {
                sqlCode4 = string.Format(" select * from (select GG.Number,ROW_NUMBER() OVER(order by YGID desc) T1,E.SalePrice,K.Barcode,G.ClientSimpCode,(isnull(P.Tel1, 0) + isnull(P.C5,0) + isnull(P.C10,0) + isnull(P.C12,0) + isnull(P.C13,0) + isnull(P.C16,0) + isnull(P.EP2,0)) ProStock , B.CodeBarseq,B.C1ColorGUID,A.* from V_DaySaleData A left outer join TB_BarCode B ON A.GoodsID = B.GoodsID inner join TB_Client G on G.RecordID = A.ClientID left outer join View_PridatiasProperty B5 on A.GoodsID=B5.GoodsID left outer join TB_ProductList P on A.GoodsID=P.s1 inner join TB_Employee GG on GG.Number = A.X1 left outer join TB_BarCode BB on A.BarCode=BB.CodeBarseq left outer join V_GoodsPrice E on BB.CodeBarseq = E.CodeBarseq LEFT OUTER JOIN TB_KeHuChuKouLi K ON A.BarCode=K.BarCode AND K.ClientID='{5}' where 1=1  and A.Depid = '{0}' {1} {2} and GDate>= '{3}' and GDate <='{4}') A  where 1=1 ", sqlCode, img, sqlCode3);
            }
            sqlCode4 = sqlCode4 + string.Format("", new object[IntConstants.Get(312292)]);
            return DtHelper.GetWebSQLHelper(model.Base_Guid).Query(ObjectTextFormatter.Format(sqlCode4)).Tables[IntConstants.Get(312296)];
        }
        /// <summary>
        /// 按日期查询商品业绩统计-按品牌
        /// </summary>
        public override DataTable GetDaySaleBTypeList(GetDaySaleBTypeList back)
        {
            string text = "";
            string text2 = "";
            if ((string.IsNullOrEmpty(back.BarCode) ? 1 : 0) == IntConstants.Get(312300))
            {
                text2 = text2 + " and BW.BarCode like '%" + EscapeSqlValue(back.BarCode) + "%' ";
            }
            if ((string.IsNullOrEmpty(back.User_Guid) ? 1 : 0) == IntConstants.Get(312304))
            {
                text = text + " and A.OwnerUserID='" + EscapeSqlValue(back.User_Guid) + "' ";
            }
            if (string.IsNullOrEmpty(back.PType_TypeGUID))
            {
                string typesGUID = GetDeptTypesGUID(back.Base_Guid, back.Base_UserGuid);
                back.PType_TypeGUID = typesGUID;
            }
            text = text + " and BT.TypeGUID='" + EscapeSqlValue(back.PType_TypeGUID) + "' ";
            if ((string.IsNullOrEmpty(back.OperationType) ? 1 : 0) == IntConstants.Get(312308))
            {
                text = text + " and A.OwnerUserID='" + EscapeSqlValue(back.OperationType) + "' ";
            }
            string text4 = "";
            string text5 = "";
            string text6 = "";
            string text7 = "";
            string text8 = "";
            string text9 = "";
            string text10 = "";
            string text3 = GetDeptTypesGUIDList(back.Base_Guid);
            if ((string.IsNullOrEmpty(text3) ? 1 : 0) == IntConstants.Get(312312))
            {
                text = text + " and (" + text3 + ") ";
            }
            string sql = BuildDaySaleSql("", back.Base_Guid, text, text2, text4, text5, text6, text7, text8, text9, text10);
            sql = sql + string.Format("", new object[IntConstants.Get(312316)]);
            return DtHelper.GetWebSQLHelper(back.Base_Guid).Query(ObjectTextFormatter.Format(sql)).Tables[IntConstants.Get(312320)];
        }
        /// <summary>
        /// 按日期查询商品业绩统计-按顾问
        /// </summary>
        public override DataTable GetDaySaleUserData(GetDaySaleBTypeList back)
        {
            string text = "";
            string text2 = "";
            if ((string.IsNullOrEmpty(back.BarCode) ? 1 : 0) == IntConstants.Get(312324))
            {
                text2 = text2 + " and BW.BarCode like '%" + EscapeSqlValue(back.BarCode) + "%' ";
            }
            if ((string.IsNullOrEmpty(back.User_Guid) ? 1 : 0) == IntConstants.Get(312328))
            {
                text = text + " and A.OwnerUserID='" + EscapeSqlValue(back.User_Guid) + "' ";
            }
            if (string.IsNullOrEmpty(back.PType_TypeGUID))
            {
                string typesGUID = GetDeptTypesGUID(back.Base_Guid, back.Base_UserGuid);
                back.PType_TypeGUID = typesGUID;
            }
            text = text + " and BT.TypeGUID='" + EscapeSqlValue(back.PType_TypeGUID) + "' ";
            if ((string.IsNullOrEmpty(back.OperationType) ? 1 : 0) == IntConstants.Get(312332))
            {
                text = text + " and A.OwnerUserID='" + EscapeSqlValue(back.OperationType) + "' ";
            }
            string text4 = "";
            string text5 = "";
            string text6 = "";
            string text7 = "";
            string text8 = "";
            string text9 = "";
            string text10 = "";
            string text3 = GetDeptTypesGUIDList(back.Base_Guid);
            if ((string.IsNullOrEmpty(text3) ? 1 : 0) == IntConstants.Get(312336))
            {
                text = text + " and (" + text3 + ") ";
            }
            string sql = BuildDaySaleSql("", back.Base_Guid, text, text2, text4, text5, text6, text7, text8, text9, text10);
            sql = sql + string.Format(" and E.X1='" + EscapeSqlValue(back.PType_TypeGUID) + "' ", new object[IntConstants.Get(312340)]);
            return DtHelper.GetWebSQLHelper(back.Base_Guid).Query(ObjectTextFormatter.Format(sql)).Tables[IntConstants.Get(312344)];
        }

#if false // repeat of EscapeSqlValue in ElvaRex_3.GatherListAndARAPBalance.cs
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
