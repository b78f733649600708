namespace EVTAVIA.Controllers
{
    /// <summary>Product tags: deleting tags is not in this repository.</summary>
    public class wlt_tagsBLL
    {
        public static readonly wlt_tagsBLL instance = new wlt_tagsBLL();

        public int DeleteTags(object userId, string resIds) { throw Lacking.Of("wlt_tagsBLL.DeleteTags"); }
    }
}
