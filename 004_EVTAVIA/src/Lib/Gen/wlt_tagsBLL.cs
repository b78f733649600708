namespace EVTAVIA.Controllers
{
    /// <summary>Product tags: saving a tag setting is the edition's SaveTagSetting; deleting tags is not in this repository.</summary>
    public class wlt_tagsBLL
    {
        public static readonly wlt_tagsBLL instance = new wlt_tagsBLL();

        public int DeleteTags(object userId, string resIds) { throw Lacking.Of("wlt_tagsBLL.DeleteTags"); }
        public int SaveTagSetting(int userId, object data) { return Editions.Web().SaveTagSetting((Model.Web_Query.SaveTagSettingModel)data); }
    }
}
