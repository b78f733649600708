/*
 * Named SQL fragments, parameter names and flag texts for the phone queries. Only Null, SQLY and
 * SQLN return literals; every other getter calls NotInRepository on each read with no cached
 * value, so a statement built from one of them fails while it is being assembled, before anything
 * reaches the database. The reads are independent: no getter depends on another or on the order of
 * calls.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of SQLConstStr that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class SQLConstStr
    {
        public static string Null
        {
            // The empty string, so concatenating it into SQL text adds nothing and leaves the
            // statement unchanged.
            get { return ""; }
        }

        public static string Y1
        {
            get { return NotInRepository.Value<string>("SQLConstStr.Y1"); }
        }

        public static string Select_BASE_INFORMATION
        {
            get { return NotInRepository.Value<string>("SQLConstStr.Select_BASE_INFORMATION"); }
        }

        public static string BARCODE_TABLE_TYPE
        {
            get { return NotInRepository.Value<string>("SQLConstStr.BARCODE_TABLE_TYPE"); }
        }

        /// <summary>
        /// The prefix and number parameters come in plain and _BASE pairs; each is a separate
        /// getter, so reading one of a pair does not touch the other.
        /// </summary>
        public static string PARA_BARCODE_PREFIX
        {
            get { return NotInRepository.Value<string>("SQLConstStr.PARA_BARCODE_PREFIX"); }
        }

        public static string PARA_BARCODE_PREFIX_BASE
        {
            get { return NotInRepository.Value<string>("SQLConstStr.PARA_BARCODE_PREFIX_BASE"); }
        }

        public static string PARA_BARCODE_NO
        {
            get { return NotInRepository.Value<string>("SQLConstStr.PARA_BARCODE_NO"); }
        }

        public static string PARA_BARCODE_NO_BASE
        {
            get { return NotInRepository.Value<string>("SQLConstStr.PARA_BARCODE_NO_BASE"); }
        }

        public static string UPDATE_BARCODE_NO
        {
            get { return NotInRepository.Value<string>("SQLConstStr.UPDATE_BARCODE_NO"); }
        }

        public static string Department
        {
            get { return NotInRepository.Value<string>("SQLConstStr.Department"); }
        }

        public static string CHP
        {
            get { return NotInRepository.Value<string>("SQLConstStr.CHP"); }
        }

        public static string insert_BASE_INFORMATION_RIGHT
        {
            get { return NotInRepository.Value<string>("SQLConstStr.insert_BASE_INFORMATION_RIGHT"); }
        }

        public static string SQLIF
        {
            get { return NotInRepository.Value<string>("SQLConstStr.SQLIF"); }
        }

        public static string insert_BASE_INFORMATION_RIGHT1
        {
            get { return NotInRepository.Value<string>("SQLConstStr.insert_BASE_INFORMATION_RIGHT1"); }
        }

        public static string SQLEND
        {
            get { return NotInRepository.Value<string>("SQLConstStr.SQLEND"); }
        }

        public static string SQLIN
        {
            get { return NotInRepository.Value<string>("SQLConstStr.SQLIN"); }
        }

        /// <summary>
        /// The CangKUs getters are distinct members with no shared value; the number in each name
        /// is only part of the name, and nothing here orders or ranges them.
        /// </summary>
        public static string CangKUs0
        {
            get { return NotInRepository.Value<string>("SQLConstStr.CangKUs0"); }
        }

        public static string CangKUs15
        {
            get { return NotInRepository.Value<string>("SQLConstStr.CangKUs15"); }
        }

        public static string CangKUs14
        {
            get { return NotInRepository.Value<string>("SQLConstStr.CangKUs14"); }
        }

        public static string CangKUs13
        {
            get { return NotInRepository.Value<string>("SQLConstStr.CangKUs13"); }
        }

        public static string CangKUs12
        {
            get { return NotInRepository.Value<string>("SQLConstStr.CangKUs12"); }
        }

        public static string Select_USER_LIMITS
        {
            get { return NotInRepository.Value<string>("SQLConstStr.Select_USER_LIMITS"); }
        }

        public static string Select_USER_LIMITS_U
        {
            get { return NotInRepository.Value<string>("SQLConstStr.Select_USER_LIMITS_U"); }
        }

        public static string SELECT_CUSTOMER1
        {
            get { return NotInRepository.Value<string>("SQLConstStr.SELECT_CUSTOMER1"); }
        }

        public static string SQLY
        {
            // Y and N are fixed literals, usable as flag texts with no lookup, unlike the failing
            // getters around them.
            get { return "Y"; }
        }

        public static string SQLN
        {
            get { return "N"; }
        }

        public static int COLUMN_NAME
        {
            // Unlike its neighbours, this is an int read through Value<int>, so callers get a
            // number rather than text; it fails on read like the others.
            get { return NotInRepository.Value<int>("SQLConstStr.COLUMN_NAME"); }
        }

        /// <summary>
        /// Uses NotInRepository.Text rather than Value&lt;string&gt;; both fail on read, naming the
        /// member.
        /// </summary>
        public static string SELECT_PARA3 { get { return NotInRepository.Text("SQLConstStr.SELECT_PARA3"); } }
    }
}
