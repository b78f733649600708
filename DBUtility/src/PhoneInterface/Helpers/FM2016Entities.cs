namespace DBUtility.PhoneInterface
{
    /// <summary>The HH service edition's context of a city's database (its dispatch orders).</summary>
    internal class FM2016Entities : DbContext
    {
        /// <summary>A context on the city's database <paramref name="cityDb"/> (a database name or connection string).</summary>
        public FM2016Entities(string cityDb)
            : base(cityDb)
        {
        }
    }
}
