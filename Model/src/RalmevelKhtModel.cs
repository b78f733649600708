namespace Model
{
    /// <summary>
    /// The same request models as WltKhtModel under the name some callers use: Model.RalmevelKhtModel.GetKHTPtypeModel
    /// is the inherited nested class WltKhtModel.GetKHTPtypeModel, so overrides written with either name match.
    /// </summary>
    public class RalmevelKhtModel : WltKhtModel
    {
    }
}
