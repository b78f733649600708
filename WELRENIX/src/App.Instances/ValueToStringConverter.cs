namespace App.Instances
{
    public static class ValueToStringConverter
    {
        public static string GetValue<T>(T value) => value.ToString();

        public static string Read<T>(T value) => value.ToString();

        public static string Call<T>(T value) => value.ToString();
    }
}
