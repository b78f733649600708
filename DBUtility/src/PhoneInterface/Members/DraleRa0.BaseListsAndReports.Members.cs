namespace DBUtility.PhoneInterface
{
    public partial class DraleRa0
    {
        /// <summary>
        /// The program's text (SQL, column names, messages) kept under a number in its language
        /// resources (hidden text: the table is not in this repository, so reading fails, naming it).
        /// </summary>
        private string Lan(string id)
        {
            return NotInRepository.Text("Lan(" + id + ")");
        }
    }
}
