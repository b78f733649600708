using Holders;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override System.Data.DataTable GetBusinessTripData(string DbName, string BeginTime, string EndTime,
            string EtypeId, string BtypeId, string loginid, ref int count, int pageSize, int pageIndex)
        {
            DataTable dt = new DataTable();
            StringBuilder sqlWhere = new StringBuilder();
            string saleETID = "";//查询人员员工类型生成字符串 分割
            string companyCode = string.Empty;
            bool IsStatus = IntConstants.Get(306560) != 0;

            if ((string.IsNullOrEmpty(loginid) ? 1 : 0) == IntConstants.Get(306564))
            {
                IsStatus = checkIsCheckoutByLoginId(DbName, loginid);//是否限制仅看自己
                if (!IsStatus)
                {
                    companyCode = string.Format(StringResources.GetString(4612548), EscapeSqlLiteral(loginid));
                }
            }
            if ((string.IsNullOrEmpty(companyCode) ? 1 : 0) == IntConstants.Get(306568))
            {
                sqlWhere = sqlWhere.Append(companyCode);
            }
            if (BtypeId == "")
            {
                saleETID = saleETID + string.Format(StringResources.GetString(4613136), EscapeSqlLiteral(BtypeId));
            }
            if ((string.IsNullOrEmpty(EtypeId) ? 1 : 0) == IntConstants.Get(306572))
            {
                saleETID = saleETID + string.Format(StringResources.GetString(4613175), EscapeSqlLiteral(EtypeId));
            }
            sqlWhere.Append(StringResources.GetString(4613216));
            sqlWhere.Append(StringResources.GetString(4613404));
            sqlWhere.Append(StringResources.GetString(6077285));
            sqlWhere.Append(StringResources.GetString(4613812));
            sqlWhere.Append(StringResources.GetString(4613990));
            if ((IsStatus ? 1 : 0) == IntConstants.Get(306576))
            {
                sqlWhere.Append(StringResources.GetString(4614043));
            }
            sqlWhere.Append(StringResources.GetString(4614140));
            sqlWhere.Append(StringResources.GetString(4614165));
            sqlWhere.Append(StringResources.GetString(4614335));
            sqlWhere.Append(StringResources.GetString(4614418));
            sqlWhere.Append(StringResources.GetString(4614578));
            sqlWhere.Append(StringResources.GetString(4614796));
            sqlWhere.Append(StringResources.GetString(4614932));
            sqlWhere.Append(StringResources.GetString(4615001));
            sqlWhere.Append(StringResources.GetString(4615092));
            sqlWhere.Append(StringResources.GetString(4615272));
            string[] fieldArr = new string[IntConstants.Get(306580)];
            fieldArr[IntConstants.Get(306584)] = StringResources.GetString(4615379);
            fieldArr[IntConstants.Get(306588)] = EscapeSqlLiteral(BeginTime);
            fieldArr[IntConstants.Get(306592)] = StringResources.GetString(4615454);
            fieldArr[IntConstants.Get(306596)] = EscapeSqlLiteral(EndTime);
            fieldArr[IntConstants.Get(306600)] = StringResources.GetString(4456035);
            sqlWhere.Append(String.Concat(fieldArr));
            sqlWhere.Append(StringResources.GetString(35630) + saleETID);
            sqlWhere.Append(StringResources.GetString(4615525));
            sqlWhere.Append(StringResources.GetString(4615586));
            sqlWhere.Append(StringResources.GetString(4615595));
            sqlWhere.Append(StringResources.GetString(4615646));
            sqlWhere.Append(StringResources.GetString(4615723));
            sqlWhere.Append(StringResources.GetString(4616073));
            if ((IsStatus ? 1 : 0) == IntConstants.Get(306604))
            {
                sqlWhere.Append(StringResources.GetString(4616116));
            }
            Dictionary<string, object> pList = new Dictionary<string, object>
            {
                {StringResources.GetString(28677), IntConstants.Get(306608) != 0},
                {StringResources.GetString(28702), pageIndex},
                {StringResources.GetString(28723), pageSize}
            };
            Dictionary<string, object> diction = pList;
            return DtHelper.GetWebSQLHelper(DbName).ExecuteSqlForDataTable(sqlWhere.ToString(), dt, diction);
        }

        /// <summary>
        /// 获取拜访类型列表
        /// </summary>
        public override DataTable LookBTypeNote(LookBTypeNoteRootObject m)
        {
            DataTable dt = new DataTable();
            string sqlwhere = "";

            if ((string.IsNullOrEmpty(m.BTypeID) ? 1 : 0) == IntConstants.Get(306612))
            {
                sqlwhere = StringResources.GetString(4616153) + EscapeSqlLiteral(m.BTypeID) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(m.BillType) ? 1 : 0) == IntConstants.Get(306616))
            {
                sqlwhere = sqlwhere + StringResources.GetString(4616222) + EscapeSqlLiteral(m.BillType) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(m.BeginDate) ? 1 : 0) == IntConstants.Get(306620))
            {
                string[] parts = new string[IntConstants.Get(306624)];
                parts[IntConstants.Get(306628)] = sqlwhere;
                parts[IntConstants.Get(306632)] = StringResources.GetString(4616287);
                parts[IntConstants.Get(306636)] = EscapeSqlLiteral(m.BeginDate);
                parts[IntConstants.Get(306640)] = StringResources.GetString(4616320);
                parts[IntConstants.Get(306644)] = EscapeSqlLiteral(m.EndDate);
                parts[IntConstants.Get(306648)] = StringResources.GetString(28787);
                sqlwhere = string.Concat(parts);
            }
            if ((string.IsNullOrEmpty(m.BillNumberId) ? 1 : 0) == IntConstants.Get(306652))
            {
                sqlwhere = sqlwhere + StringResources.GetString(4616355) + EscapeSqlLiteral(m.BillNumberId) + StringResources.GetString(28787);
            }
            if ((string.IsNullOrEmpty(m.ETypeID) ? 1 : 0) == IntConstants.Get(306656))
            {
                sqlwhere = sqlwhere + StringResources.GetString(4616380) + EscapeSqlLiteral(m.ETypeID) + StringResources.GetString(28787);
            }

            string swhere = this.GetLimitTable(m.DbName, StringResources.GetString(4292325), StringResources.GetString(4616453), m.LoginID);

            string ETypes = string.Empty;
            string[] typeValues = new string[IntConstants.Get(306660)];
            typeValues[IntConstants.Get(306664)] = StringResources.GetString(151408);
            typeValues[IntConstants.Get(306668)] = StringResources.GetString(270864);
            if ((typeValues.Contains(m.LoginID) ? 1 : 0) == IntConstants.Get(306672))
            {
                ETypes = string.Format(StringResources.GetString(4616506), EscapeSqlLiteral(m.LoginID));
            }
            string[] sqlParts = new string[IntConstants.Get(306676)];
            sqlParts[IntConstants.Get(306680)] = StringResources.GetString(6080741);
            sqlParts[IntConstants.Get(306684)] = ETypes;
            sqlParts[IntConstants.Get(306688)] = StringResources.GetString(4618678);
            sqlParts[IntConstants.Get(306692)] = swhere;
            sqlParts[IntConstants.Get(306696)] = StringResources.GetString(7213988);
            sqlParts[IntConstants.Get(306700)] = sqlwhere;
            sqlParts[IntConstants.Get(306704)] = StringResources.GetString(4619039);
            string sqlStr = string.Concat(sqlParts);
            return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(m.DbName),
                sqlStr, dt);
        }

#if false // repeat of EscapeSqlLiteral in ElvaRex_3.OriginBillCollection.cs
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
