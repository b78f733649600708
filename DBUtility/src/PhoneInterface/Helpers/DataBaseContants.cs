/*
 * Exposes a fixed set of string-valued entries under numeric names. Each getter computes its
 * result on every read through a NotInRepository helper, and nothing is cached in the class. The
 * key passed is the class name plus the property name. The entries fall into two groups by helper:
 * the first group reads through NotInRepository.Value<string>, and the later one-line group reads
 * through NotInRepository.Text, so each group behaves exactly as its helper does.
 */
namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of DataBaseContants that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class DataBaseContants
    {
        /// <summary>
        /// The key literal must match the property name digit for digit; a copied property with an
        /// unchanged key would report the wrong entry.
        /// </summary>
        public static string SQLServer8185058
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer8185058"); }
        }

        public static string SQLServer8187028
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer8187028"); }
        }

        public static string SQLServer7705533
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer7705533"); }
        }

        public static string SQLServer30185
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer30185"); }
        }

        public static string SQLServer8187745
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer8187745"); }
        }

        /// <summary>
        /// The properties are static and have no backing field, so reading one repeatedly repeats
        /// the helper call each time.
        /// </summary>
        public static string SQLServer8190503
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer8190503"); }
        }

        public static string SQLServer8192446
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer8192446"); }
        }

        public static string SQLServer22588
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer22588"); }
        }

        public static string SQLServer4570183
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer4570183"); }
        }

        public static string SQLServer114708
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer114708"); }
        }

        public static string SQLServer4570222
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer4570222"); }
        }

        /// <summary>
        /// The order of the properties has no effect: each entry is found only by its own key text,
        /// so entries can be moved freely.
        /// </summary>
        public static string SQLServer114722
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer114722"); }
        }

        public static string SQLServer4570263
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer4570263"); }
        }

        public static string SQLServer24680
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer24680"); }
        }

        public static string SQLServer4570308
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer4570308"); }
        }

        public static string SQLServer114747
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer114747"); }
        }

        public static string SQLServer4570351
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer4570351"); }
        }

        /// <summary>
        /// Value&lt;string&gt; fixes the result type at the call, so changing a property to another
        /// type means changing both the declared type and the type argument together.
        /// </summary>
        public static string SQLServer24444
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer24444"); }
        }

        public static string SQLServer4570396
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer4570396"); }
        }

        public static string SQLServer8192521
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer8192521"); }
        }

        public static string SQLServer8192578
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer8192578"); }
        }

        public static string SQLServer8195622
        {
            get { return NotInRepository.Value<string>("DataBaseContants.SQLServer8195622"); }
        }

        /// <summary>
        /// From here on, each entry is a single-line property that reads through Text instead of
        /// Value&lt;string&gt;. A new entry should copy the form of the group it joins so that it
        /// goes through the same helper.
        /// </summary>
        public static string SQLServer4292149 { get { return NotInRepository.Text("DataBaseContants.SQLServer4292149"); } }

        public static string SQLServer4292255 { get { return NotInRepository.Text("DataBaseContants.SQLServer4292255"); } }

        public static string SQLServer4292291 { get { return NotInRepository.Text("DataBaseContants.SQLServer4292291"); } }

        public static string SQLServer4292325 { get { return NotInRepository.Text("DataBaseContants.SQLServer4292325"); } }

        public static string SQLServer4569967 { get { return NotInRepository.Text("DataBaseContants.SQLServer4569967"); } }

        public static string SQLServer4570013 { get { return NotInRepository.Text("DataBaseContants.SQLServer4570013"); } }

        public static string SQLServer4570164 { get { return NotInRepository.Text("DataBaseContants.SQLServer4570164"); } }

        public static string SQLServer5995654 { get { return NotInRepository.Text("DataBaseContants.SQLServer5995654"); } }

        public static string SQLServer7162653 { get { return NotInRepository.Text("DataBaseContants.SQLServer7162653"); } }

        /// <summary>
        /// Renaming a property here changes the name callers use, while the key literal stays as
        /// typed until it is edited.
        /// </summary>
        public static string SQLServer8192429 { get { return NotInRepository.Text("DataBaseContants.SQLServer8192429"); } }
    }
}
