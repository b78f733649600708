namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of BaseModel that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class BaseModel
    {
        public static string Dispatch
        {
            get { return NotInRepository.Value<string>("BaseModel.Dispatch"); }
        }

        public static string REFRETURN
        {
            get { return NotInRepository.Value<string>("BaseModel.REFRETURN"); }
        }

        public static string ORDERS
        {
            get { return NotInRepository.Value<string>("BaseModel.ORDERS"); }
        }
    }
}
