namespace Holders
{
    public static class AuxUnitQuery
    {
    }
}
