using DBUtility;
using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder126
    {
        public static bool Run(DispatchBillPubClass billPub, DispatchWriteGraspBillModel model) => billPub.DispatchWriteGraspBill(model);
    }
}
