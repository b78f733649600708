namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The signed-in user as the actions read it (CurrentUser, LoginUser, UserInfo, ...): the
    /// fields of the login ticket under the names the pages use. As text it is the user's name.
    /// </summary>
    public class WebUser
    {
        public string Id { get; set; }
        public string UserName { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string CompanyID { get; set; }
        public string SysType { get; set; }
        public string GroupId { get; set; }
        public string ConnStr { get; set; }
        public DbSource OrgUserInfo { get; set; }
        public Department CurWarning { get; set; }

        public string UserId { get { return Id; } }
        public string userId { get { return Id; } }
        public string UserID { get { return Id; } }
        public string ID { get { return Id; } }
        public string istId { get { return Id; } }
        public string User_id { get { return Id; } }
        public string Loginid { get { return Id; } }
        public string OA_ID { get { return Id; } }
        public string Employee_Code { get { return Id; } }
        public string TRUENAME { get { return UserName; } }
        public string COMPANYID { get { return CompanyID; } }
        public string Entid { get { return CompanyID; } }
        public string Cust_id { get { return CompanyID; } }
        public string DealerID { get { return CompanyID; } }
        public string GSID { get { return CompanyID; } }
        public string BtypeID { get { return CompanyID; } }
        public string GROUPID { get { return GroupId; } }
        public string Role_id { get { return GroupId; } }
        public string DbType { get { return SysType; } }
        public string UUMSConStr { get { return ConnStr; } }

        /// <summary>The user's numeric id, 0 when the id is not a number.</summary>
        public int BM_AdminUserID
        {
            get { int id; return int.TryParse(Id, out id) ? id : 0; }
        }

        public static implicit operator string(WebUser user)
        {
            return user == null ? null : user.UserName;
        }

        public override string ToString()
        {
            return UserName;
        }

        /// <summary>The user's database: its connection string and the web root it is served from.</summary>
        public class DbSource
        {
            public string DataSource { get; set; }
            public string HostRoot { get; set; }

            public static implicit operator string(DbSource source)
            {
                return source == null ? null : source.DataSource;
            }
        }

        public class Department
        {
            public string DepartMentID { get; set; }
        }
    }
}
