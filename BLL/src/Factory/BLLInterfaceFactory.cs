using BLL.Interface;
using System;

namespace BLL.Factory
{
    /// <summary>
    /// New business objects for the web service (VIP cards, serial numbers, customers, plans, diaries, bills).
    /// </summary>
    public static class BLLInterfaceFactory
    {
        public static GetVipCard GetGetVipCard()
        {
            return new GetVipCard();
        }

        public static GetGoodsNumber GetGetGoodsNumber()
        {
            return new GetGoodsNumber();
        }

        public static AddBtypeBLL GetAddBtypeBLL()
        {
            return new AddBtypeBLL();
        }

        public static Plan GetPlan()
        {
            return new Plan();
        }

        public static SubmitBill GetSubmitBill()
        {
            return new SubmitBill();
        }

        public static Daily GetDaily()
        {
            return new Daily();
        }

    }
}
