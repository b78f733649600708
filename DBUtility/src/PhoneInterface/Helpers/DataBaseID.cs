namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of DataBaseID that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class DataBaseID
    {

        public static string DataBase { get { return NotInRepository.Text("DataBaseID.DataBase"); } }
    }
}
