/*
 * Routes three car-dispatch requests to the data class PhoneOf picks for each. Two results are
 * wrapped by Reply into a HashObject, and IsJG returns its bool unwrapped.
 */
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    public partial class GetBusinessInReport
    {
        public HashObject DispatchAutoByInit(GetDispatchBillListModel param)
        {
            return Reply(PhoneOf(param).DispatchAutoByInit(param));
        }

        public bool IsJG(GetDispatchBillListModel model)
        {
            return PhoneOf(model).IsJG(model);
        }

        public HashObject GetCarDispatchFinishBillList(CarDispatchFinishBillListModel signs)
        {
            return Reply(PhoneOf(signs).GetCarDispatchFinishBillList(signs));
        }

    }
}
