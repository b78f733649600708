namespace DBUtility.WEBEditionName
{
    /// <summary>The edition and dispatch bill kinds of ElvaRex_3's carload map (the product's values are not in this repository: reading one fails, naming it).</summary>
    internal static class Constant
    {
        public static string EditionName { get { return NotInRepository.Text("Constant.EditionName"); } }
        public static string DispatchBillType { get { return NotInRepository.Text("Constant.DispatchBillType"); } }
        public static string DispatchBillTypeNoX { get { return NotInRepository.Text("Constant.DispatchBillTypeNoX"); } }
    }
}
