/*
 * Holds ten string filters for a task list query as a plain property bag.
 */
namespace Model.JsonClass
{
    public class GetManufactureTaskBillQueryOfBillList
    {
        public string DbName { get; set; }
        public string Language { get; set; }
        public string TaskType { get; set; }
        /// <summary>
        /// Neither EndDate nor BeginDate is parsed or compared here.
        /// </summary>
        public string EndDate { get; set; }
        public string Status { get; set; }
        public string BeginDate { get; set; }
        public string after_project_manager { get; set; }
        public string QueryType { get; set; }
        public string bill_no { get; set; }
        public string KeyWord { get; set; }
    }
}
