/*
 * Waybill overloads on the order-line business class, keyed by employee number instead of a
 * database name. Each passes its arguments unchanged to the line data layer and returns its
 * result.
 */
using DBUtility.PhoneInterface;
using System;

namespace BLL.Interface
{
    public partial class Belrator_BillIndex_List
    {
        public bool Exists(int empNo, string waybillNumber)
        {
            return dal.Exists(empNo, waybillNumber);
        }

        public bool IsPrinted(int empNo, string waybillNumber)
        {
            return dal.IsPrinted(empNo, waybillNumber);
        }

        public int Add(string requestType, int empNo, Model.Belrator_BillIndex_List bigbag_model)
        {
            return dal.Add(requestType, empNo, bigbag_model);
        }

    }
}
