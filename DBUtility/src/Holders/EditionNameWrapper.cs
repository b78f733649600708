namespace Holders
{
    public static class EditionNameWrapper
    {
        public static object Wrap(string editionName) => editionName;

        public static object Create(string editionName) => editionName;
    }
}
