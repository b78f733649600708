namespace App.Instances
{
    public static class StringLengthReader
    {
        public static int Run(string value) => value.Length;

        public static int Invoke(string value) => value.Length;
    }
}
