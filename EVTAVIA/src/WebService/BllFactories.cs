namespace EVTAVIA
{
    /// <summary>Makes the bill-index business class for the production/sales day report.</summary>
    public static class factory_Belrator_BillIndex
    {
        public static BLL.Interface.Belrator_BillIndex GetBelrator_BillNewInstance()
        {
            return new BLL.Interface.Belrator_BillIndex();
        }
    }

    /// <summary>Makes the bill-submission business class for the production/sales day report.</summary>
    public static class factoryISubmitBill
    {
        public static BLL.Interface.SubmitBill GetSubmitBillInstance()
        {
            return new BLL.Interface.SubmitBill();
        }
    }
}
