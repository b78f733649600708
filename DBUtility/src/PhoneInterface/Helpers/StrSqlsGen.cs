namespace DBUtility.PhoneInterface
{
    /// <summary>A SQL text built up with +=, usable wherever text is.</summary>
    internal sealed class StrSqlsGen
    {
        private readonly string text;

        public StrSqlsGen() : this("")
        {
        }

        private StrSqlsGen(string text)
        {
            this.text = text ?? "";
        }

        public static StrSqlsGen operator +(StrSqlsGen sql, string more)
        {
            return new StrSqlsGen((sql == null ? "" : sql.text) + more);
        }

        public static implicit operator string(StrSqlsGen sql)
        {
            return sql == null ? "" : sql.text;
        }

        public override string ToString()
        {
            return text;
        }

        /// <summary>The parts of the request's stock filter as SQL (the filter's syntax is not in this repository).</summary>
        public static string[] DoRedress(string filter)
        {
            throw NotInRepository.Rule("StrSqlsGen.DoRedress");
        }
    }
}
