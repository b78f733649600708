namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of ConstantProduce that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class ConstantProduce
    {
        public static object[] V_Type回收
        {
            get { return NotInRepository.Value<object[]>("ConstantProduce.V_Type回收"); }
        }

        public static string 退回原因
        {
            get { return NotInRepository.Value<string>("ConstantProduce.退回原因"); }
        }
    }
}
