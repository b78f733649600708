namespace EVTAVIA.Controllers
{
    /// <summary>Product tags: their statements are not in this repository.</summary>
    public class wlt_tagsBLL
    {
        public static readonly wlt_tagsBLL instance = new wlt_tagsBLL();

        public int DeleteTags(object userId, string resIds) { throw Lacking.Of("wlt_tagsBLL.DeleteTags"); }
        public int SaveTagSetting(int userId, object data) { throw Lacking.Of("wlt_tagsBLL.SaveTagSetting"); }
    }
}
