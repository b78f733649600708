namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// A numbered table of the program's SQL fragments (ERPV3IIChanDB_98.html2[n] and the like).
    /// The table is not part of this repository, so reading an entry fails, naming it.
    /// </summary>
    internal sealed class HiddenTextTable
    {
        private readonly string name;

        public HiddenTextTable(string name)
        {
            this.name = name;
        }

        public string this[int index]
        {
            get { return NotInRepository.Text(name + "[" + index + "]"); }
        }
    }
}
