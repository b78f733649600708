/*
 * Assembles SQL for sale and restock data and for stock selection from fixed fragments that
 * DESEncrypt.DESDecrypt turns back into text. Each query is prefixed with database-switch text
 * from ERPSqlGet, where ReplaceDBName puts DBName into that text. The combined batch runs through
 * SqlHelper.ExecuteDataTable. GetDlySaleAndBakDlyOrderN also mixes in delivery account info from
 * GetDlyAccInfo and the caller's where text.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        #region 95332采购发货单补齐
        /// <summary>
        /// 获取销售和补货信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="DBName"></param>
        /// <param name="dispatchBillType">发货单类型</param>
        /// <returns></returns>
        public override DataTable GetDlySaleAndBakDlyOrderN(string where, string DBName, string dispatchBillType)
        {
            string sql = string.Empty;
            string BrandType = string.Empty;
            // Whether dispatchBillType equals Variable.PUR_DlyOrder picks the brand fragment here.
            // The same test also picks the parts in slots 1 and 7 below.
            if (dispatchBillType == Variable.PUR_DlyOrder)//采购发货单
            {
                BrandType = DESEncrypt.DESDecrypt("9830469C3EBD4AEC3DFF7A46AFCED5986C");
            }
            else
            {
                BrandType = DESEncrypt.DESDecrypt("ECB2597C7297AB54C59ADC69020A83A4");
            }

            //发货单实体
            string ords = "";
            // Entries 1, 2, 4 and 5 are read, so the returned array must hold at least six
            // entries. Entries 1 and 2 are used as they are when set. Otherwise a template is
            // filled from entries 4 and 5.
            string[] dlyInfo = GetDlyAccInfo(DBName);
            if (!CommonFun.StringIsNullOrEmpty(dlyInfo[1]))
            {
                ords += dlyInfo[1];
            }
            else
            {
                ords += string.Format(DESEncrypt.DESDecrypt("99C49966CC490252A838DB532FF53565"), dlyInfo[4], dlyInfo[5]);
            }

            if (!CommonFun.StringIsNullOrEmpty(dlyInfo[2]))
            {
                ords += dlyInfo[2];
            }
            else
            {
                ords += string.Format(DESEncrypt.DESDecrypt("C9951F22CB3F7DB2D7652BA95F653284"), dlyInfo[4], dlyInfo[5]);
            }
            // The nine parts are joined, and the result is used as a format template. Braces
            // inside ords or the decrypted parts therefore act as placeholders, and only where
            // fills them.
            string[] tmpArr = new string[9];
            tmpArr[0] = DESEncrypt.DESDecrypt("7D300FFB1766F4181D192A5D6AE9F41D");
            tmpArr[1] = dispatchBillType == Variable.PUR_DlyOrder ? DESEncrypt.DESDecrypt("4081AC552B6F471FB6AF7A2886967691") : DESEncrypt.DESDecrypt("A3B58A8A0E78D52A7B7248535C9B59E7");
            tmpArr[2] = DESEncrypt.DESDecrypt("74BE8F8D94476CA72290AE5FFCC69243");
            tmpArr[3] = ords;
            tmpArr[4] = DESEncrypt.DESDecrypt("87415A75BA1011385A037E7A207CD855");
            tmpArr[5] = BrandType;
            tmpArr[6] = DESEncrypt.DESDecrypt("17B2F1A6A4B715CE859A8CA07C8C051F");
            // For purchase dispatch bills this slot is empty, so that fragment is left out.
            tmpArr[7] = dispatchBillType == Variable.PUR_DlyOrder ? "" : DESEncrypt.DESDecrypt("F61EDFB22F813FA104A759767817EF47");
            tmpArr[8] = DESEncrypt.DESDecrypt("2E38A83F879BAECF4B044F88538166BE");
            sql = string.Format(CommonFun.StringJoin(tmpArr), where);
            // The database-switch prefix and the query run as one batch on a single call.
            return SqlHelper.ExecuteDataTable(ERPSqlGet.ReplaceDBName(ERPSqlGet.GetUsingDBSql(DBName), DBName) + sql);
        }
        #endregion

        #region 101429条形码助手入库
        /// <summary>
        /// 获取商品选择的结果集
        /// </summary>
        /// <param name="STypeID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetStockSelect(string STypeID,string DBName)
        {
            // The query is a fixed decrypted fragment. Only DBName changes it, through the prefix.
            return SqlHelper.ExecuteDataTable(ERPSqlGet.ReplaceDBName(ERPSqlGet.GetUsingDBSql(DBName), DBName) + DESEncrypt.DESDecrypt("569C1F70B9F64A8ADC6FC355B937C900C0ABFA6C4C8627B8"));
        }

        /// <summary>
        /// 根据msType获取商品选择的结果集
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="stypeId"></param>
        /// <returns></returns>
        public override DataTable GetStockSelectN(string DBName, string stypeId)
        {
            // This works like GetStockSelect but decrypts a different fixed fragment.
            return SqlHelper.ExecuteDataTable(ERPSqlGet.ReplaceDBName(ERPSqlGet.GetUsingDBSql(DBName), DBName) + DESEncrypt.DESDecrypt("569C1F70B9F64A8ADDD8D24FCD510268F81FD9D7DAC84C74"));
        }
        #endregion
    }
}
