namespace EVTAVIA.Controllers
{
    public partial class BaseController
    {
        /// <summary>The request's applicant as the approval (QuariMex) pages read it: context.User.ApplyUserName.</summary>
        public RequestContext context
        {
            get { return new RequestContext { User = new RequestContext.Applicant { ApplyUserName = TicketUserName, ApplyUserFullName = TicketUserName } }; }
        }

        /// <summary>The account set (database) whose tables a list page reads.</summary>
        public string DataSource
        {
            get { return TicketDbName; }
        }

        public class RequestContext
        {
            public Applicant User { get; set; }

            public class Applicant
            {
                public string ApplyUserName { get; set; }
                public string ApplyUserFullName { get; set; }
            }
        }
    }
}
