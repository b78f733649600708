namespace ClaHelp
{
    /// <summary>The ordering service's product (ptype) business object.</summary>
    public class App_Ptype
    {
    }
}
