namespace DBUtility.PhoneInterface
{
    /// <summary>The values of the @parameters of the phone login check (ERP A8), in the order the SQL names them (see ValueList).</summary>
    internal class StringQuad<T1, T2, T3, T4> : ValueList<object>
    {
        public StringQuad(T1 value1, T2 value2, T3 value3, T4 value4)
            : base((object)value1, (object)value2, (object)value3, (object)value4)
        {
        }
    }
}
