using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override int GetStoreCountBack(string parid, string DBName)
        {
            string strSQL = "";
            string wsql = "";   // 店码条件
            // 如果是总公司权限直接抛全部的店名列表
            if (string.IsNullOrEmpty(parid))
            {
                wsql = "SysType='INWNET' AND ShopType=0";
            }
            else
            {
                wsql = StringResources.GetString(678057) + EscapeSqlValue(parid) + StringResources.GetString(18361);
            }

            strSQL = strSQL + StringResources.GetString(679543) + EscapeSqlValue(parid) + StringResources.GetString(64606);

            return System.Convert.ToInt32(DtHelper.GetWebSQLHelper(DBName).GetSingle(strSQL));
        }

        // 获取任务所属的机构信息
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string wsql = "";

            // 如果是总公司权限直接抛全部的店名列表
            if (string.IsNullOrEmpty(parid))
            {
                wsql = "SysType='INWNET' AND ShopType=0";
            }
            else
            {
                wsql = StringResources.GetString(678057) + EscapeSqlValue(parid) + StringResources.GetString(18361);
            }

            if ((string.IsNullOrEmpty(nameORcode) ? 1 : 0) == IntConstants.Get(103212))
            {
                if (selType == StringResources.GetString(22588))
                {
                    wsql = SingleArgFormatter.Format(StringResources.GetString(679713), EscapeSqlValue(nameORcode));
                }
                else
                {
                    wsql = SingleArgFormatter.Format(StringResources.GetString(1968850), EscapeSqlValue(nameORcode));
                }
            }

            string[] dict = new string[IntConstants.Get(103216)];
            dict[IntConstants.Get(103220)] = StringResources.GetString(679800);
            dict[IntConstants.Get(103224)] = wsql;
            dict[IntConstants.Get(103228)] = StringResources.GetString(678764);
            dict[IntConstants.Get(103232)] = (page + IntConstants.Get(103236)).ToString();
            dict[IntConstants.Get(103240)] = StringResources.GetString(610560);

            int tn = page + pagesize;
            dict[IntConstants.Get(103244)] = tn.ToString();
            dict[IntConstants.Get(103248)] = StringResources.GetString(678811);

            string strSQL = string.Format(string.Concat(dict), new object[IntConstants.Get(103252)]);

            return DtHelper.GetWebSQLHelper(DBName).Query(strSQL).Tables[IntConstants.Get(103256)];
        }

        // 获取任务所属的机构信息条数
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            string strSQL = "";
            string wsql = "";

            // 如果是总公司权限直接抛全部的店名列表
            if (string.IsNullOrEmpty(parid))
            {
                wsql = "SysType='INWNET' AND ShopType=0";
            }
            else
            {
                wsql = StringResources.GetString(678057) + EscapeSqlValue(parid) + StringResources.GetString(18361);
            }

            if ((string.IsNullOrEmpty(nameORcode) ? 1 : 0) == IntConstants.Get(103260))
            {
                if (selType == StringResources.GetString(22588))
                {
                    wsql = StringResources.GetString(678842) + EscapeSqlValue(nameORcode) + StringResources.GetString(1968815);
                }

                else
                    if (selType == "3")
                    {
                        wsql = StringResources.GetString(678924) + EscapeSqlValue(nameORcode) + StringResources.GetString(678959);
                    }
            }

            strSQL = strSQL + StringResources.GetString(680304) + wsql + StringResources.GetString(35630);

            return System.Convert.ToInt32(DtHelper.GetWebSQLHelper(DBName).GetSingle(strSQL));
        }

        // 这是获取当前登陆用户能管理的机构信息
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            string[] dict = new string[IntConstants.Get(103264)];
            dict[IntConstants.Get(103268)] = StringResources.GetString(680415);
            dict[IntConstants.Get(103272)] = EscapeSqlValue(parid);
            dict[IntConstants.Get(103276)] = StringResources.GetString(679455);
            dict[IntConstants.Get(103280)] = (page + IntConstants.Get(103284)).ToString();
            dict[IntConstants.Get(103288)] = StringResources.GetString(610560);

            int tn = page + pagesize;
            dict[IntConstants.Get(103292)] = tn.ToString();
            dict[IntConstants.Get(103296)] = StringResources.GetString(679512);

            string strSQL = string.Concat(dict);

            return DtHelper.GetWebSQLHelper(DBName).Query(strSQL).Tables[IntConstants.Get(103300)];
        }

        // 这是获取当前登陆用户能管理的机构信息条数
        public override int GetBranchCountBack(string parid, string DBName)
        {
            string strSQL = "";
            string wsql = "";   // 店码条件

            // 如果是总公司权限直接抛全部的店名列表
            if (string.IsNullOrEmpty(parid))
            {
                wsql = "SysType='INWNET' AND ShopType=0";
            }
            else
            {
                wsql = StringResources.GetString(678057) + EscapeSqlValue(parid) + StringResources.GetString(18361);
            }

            strSQL = strSQL + StringResources.GetString(680767) + EscapeSqlValue(parid) + StringResources.GetString(64606);

            return System.Convert.ToInt32(DtHelper.GetWebSQLHelper(DBName).GetSingle(strSQL));
        }

        /// 获取机构所属的发起人信息
        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string strWhere = string.Empty;

            if (aSel == StringResources.GetString(22585))
            {
                strWhere = strWhere + StringResources.GetString(681560) + EscapeSqlValue(aCondition) + StringResources.GetString(680937);
            }

            else
                if (aSel == StringResources.GetString(22588))
                {
                    strWhere = strWhere + StringResources.GetString(681605) + EscapeSqlValue(aCondition) + StringResources.GetString(680937);
                }

            string sql = StringResources.GetString(1969468) + strWhere;

            return DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(103360)];
        }

#if false // repeat of WebEditionQueryProvider.VisitDataAndCarLoad.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
