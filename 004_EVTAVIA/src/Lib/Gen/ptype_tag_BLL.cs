using System;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public class ptype_tag_BLL
    {
        public string mySqlConnStr { get; set; }

        public ptype_tag_BLL(string mySqlConnStr)
        {
        }

        public void DeletePtypeAllTag(string ptypeID, Controller ctl)
        {
            Editions.Web().DeletePtypeAllTag(ptypeID, LoginTicket.Current.DbName);
        }
    }
}
