/*
 * Gives the phone classes their Const values as static read-only properties with no backing
 * fields, so nothing is stored here and the properties can be read in any order. Three int
 * properties return literals computed in place. Every other getter passes a key, "Const." followed
 * by the property name, to NotInRepository.Value<T> or NotInRepository.Text and returns what that
 * call gives. The key is a literal string, so renaming a property leaves its old name in the key,
 * and any failure names the key as typed.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of Const that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class Const
    {
        /// <summary>
        /// The getter holds no field, so each access calls NotInRepository again; a caller that
        /// needs the value several times can keep it in a local.
        /// </summary>
        public static string constText
        {
            get { return NotInRepository.Value<string>("Const.constText"); }
        }

        /// <summary>
        /// One of the three literal properties: it returns 1 and never calls NotInRepository.
        /// </summary>
        public static int constTrueValue
        {
            get { return 1; }
        }

        /// <summary>
        /// The type argument int makes Value&lt;int&gt; return an int directly, so callers get a
        /// number rather than text to parse.
        /// </summary>
        public static int constFZW
        {
            get { return NotInRepository.Value<int>("Const.constFZW"); }
        }

        /// <summary>
        /// Returns 0 as a literal, as ConstBack.RDTABLE_0 and CommonStr.sInt32_0 also do; changing
        /// one of them does not change the others.
        /// </summary>
        public static int constZeroValue
        {
            get { return 0; }
        }

        public static string constPDA
        {
            get { return NotInRepository.Value<string>("Const.constPDA"); }
        }

        public static int constLang
        {
            get { return NotInRepository.Value<int>("Const.constLang"); }
        }

        public static string constFPR
        {
            get { return NotInRepository.Value<string>("Const.constFPR"); }
        }

        public static string constBPGGXH
        {
            get { return NotInRepository.Value<string>("Const.constBPGGXH"); }
        }

        public static string constBPYS
        {
            get { return NotInRepository.Value<string>("Const.constBPYS"); }
        }

        public static string constZPSL
        {
            get { return NotInRepository.Value<string>("Const.constZPSL"); }
        }

        /// <summary>
        /// Returns 20 as a literal, with no lookup.
        /// </summary>
        public static int constTwentyValue
        {
            get { return 20; }
        }

        /// <summary>
        /// The constOpp string properties differ only in name and key. Each key repeats its
        /// property's digits, so a mistyped digit in either place makes the name and the key
        /// disagree.
        /// </summary>
        public static string constOpp1036972
        {
            get { return NotInRepository.Value<string>("Const.constOpp1036972"); }
        }

        public static string constOpp1036975
        {
            get { return NotInRepository.Value<string>("Const.constOpp1036975"); }
        }

        public static string constOpp10361051
        {
            get { return NotInRepository.Value<string>("Const.constOpp10361051"); }
        }

        public static string constOpp1036794
        {
            get { return NotInRepository.Value<string>("Const.constOpp1036794"); }
        }

        public static string constOpp1036935
        {
            get { return NotInRepository.Value<string>("Const.constOpp1036935"); }
        }

        public static string constOpp1037194
        {
            get { return NotInRepository.Value<string>("Const.constOpp1037194"); }
        }

        public static string constOpp1037564
        {
            get { return NotInRepository.Value<string>("Const.constOpp1037564"); }
        }

        public static string constOpp1036573
        {
            get { return NotInRepository.Value<string>("Const.constOpp1036573"); }
        }

        public static string constOpp1000053
        {
            get { return NotInRepository.Value<string>("Const.constOpp1000053"); }
        }

        public static string constTrueSign
        {
            get { return NotInRepository.Value<string>("Const.constTrueSign"); }
        }

        public static string constOpp1037942
        {
            get { return NotInRepository.Value<string>("Const.constOpp1037942"); }
        }

        public static string constOpp1038012
        {
            get { return NotInRepository.Value<string>("Const.constOpp1038012"); }
        }

        public static string constOpp1038071
        {
            get { return NotInRepository.Value<string>("Const.constOpp1038071"); }
        }

        public static string constOpp22384
        {
            get { return NotInRepository.Value<string>("Const.constOpp22384"); }
        }

        public static string constOpp1038136
        {
            get { return NotInRepository.Value<string>("Const.constOpp1038136"); }
        }

        public static string constOpp1038145
        {
            get { return NotInRepository.Value<string>("Const.constOpp1038145"); }
        }

        public static string constOpp115701
        {
            get { return NotInRepository.Value<string>("Const.constOpp115701"); }
        }

        public static string constOpp8262
        {
            get { return NotInRepository.Value<string>("Const.constOpp8262"); }
        }

        public static string constOpp8263
        {
            get { return NotInRepository.Value<string>("Const.constOpp8263"); }
        }

        public static string constOpp8264
        {
            get { return NotInRepository.Value<string>("Const.constOpp8264"); }
        }

        public static string constOpp8265
        {
            get { return NotInRepository.Value<string>("Const.constOpp8265"); }
        }

        /// <summary>
        /// Read through Value&lt;string&gt; like the others; its text is whatever that call returns
        /// and is not built in this class.
        /// </summary>
        public static string constEightBlank
        {
            get { return NotInRepository.Value<string>("Const.constEightBlank"); }
        }

        public static string constOpp114081
        {
            get { return NotInRepository.Value<string>("Const.constOpp114081"); }
        }

        /// <summary>
        /// These int constOpp properties use Value&lt;int&gt;, unlike the string ones above, so
        /// changing a property's type means changing the type argument as well.
        /// </summary>
        public static int constOpp1001966
        {
            get { return NotInRepository.Value<int>("Const.constOpp1001966"); }
        }

        public static int constOpp1002308
        {
            get { return NotInRepository.Value<int>("Const.constOpp1002308"); }
        }

        public static int constOpp1002314
        {
            get { return NotInRepository.Value<int>("Const.constOpp1002314"); }
        }

        /// <summary>
        /// This property and the two after it call NotInRepository.Text with the key rather than
        /// Value&lt;string&gt;; both give a string, so callers see the same type either way.
        /// </summary>
        public static string constDocument { get { return NotInRepository.Text("Const.constDocument"); } }

        public static string constOpp1002895 { get { return NotInRepository.Text("Const.constOpp1002895"); } }

        public static string constOpp1035828 { get { return NotInRepository.Text("Const.constOpp1035828"); } }
    }
}
