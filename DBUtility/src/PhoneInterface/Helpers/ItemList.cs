namespace DBUtility.PhoneInterface
{
    /// <summary>The values of the @parameters of the supplier/customer balance query (ERP A8), in the order the SQL names them (see ValueList).</summary>
    internal class ItemList<T> : ValueList<object>
    {
        public ItemList(T value)
            : base((object)value)
        {
        }
    }
}
