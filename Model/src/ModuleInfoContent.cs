namespace Model
{
    /// <summary>
    /// Ids of the console's data modules. The callers show no value: the constant holds its own name.
    /// </summary>
    public static class ModuleInfoContent
    {
        public const string CityXId = "CityXId";
    }
}
