using Model;
using System;
using System.Linq;
using System.Data;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override System.Data.DataTable GetPhotoSummaryDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            string strOption = "";
            if (!string.IsNullOrWhiteSpace(beginDate))
            {
                strOption = string.Concat(strOption, " and a.FBillDate>=charTomonth('", EscapeSql(beginDate), "')");
            }
            if (!string.IsNullOrWhiteSpace(endDate))
            {
                strOption = string.Concat(strOption, " and a.FBillDate<=charTomonth('", EscapeSql(endDate), "')");
            }

            strOption = strOption + (this.CheckIsChangShang() ? string.Format(" and a.FBillTypeID like '{0}%'", EscapeSql(btypeID)) : string.Format(" and a.FBillTypeID ='{0}'", EscapeSql(btypeID)));
            strOption = strOption + (this.CheckIsChangShang() ? string.Format(" and a.FImgTypeID like '%{0}%'", EscapeSql(imgType)) : string.Format(" and a.FImgTypeID ='{0}'", EscapeSql(imgType)));
            strOption = strOption + (this.CheckIsChangShang() ? string.Format(" and a.FUserCode like '%{0}%'", EscapeSql(userID)) : string.Format(" and a.FUserCode='{0}'", EscapeSql(userID)));

            string strSQL = "";
            string cstr = "";
            switch (pagetype)
            {
                case PhotoData.WL_PHOTO:
                    strSQL = string.Format(" select a.FID from MB_SnapPoto a where a.FMoveFlag='Y' {0}", strOption);
                    cstr = string.Format(@"select * from (
select row_number() over(order by a.FID asc) as rowNumber,
        a.FID AS FOperID,
        a.FItemID as FBillID,a.FImgTypeID,
        (select fname from t_image_type where FNumber=a.FImgTypeID and rownum=1) as FImgTypeName,
        (select FTel from t_user_set where FNumber=a.FUserCode and rownum=1) as Ftel,                       
        '0' as ID,'0' as FSupplyID,'0' as FSnapTypeID,'0' as FCutType,'0' as FUserDefined,'0' as FLocationID,a.FConsumID as FConsumerID,'0' as FOrderID,
        a.FBillTypeID AS FBillTypeID,a.FUserCode,
        (select fname from t_bill_type where FID=a.FBillTypeID and rownum=1) as FBillTypeName,
        '' as FShopNumber,'' as FShopName,
        '' as FCountryID,'' as FProvinceID,
        '' as FCityID,'' as FTownID,
        (select fname from t_location where FNumber=a.FCountryID and rownum=1) as FCountryName,(select fname from t_location where FNumber=a.FProvinceID and rownum=1) as FProvinceName,
        (select fname from t_location where FNumber=a.FCityID and rownum=1) as FCityName,(select fname from t_location where FNumber=a.FTownID and rownum=1) as FTownName,                    
        (select fname from t_user_set where FNumber=a.FUserCode and rownum=1) as FUserName,
        TO_CHAR(TO_DATE(substr(a.FSnapText,1,12),'YYYY-MM-DD HH:mi'), 'YYYY-MM-DD HH:mi:ss') as FSnapText,
        a.FSnapID,(select count(*) from mb_snappoto where FImgTypeID=a.FImgTypeID and FUserCode=a.FUserCode  {0}) as Fcount,a.FOperateDateTime
    from MB_SnapPoto a where a.FMoveFlag='Y' {0}
 ) where rowNumber>{1} and rowNumber<={2}", strOption, "{0}", "{1}");
                    cstr = string.Format(cstr, (page - 1) * pageSize, page * pageSize);
                    break;
                case PhotoData.JD_PHOTO:
                    strSQL = string.Format(" select FID from MB_JD_SnapPoto where 1=1 {0} ", strOption);
                    cstr = string.Format(@"select * from 
(select  row_number() over(order by FID asc) as rowNumber,FID AS FOperID,FSupplyID,
        FSnapTypeID,FCutType,FUserDefined,FLocationID,FConsumerID,FOrderID,FBillID,FBillTypeID,FShopNumber,FShopName,
        (select FName from t_bill_type where fnumber=FBillTypeID and rownum=1) AS FBillTypeName,
        FCountryID,FProvinceID,FCityID,FTownID,FImgTypeID,FUserCode,FSnapText,FSnapID,FOperateDateTime 
             from MB_JD_SnapPoto where 1=1 {0}
) where rowNumber>{1} and rowNumber<={2}", strOption, "{0}", "{1}");
                    cstr = string.Format(cstr, (page - 1) * pageSize, page * pageSize);
                    break;
                case PhotoData.LN_PHOTO:
                    strSQL = string.Format(" select FID from MB_DorvaTo_PHOTO where 1=1 {0} ", strOption);
                    cstr = string.Format(@"select * from (select  row_number() over(order by FID asc) as rowNumber,FID AS FOperID,
        FCountryID,FProvinceID,FCityID,FTownID,FUserCode,FSnapText,ndatetime,FSnapID,FubouID,FBillTypeID,FImgTypeID from MB_DorvaTo_PHOTO where 1=1 {0}
) where rowNumber>{1} and rowNumber<={2}", strOption, "{0}", "{1}");
                    cstr = string.Format(cstr, (page - 1) * pageSize, page * pageSize);
                    break;
                case PhotoData.ML_PHOTO:
                    strSQL = string.Format(" select FID from MB_SnapPoto where FMoveFlag='Y' {0} ", strOption);
                    cstr = string.Format(@"select * from (
select  row_number() over(order by FID asc) as rowNumber,FID AS FOperID,Fitemid as FBillID,
(select fname from t_image_type where FNumber=FImgTypeID and rownum=1) as FImgTypeName,
(select FTel from t_user_set where FNumber=FUserCode and rownum=1) as Ftel,
(select fname from t_user_set where FNumber=FUserCode and rownum=1) as FUserName,
TO_CHAR(TO_DATE(substr(FSnapText,1,12),'YYYY-MM-DD HH:mi:ss'), 'YYYY-MM-DD HH:mi:ss') as FSnapText,FsnapId,                
        FBillTypeID,FImgTypeID,FUserCode,FMoveFlag,nvl(FOperateDateTime,TO_CHAR(TO_DATE(substr(FSnapText,1,12),'YYYY-MM-DD HH:mm'),'YYYY-MM-DD HH:mm:ss')) as FOperateDateTime from MB_SnapPoto where FMoveFlag='Y' {0}
) where rowNumber>{1} and rowNumber<={2}", strOption, "{0}", "{1}");
                    cstr = string.Format(cstr, (page - 1) * pageSize, page * pageSize);
                    break;
            }
            count = ModDataTable.ToDataTable(DbHelperOra.Query(BaseDal.GetConnStr(DBName), strSQL)).Rows.Count;
            return ModDataTable.ToDataTable(DbHelperOra.Query(BaseDal.GetConnStr(DBName), cstr));
        }

        public override System.Data.DataTable GetPhotoDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            string strOption = "";
            if (!string.IsNullOrWhiteSpace(beginDate))
            {
                strOption = string.Concat(strOption, " and a.FBillDate>=charTomonth('", EscapeSql(beginDate), "')");
            }
            if (!string.IsNullOrWhiteSpace(endDate))
            {
                strOption = string.Concat(strOption, " and a.FBillDate<=charTomonth('", EscapeSql(endDate), "')");
            }

            strOption = strOption + (this.CheckIsChangShang() ? string.Format(" and a.FBillTypeID like '{0}%'", EscapeSql(btypeID)) : string.Format(" and a.FBillTypeID ='{0}'", EscapeSql(btypeID)));
            strOption = strOption + (this.CheckIsChangShang() ? string.Format(" and a.FImgTypeID like '%{0}%'", EscapeSql(imgType)) : string.Format(" and a.FImgTypeID ='{0}'", EscapeSql(imgType)));
            strOption = strOption + (this.CheckIsChangShang() ? string.Format(" and a.FUserCode like '%{0}%'", EscapeSql(userID)) : string.Format(" and a.FUserCode='{0}'", EscapeSql(userID)));

            string strSQL = "";
            string cstr = "";
            strSQL = string.Format(" select count(*) from MB_SnapPoto a where a.FMoveFlag='Y' {0}", strOption);
            cstr = string.Format(@"select * from (
select  row_number() over(order by FID asc) as rowNumber,FID AS FOperID,
(select fname from t_bill_type where FID=FBillTypeID and rownum=1) as FBillTypeName,
(select fname from t_image_type where FNumber=FImgTypeID and rownum=1) as FImgTypeName,
(select FTel from t_user_set where FNumber=FUserCode and rownum=1) as Ftel,
(select fname from t_user_set where FNumber=FUserCode and rownum=1) as FUserName,
TO_CHAR(TO_DATE(substr(FSnapText,1,12),'YYYY-MM-DD HH:mi'), 'YYYY-MM-DD HH:mi:ss') as FSnapText,FOperateDateTime,              
        '0' as ID,FUserCode,FItemID as FBillID,
        FLocationID as FShopID,'0' as FSupplyID,'0' as FSnapTypeID,'0' as FCutType,FImgURL as FUserDefined,'0' as FPhotoDcTopic,'0' as FIsPlat,FSnapID as FPhotoCode,FBillTypeID,FImgTypeID,FMoveFlag from MB_SnapPoto where FMoveFlag='Y' {0}

        union

        select  row_number() over(order by FID asc) as rowNumber,FID AS FOperID,
(select fname from t_bill_type where FID=FBillTypeID and rownum=1) as FBillTypeName,
(select fname from t_image_type where FNumber=FImgTypeID and rownum=1) as FImgTypeName,
(select FTel from t_user_set where FNumber=FUserCode and rownum=1) as Ftel,
(select fname from t_user_set where FNumber=FUserCode and rownum=1) as FUserName,
TO_CHAR(TO_DATE(substr(FSnapText,1,12),'YYYY-MM-DD HH:mi'), 'YYYY-MM-DD HH:mi:ss') as FSnapText,FOperateDateTime,              
        ID,FUserCode,FBillID as FBillID,
        FShopID,FSupplyID,FSnapTypeID,FCutType,FUserDefined,FPhotoDcTopic,FIsPlat,FPhotoCode,FBillTypeID,FImgTypeID,FMoveFlag from MB_SnapPhoto where FMoveFlag='Y' {0}

) where rowNumber >{1} and rowNumber<={2}", strOption, "{0}", "{1}");
            cstr = string.Format(cstr, (page - 1) * pageSize, page * pageSize);
            count = (int)this.GetCount(strSQL, DBName);
            return ModDataTable.ToDataTable(DbHelperOra.Query(BaseDal.GetConnStr(DBName), cstr));
        }

        public override System.Data.DataTable GetPhotoUrl(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, string billID, string DBName)
        {
            string strOption = "";
            if (!string.IsNullOrWhiteSpace(billID))
            {
                if (!string.IsNullOrWhiteSpace(beginDate))
                {
                    strOption = string.Concat(strOption, " and a.FBillDate>=charTomonth('", EscapeSql(beginDate), "')");
                }
                if (!string.IsNullOrWhiteSpace(endDate))
                {
                    strOption = string.Concat(strOption, " and a.FBillDate<=charTomonth('", EscapeSql(endDate), "')");
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(beginDate))
                {
                    strOption = string.Concat(strOption, " and a.FBillDate>=charTomonth('", EscapeSql(beginDate), "')");
                }
                if (!string.IsNullOrWhiteSpace(endDate))
                {
                    strOption = string.Concat(strOption, " and a.FBillDate<=charTomonth('", EscapeSql(endDate), "')");
                }
            }

            strOption = strOption + (this.CheckIsChangShang() ? string.Format(" and a.FBillTypeID like '{0}%'", EscapeSql(btypeID)) : string.Format(" and a.FBillTypeID ='{0}'", EscapeSql(btypeID)));
            strOption = strOption + (this.CheckIsChangShang() ? string.Format(" and a.FImgTypeID like '%{0}%'", EscapeSql(imgType)) : string.Format(" and a.FImgTypeID ='{0}'", EscapeSql(imgType)));
            strOption = strOption + (this.CheckIsChangShang() ? string.Format(" and a.FUserCode like '%{0}%'", EscapeSql(userID)) : string.Format(" and a.FUserCode='{0}'", EscapeSql(userID)));
            if (!string.IsNullOrWhiteSpace(billID))
            {
                strOption = strOption + string.Format(" and a.FItemID like '%{0}'", EscapeSql(billID));
            }

            string strSQL = "";
            switch (pagetype)
            {
                case PhotoData.WL_PHOTO:
                    strSQL = string.Format("select FID AS FOperID,1 as FTypeID,FImgURL as FUserDefined FROM MB_SnapPoto a where a.FMoveFlag='Y' {0}", strOption);
                    break;
                case PhotoData.JD_PHOTO:
                    strSQL = string.Format("select FID AS FOperID,2 as FTypeID,FSnapcode as FUserDefined  FROM MB_JD_SnapPoto a where 1=1 {0} ", strOption);
                    break;
                case PhotoData.LN_PHOTO:
                    strSQL = string.Format("select FID AS FOperID,3 as FTypeID,FImgNumber as FUserDefined FROM MB_DorvaTo_PHOTO where 1=1 {0} ", strOption);
                    break;
                case PhotoData.ML_PHOTO:
                    strSQL = string.Format("select FID AS FOperID,1 as FTypeID,FImgURL as FUserDefined FROM MB_SnapPoto where FMoveFlag='Y' {0}", strOption);
                    break;
            }
            return ModDataTable.ToDataTable(DbHelperOra.Query(BaseDal.GetConnStr(DBName), strSQL));
        }

#if false // repeat of WebEditionQueryProvider.WorkshopSchedule.cs (EscapeSql): the copy there is built
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
