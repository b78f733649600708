/*
 * Fetches a user list from an encrypted info URL and turns each returned row into a UserPCZTModel
 * stamped with pcid, patrol mode "2" and the current time. It then posts the list as encrypted
 * JSON to SaveUserPCforBXRY and returns the server's reply.
 */
using System;
using System.Data;

using System.Data.Common;
using System.Collections.Generic;
using WoolMessage;
using System.Windows.Forms;
using Common;
using ClassLibraryMD;
namespace WELRENIX
{
    public partial class Install
    {
        private string GetZT(string WXSerUrl, string Virtual,string pcid)
        {
            List<UserPCZTModel> ZTPCList = new List<UserPCZTModel>();
            string pcidlx = pcid;
            // The token stays empty unless Virtual, trimmed, equals "2"; the same token starts
            // both the info request and the final post body.
            string token = "";
            if (Virtual.Trim() == "2")
            {
                token = PublicMethod.Disguise(PublicMethod.enterprisegszh) + Virtual + PublicMethod.wechatappId;
            }
            string jiamiurl = PublicMethod.AES_encrypt(PublicMethod.enterpriseWoolUserInfourl + token, PublicMethod.deskey);
            string ztcontent = PublicMethod.HttpPost(jiamiurl, "");
            // Each row must supply USERID, USERNAME, DEPTNAME and USERPHONE columns.
            DataTable ztdt = PublicMethod.ReadJson(PublicMethod.JsonStringToDataTable(PublicMethod.ReadJSON(ztcontent)));
            if (ztdt.Rows.Count > 0)
            {
                foreach (DataRow dr in ztdt.Rows)
                {
                    var ztpc = new UserPCZTModel()
                    {
                        Id = pcidlx,
                        serviceDate = DateTime.Now.ToString(PublicMethod.timetype),
                        PatrolMode = "2",
                        UserId = dr["USERID"].ToString(),
                        UserName = dr["USERNAME"].ToString(),
                    };

                    // Each model's lists get exactly one entry, all taken from the same row.
                    ztpc.PeopleName.Add(dr["USERNAME"].ToString());


                    ztpc.Position.Add(dr["DEPTNAME"].ToString());
                    ztpc.PeopleId.Add(dr["USERID"].ToString());

                    ztpc.Phone.Add(dr["USERPHONE"].ToString());
                    ztpc.PCState = "";
                    ZTPCList.Add(ztpc);
                }
                string ztstr = ZTPCList.ToJson();
                // The token comes directly before "jsonstr=", with no separator.
                string ztXJ = token + "jsonstr=" + PublicMethod.RijndaelEncrypt(ztstr);

                string result = PublicMethod.HttpPost(WXSerUrl + "/home/x5index/SaveUserPCforBXRY", ztXJ);

                return result;

            }
            else
            {
                // When no rows come back, nothing is posted.
                return "";
            }


        }
    }
}
