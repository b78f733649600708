using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0073
    {
        public static bool Invoke(BasePhoneInterface self, GetDispatchBillListModel model, string billType, string billId) => self.GetDispatchBillListSubBtype(model, billType, billId);
        public static bool UpdateState(BasePhoneInterface self, GetDispatchBillListModel model, string billType, string billId) => self.GetDispatchBillListSubBtype(model, billType, billId);
    }
}
