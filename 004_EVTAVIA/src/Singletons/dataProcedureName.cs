namespace Singletons
{
    public static class dataProcedureName
    {
    }
}
