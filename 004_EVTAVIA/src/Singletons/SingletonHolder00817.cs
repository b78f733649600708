namespace Singletons
{
    public static class SingletonHolder00817
    {
        public static bool Call(string editionName, string name) => editionName == name;
    }
}
