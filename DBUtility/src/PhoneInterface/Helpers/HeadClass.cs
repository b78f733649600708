namespace DBUtility.PhoneInterface
{
    internal static class HeadClass
    {
        /// <summary>The serial-number heads (not in this repository: reading one fails, naming it).</summary>
        internal static class Head
        {
            public static string ComSerialNoMake { get { return NotInRepository.Text("HeadClass.Head.ComSerialNoMake"); } }
        }

        /// <summary>The table a head stands for (how it is named is not in this repository).</summary>
        public static string GetTableNameAsAssemblyDescription(string head)
        {
            throw NotInRepository.Rule("HeadClass.GetTableNameAsAssemblyDescription");
        }
    }
}
