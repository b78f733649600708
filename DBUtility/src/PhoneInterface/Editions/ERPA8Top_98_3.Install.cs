namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3
    {
        /// <summary>
        /// This edition's default user permission set (the script its installer runs). Its text is
        /// not in this repository: reading it fails, naming it.
        /// </summary>
        protected string ora8bg25
        {
            get { return NotInRepository.Text("ERPA8Top_98_3.ora8bg25"); }
        }
    }
}
