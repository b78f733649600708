using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    public partial class Belrator_BillIndex
    {
        public HashObject UpLoadBtyBcard(HeaderData header, ReportBodyData body)
        {
            return Reply(dal.UpLoadBtyBcard(header, body));
        }

        public bool Exists(int empNo, string waybillNumber)
        {
            return dal.Exists(empNo, waybillNumber);
        }

        public bool IsPrinted(int empNo, string waybillNumber)
        {
            return dal.IsPrinted(empNo, waybillNumber);
        }

        public int Add(int empNo, RootObject.DataInfo data, string requestType)
        {
            return dal.Add(empNo, data, requestType);
        }

        public string GetBillByEntityID_TypeIDAsDate(Guid guid, string timeYesterdayStr)
        {
            return dal.GetBillByEntityID_TypeIDAsDate(guid, timeYesterdayStr);
        }

    }
}
