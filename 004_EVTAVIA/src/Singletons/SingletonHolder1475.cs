namespace Singletons
{
    public static class SingletonHolder1475
    {
        public static ImeiKey<string> Invoke(string deviceImei) => new ImeiKey<string>(deviceImei);
    }
}
