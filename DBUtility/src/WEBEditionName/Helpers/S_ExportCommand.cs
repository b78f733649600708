/*
 * Named SQL pieces exposed as read-only static properties. Each getter calls
 * NotInRepository.Value<string> on every access, with the key "S_ExportCommand." followed by its
 * own member name. Nothing is cached in this class.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of IxreDex_12_0's promotion tables; the texts are not in this repository, so each fails naming itself.</summary>
    internal static class S_ExportCommand
    {
        /// <summary>
        /// The keys are string literals, not nameof, so renaming a property leaves its key
        /// unchanged; keep the two in step by hand.
        /// </summary>
        public static string CreateTables { get { return NotInRepository.Value<string>("S_ExportCommand.CreateTables"); } }

        public static string CreateTable { get { return NotInRepository.Value<string>("S_ExportCommand.CreateTable"); } }

        public static string Column { get { return NotInRepository.Value<string>("S_ExportCommand.Column"); } }

        public static string ColumnNot { get { return NotInRepository.Value<string>("S_ExportCommand.ColumnNot"); } }

        public static string NewNot { get { return NotInRepository.Value<string>("S_ExportCommand.NewNot"); } }

        /// <summary>
        /// The key keeps the member's trailing underscore exactly: "S_ExportCommand.NewPK_".
        /// </summary>
        public static string NewPK_ { get { return NotInRepository.Value<string>("S_ExportCommand.NewPK_"); } }

        public static string CON { get { return NotInRepository.Value<string>("S_ExportCommand.CON"); } }

        public static string ON { get { return NotInRepository.Value<string>("S_ExportCommand.ON"); } }

        public static string PRIMARY { get { return NotInRepository.Value<string>("S_ExportCommand.PRIMARY"); } }

        public static string CreateTablesEnd { get { return NotInRepository.Value<string>("S_ExportCommand.CreateTablesEnd"); } }
    }
}
