namespace Holders
{
    public static class Holder073
    {
        public static int ToInt32(object value) => System.Convert.ToInt32(value);

        public static int ToInt(object value) => System.Convert.ToInt32(value);

        public static int ToNumber(object value) => System.Convert.ToInt32(value);

        public static int Convert(object value) => System.Convert.ToInt32(value);

        public static int Invoke(object value) => System.Convert.ToInt32(value);
    }
}
