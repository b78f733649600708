/*
 * Groups named values of two kinds. Some getters return a literal, such as "(", ",", " VALUES ", 0
 * or true. The rest pass their class-qualified name to NotInRepository.Value<string> or, for the
 * last two, to NotInRepository.Text. The literal parts join into SQL text, for example
 * L_PAREN_CHAR + "a,b" + R_PAREN_CHAR + COL_VALUES + L_PAREN_CHAR + "1,2" + R_PAREN_CHAR gives
 * "(a,b) VALUES (1,2)".
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of CONSTANT that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class CONSTANT
    {
        public static string SQL_SELECT_CAOGEN115
        {
            get { return NotInRepository.Value<string>("CONSTANT.SQL_SELECT_CAOGEN115"); }
        }

        /// <summary>
        /// 0 is the lowest index of a zero-based collection, the same number that NUM_ZERO returns.
        /// </summary>
        public static int COLLECTION_FIRST_TABLE
        {
            get { return 0; }
        }

        public static int NUM_ONE
        {
            get { return 1; }
        }

        public static string COL_V_GUID
        {
            get { return NotInRepository.Value<string>("CONSTANT.COL_V_GUID"); }
        }

        /// <summary>
        /// SPLITE_COMMON and COMMA_CHAR both return ",", so either one splits or joins the same
        /// lists.
        /// </summary>
        public static string SPLITE_COMMON
        {
            get { return ","; }
        }

        public static string COL_GPS_MODIFY_TIME
        {
            get { return NotInRepository.Value<string>("CONSTANT.COL_GPS_MODIFY_TIME"); }
        }

        public static string COL_GPS_CREATE_TIME
        {
            get { return NotInRepository.Value<string>("CONSTANT.COL_GPS_CREATE_TIME"); }
        }

        public static string COL_GPS
        {
            get { return NotInRepository.Value<string>("CONSTANT.COL_GPS"); }
        }

        public static string COL_DEFAULT_GPS_VALUES
        {
            get { return NotInRepository.Value<string>("CONSTANT.COL_DEFAULT_GPS_VALUES"); }
        }

        public static string SQL_INSERT_INTO_CAOGEN115
        {
            get { return NotInRepository.Value<string>("CONSTANT.SQL_INSERT_INTO_CAOGEN115"); }
        }

        public static string L_PAREN_CHAR
        {
            get { return "("; }
        }

        public static string R_PAREN_CHAR
        {
            get { return ")"; }
        }

        /// <summary>
        /// The space on both sides lets it sit directly between the column list and the value list
        /// without adding any separators.
        /// </summary>
        public static string COL_VALUES
        {
            get { return " VALUES "; }
        }

        public static string QUOTE_DOUBLE_CHAR
        {
            get { return NotInRepository.Value<string>("CONSTANT.QUOTE_DOUBLE_CHAR"); }
        }

        public static string SQL_UPDATE_CAOGEN115
        {
            get { return NotInRepository.Value<string>("CONSTANT.SQL_UPDATE_CAOGEN115"); }
        }

        public static string SEP_SPACE
        {
            get { return " "; }
        }

        public static string EQUAL_SIGN_STRING
        {
            get { return "="; }
        }

        public static string COMMA_CHAR
        {
            get { return ","; }
        }

        /// <summary>
        /// "WHERE " has a trailing space but no leading one, so the text before it must end in a
        /// space, for example by appending SEP_SPACE.
        /// </summary>
        public static string SQL_WHERE
        {
            get { return "WHERE "; }
        }

        public static string COL_BTYPE_CODE
        {
            get { return NotInRepository.Value<string>("CONSTANT.COL_BTYPE_CODE"); }
        }

        public static int NUM_ZERO
        {
            get { return 0; }
        }

        /// <summary>
        /// YES and NO are just true and false, wrapped as properties.
        /// </summary>
        public static bool YES
        {
            get { return true; }
        }

        public static bool NO
        {
            get { return false; }
        }

        /// <summary>
        /// This getter and the next go through NotInRepository.Text instead of Value&lt;string&gt;,
        /// though their keys follow the same "CONSTANT." naming.
        /// </summary>
        public static string COL_BTYPE_PURCHARSE_PRICE { get { return NotInRepository.Text("CONSTANT.COL_BTYPE_PURCHARSE_PRICE"); } }

        public static string COL_SHORT_NAME { get { return NotInRepository.Text("CONSTANT.COL_SHORT_NAME"); } }
    }
}
