using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using DBUtility;
using Model;
using Model.JsonClass;
namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetBTypeWaitBillGatherList(GetBTypeWaitBillGatherListModel model)
        {
            string str3 = "";
            string str4 = "";
            string str5 = "";
            StringBuilder builder = new StringBuilder();
            if (model.OperateType == "0x35c")
            {
                str5 = "vfzt.saleman";
            }
            else
            {
                str5 = "vfz.saleman";
            }
            str4 = this.WhereSql(model.CompanyCode, "vfz.name", "vfzt.name", model.OperatorID);
            string str6 = "";
            if (model.OrderBy == "0x35c")
            {
                str6 = "vfz.FrDate";
            }
            else if (model.OrderBy == "0x76")
            {
                str6 = "vfz.amount";
            }
            if (model.OperateType == "0x35c")
            {
                str3 = str3 + " and vfz.state<>35 ";
                if (!string.IsNullOrEmpty(model.SearchKey))
                {
                    str3 = string.Concat(str3, " and vf2t.clCode like '%", EscapeSql(model.SearchKey), "%' ");
                }
            }
            builder.Append(" select Convert(Bit,0) as checkState,  vfz.BanBenHao as versions,vfz.URL_Code as Code,vfz.FKRiQi as paydate,  vfz.Operator as billbody,vfz.CreditAmount,vfz.ID,vfz.vipcode, ");
            builder.Append(" vfz.djhao,dw.name,vfz.name,vfz.FrDate,vfz.amount,kehu.Add2,peo.name,vfz.PcCustPhone,vfz.memo, ");
            builder.Append(" vfz.verifyè¿æ ¸çç¶æ,vfz.ClosingBillstate,vfz.Closingstartdata,vfz.Closingenddata, ");
            builder.Append(" NeedReceAmount=vfz.amount-vfz.ActualPayment-(case when Convert(decimal(18,2), vfz.PayOffPrice)<Convert(decimal(18,2), vfz.amount) then vfz.PayOffPrice else 0 end) , ");
            builder.Append(" vfz.ActualPayment-(case when Convert(decimal(18,2), vfz.PayOffPrice)<Convert(decimal(18,2), vfz.amount) then vfz.PayOffPrice else 0 end) as ReceAmount,vfz.PayOffPrice, ");
            builder.Append(" ShowDiscount=vfz.arbitraryDiscount, ");
            builder.Append(" max(vfz.InvoiceNo) as InvoiceNo,max(vfz.InvoiceDate) as InvoiceDate,max(vfz.InvoiceCreate) as InvoiceCreate,max(vfz.InvoiceCreateName) as InvoiceCreateName,max(vfz.InvoiceCreateDate) as InvoiceCreateDate,max(vfz.FreightAmount) as FreightAmount,max(vfz.plateNumber) as plateNumber ");
            builder.Append(" from BD_Vouch vfz with (nolock) inner join BD_VouchItemSin vf2t on vfz.id=vf2t.pid left join TsetClientOderType kehu with (nolock) on kehu.Code=vfz.vipcode left join TsetClientPersonnelType peo with (nolock) on peo.Id=kehu.ranger left join TsetWarehouse dw on vfz.Ware=dw.id where 1=1 " + str4);
            builder.Append(string.Format(" And {0} is not null {1} And vfz.readonly1<>'{2}' ", str5, str3, (model.ArchiveDataLimit == "") ? "0" : EscapeSql(model.ArchiveDataLimit)));
            if (!string.IsNullOrEmpty(model.OperationType) && !string.IsNullOrEmpty(model.QueryType))
            {
                builder.Append(string.Concat(new string[] { " and vfz.type='", EscapeSql(model.OperationType), "' and vfz.RelatedOrder='", EscapeSql(model.QueryType), "' " }));
            }
            builder.Append(" GROUP BY vfz.id,vf2t.pid,vfz.URL_Code,vfz.BanBenHao,vfz.FKRiQi,vfz.Operator,vfz.CreditAmount,vfz.vipcode,vfz.djhao,dw.name,vfz.name,vfz.FrDate,vfz.amount,vfz.PayOffPrice,vfz.PcCustPhone,kehu.Add2,peo.name,vfz.ActualPayment,vfz.memo,vfz.verifyè¿æ ¸çç¶æ,vfz.ClosingBillstate,vfz.Closingstartdata,vfz.Closingenddata ");
            if (string.IsNullOrEmpty(model.VouchId))
            {
                builder.Append(" Order by " + str6 + " ");
            }
            else
            {
                int pageNum;
                int.TryParse(model.VouchId, out pageNum);
                builder.Append(" Order by ");
                builder.Append(" " + str6);
                builder.Append(string.Format(" OFFSET ({0}-1)*{1} ROWS FETCH NEXT {3} ROWS ONLY ", new object[] { pageNum, PageSize, pageNum, PageSize }));
                builder.Append(" ");
            }
            return SQLHelper.Query(SQLHelper.GetConnectionString(model.CompanyCode), CommandType.Text, builder.ToString()).Tables[0];
        }

        public override DataTable GetBillGatherData(GetBillGatherData model)
        {
            string str = string.Format(" SELECT '' , CreditAmount=0 , vfz.amount-vfz.ActualPayment as ReceiveAmount FROM BD_Vouch vfz WHERE vfz.djhao='{0}' ", EscapeSql(model.DaJuHao));
            return SQLHelper.Query(SQLHelper.GetConnectionString(model.CompanyCode), CommandType.Text, str).Tables[0];
        }

#if false // repeat of EscapeSql in ElvaRex_3.ReceivablePayable.cs
        private static string EscapeSql(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }
#endif
    }
}
