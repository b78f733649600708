namespace DBUtility.WEBEditionName
{
    /// <summary>The goods type ids PunchListQuery leaves out of its stock list (the product's ids are not in this repository: reading one fails, naming it).</summary>
    internal static class PTypeType
    {
        public static int PrintingMakingTypeId { get { return NotInRepository.Value<int>("PTypeType.PrintingMakingTypeId"); } }
        public static int LaundryTypeId { get { return NotInRepository.Value<int>("PTypeType.LaundryTypeId"); } }
        public static int MakingCostsTypeId { get { return NotInRepository.Value<int>("PTypeType.MakingCostsTypeId"); } }
        public static int FabricTypeId { get { return NotInRepository.Value<int>("PTypeType.FabricTypeId"); } }
    }
}
