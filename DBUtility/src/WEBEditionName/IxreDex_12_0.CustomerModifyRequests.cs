/*
 * Reads, soft-deletes and writes customer modification requests and customer records for the
 * mobile edition. Each method builds a SQL text by hand, escaping text values with ToSqlLiteral,
 * and runs it through DALFactory against the connection string that LocalDB.GetConstr returns for
 * DBName. Filters for the list queries are either added to a where string through the SQLPlus
 * helpers or typed inline. Rows in ETypeModify, Btype, User and Lines count as live when 有效值
 * equals 18361. DeleteModifyBtype sets that column to -1, so UpdateBtypeModify no longer finds the
 * request.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 手机版，记录客户提交申请的日志，和处理过程；
    /// 核心修改/扩充单据管理，方便快捷
    /// </summary>
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 修改客户档案的客户列表（后台）
        /// 权限管理，用户和客户关系，选择部分客户（不是所有客户）
        /// </summary>
        /// <param name="datatype">修改类型：0客户；1供应商</param>
        /// <param name="uploadliginid">用户id</param>
        /// <param name="shnehezt">审核状态</param>
        /// <param name="uploadzt">上传状态：上传到主数据库，未上传到主数据库</param>
        /// <param name="stardate">提交修改日期-开始</param>
        /// <param name="enddate">提交修改日期-结束</param>
        /// <param name="customerId">客户id：如果有客户则只查询该客户</param>
        /// <param name="loginUser">系统用户</param>
        /// <returns></returns>
        public override DataTable GetModifyCustomerList(string datatype, string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            // Only blank or null filters are skipped. Each non-blank argument adds one condition
            // to sqlwhere, which is then placed straight after the FROM clause.
            DataTable dtBack = new DataTable();
            string sqlwhere = string.Empty;
            StringBuilder strSql = new StringBuilder();
            if (StringPlus.IsTrimNotEmptyOrNull(datatype) == true)//修改类型：0客户；1供应商
            {
                sqlwhere = SQLPlus.WhereSql(sqlwhere, "有效值", datatype, 18361);
            }
            if (StringPlus.IsTrimNotEmptyOrNull(uploadliginid) == true)//用户id
            {
                sqlwhere = SQLPlus.WhereSql(sqlwhere, "报修人id", uploadliginid, 18361);
            }

            if (StringPlus.IsTrimNotEmptyOrNull(shnehezt) == true)//审核状态
            {
                // The audit status picks its operator from its value: a value that
                // SQLPlus.CheckNumber accepts is matched with "=", and any other value is matched
                // with "<>".
                if (SQLPlus.CheckNumber(ConvertPlus.ToString(shnehezt)) == true)
                {
                    sqlwhere = SQLPlus.WhereSql1(sqlwhere, "审核状态", "=", shnehezt);
                }
                else
                {
                    sqlwhere = SQLPlus.WhereSql1(sqlwhere, "审核状态", "<>", shnehezt);
                }

            }
            if (StringPlus.IsTrimNotEmptyOrNull(uploadzt) == true)//上传状态：上传到主数据库，未上传到主数据库
            {
                // The upload status follows the same rule as the audit status. A value accepted as
                // a number gives an equality test, and anything else gives an inequality test.
                if (SQLPlus.CheckNumber(ConvertPlus.ToString(uploadzt)) == true)
                {
                    sqlwhere = SQLPlus.WhereSql1(sqlwhere, "上传到主库", "=", uploadzt);
                }
                else
                {
                    sqlwhere = SQLPlus.WhereSql1(sqlwhere, "上传到主库", "<>", uploadzt);
                }
            }
            if (StringPlus.IsTrimNotEmptyOrNull(loginUser) == true)//用户
            {
                sqlwhere = SQLPlus.WhereSql(sqlwhere, "处理人id", loginUser, 18361);
            }

            // Both date bounds are inclusive and independent, so passing only stardate gives an
            // open-ended range from that date on.
            if (StringPlus.IsTrimNotEmptyOrNull(stardate) == true)//提交修改日期-开始
            {
                sqlwhere = SQLPlus.WhereSql1(sqlwhere, "提交修改时间", ">=", stardate);
            }
            if (StringPlus.IsTrimNotEmptyOrNull(enddate) == true)//提交修改日期-结束
            {
                sqlwhere = SQLPlus.WhereSql1(sqlwhere, "提交修改时间", "<=", enddate);
            }


            if (StringPlus.IsTrimNotEmptyOrNull(customerId) == true)//客户id：如果有客户则只查询该客户
            {
                sqlwhere = SQLPlus.WhereSql(sqlwhere, "客户ID", customerId, 18361);
            }
            // Newest submissions come first because the rows are ordered by submit time,
            // descending.
            strSql.Append(string.Format(@"
                select * from [ETypeModify] 
				{0}
                order by [提交修改时间] desc
                ", sqlwhere));
            dtBack = DALFactory.GetInstanceForInterface().Query(LocalDB.GetConstr(DBName), strSql.ToString()).Tables[0];
            return dtBack;
        }

        /// <summary>
        /// 对客户档案修改单据的删除（假删除）
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        public override int DeleteModifyBtype(string id, string DBName)
        {
            // This is a soft delete. The row stays in ETypeModify, but 有效值 becomes -1.
            // UpdateBtypeModify only matches 有效值 = 18361, so the request drops out there.
            string strSql = string.Format(@"update [ETypeModify] set [有效值] = -1
            where [ID] ='{0}'
            ", ToSqlLiteral(id));
            return DALFactory.GetInstanceForInterface().ExecuteNonQuery(LocalDB.GetConstr(DBName), CommandType.Text, strSql);
        }

        /// <summary>
        ///图片信息（根据id）
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            // SQLPlus.ArrayToSql receives the @id fragments paired with the escaped id three
            // times, followed by the value 18361. The order of the array entries is the order in
            // which they are passed.
            string[] arrSqlClumn = new string[7];
            arrSqlClumn[0] = " @id,";
            arrSqlClumn[1] = ToSqlLiteral(id);
            arrSqlClumn[2] = " @id,";
            arrSqlClumn[3] = ToSqlLiteral(id);
            arrSqlClumn[4] = " @id ";
            arrSqlClumn[5] = ToSqlLiteral(id);
            arrSqlClumn[6] = "18361";
            string Sql = SQLPlus.ArrayToSql(arrSqlClumn);

            return DALFactory.GetInstanceForInterface().Query(LocalDB.GetConstr(DBName), Sql).Tables[0];
        }

        /// <summary>
        /// 确定修改客户档案单据
        /// </summary>
        /// <param name="typeid">编号</param>
        /// <returns></returns>
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            DataTable dtBack = new DataTable();
            // Only reads the request row; nothing is written. The parent category is resolved
            // first. If ParID is null or 1, the parent name becomes 1 and the path becomes 0.
            // Otherwise the name and CPath are read from EType. The three values are then appended
            // as extra columns of the result.
            string strSql = string.Format(@"

            declare  @parentID int;--客户分类ID；

            select  @parentID = [ParID] from [ETypeModify] where ([ID]='{0}') and[有效值]=18361;--根据修改客户档案客户表ID查找ETypeModify中的上级ID

            declare @parentName nvarchar(max);--客户分类名称

            if(isnull(@parentID,1) =1)
            begin
                select @parentName=1;--没有客户分类传来父ID则ID等于1，其父ID也为1
            end
            else
            begin
                select @parentName = [EName] from [EType] where [ID] =@parentID;--根据传来的客户分类父ID查询出父名称
            end

            declare @parentPath int;--客户分类路径

            if(isnull(@parentID,1) =1)
            begin
                select @parentPath =0;--ID=1名称为1的没有路径，所以路径直接为0
            end
            else
            begin
                select @parentPath =(SELECT [CPath] FROM [EType] WHERE ([ID]=@parentID));--根据传来的客户分类父ID查询路径
            end

            select
            [CPath] as 客户路径,
            [CID],
            [EName] as 客户名称,
            [ParID],
            [ParName],
            [PhoneNum] as 手机,
            [EFax] as 联系人,
            [Contact],
            [ETel] as 电话,
            [ParPath],
            [ID],
            [EClass] as 客户级别,
            [RelTel] as 固定电话,
            [EIType],
            [SDate],
            [SYear],
            [SMonth],
            [PName],
            [PContent],
            [PSummary],
            [SPrice],
            [AName],
            [AContent],
            [ASummary],
            [STime],
            [截至日期],
            [IP],
            [IPAdd],
            [支点员工无效值],
            [支点员工],
            [枫汁客户id],
            [客户id],
            [财务简称],
            [税号],
            [开户行],
            [开户账号],
            [成立时间],
            [经营期限],
            [注册资金],
            [经营范围],
            [实物地址],
            [保险及社保],
            [VIPEtype],
            [LinkProper],
            [WEBPASSWORD] as 拜访周期,
            [BType] as 客户类型,  --添加客户类型
            @parentID as 上级客户ID,    --添加客户所属的父ID
            @parentName as 上级客户名称,--添加客户所属的父名称
            @parentPath as 上级客户路径--添加客户所属的父路径
            from [ETypeModify] 
            where ([ID]='{0}')
            and [有效值] =18361
            and [审核状态]<238469
            ", ToSqlLiteral(typeid));
            // The result is empty when the id does not exist, when the request is soft-deleted, or
            // when its 审核状态 is not below 238469.
            dtBack = DALFactory.GetInstanceForInterface().Query(LocalDB.GetConstr(DBName), strSql).Tables[0];
            return dtBack;
        }


        /// <summary>
        /// 保存客户档案修改单据
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="newPerson"></param>
        /// <param name="newTel"></param>
        /// <param name="newPhone"></param>
        /// <param name="newAddress"></param>
        /// <param name="btypeName"></param>
        /// <param name="btypeClass"></param>
        /// <param name="btypeArea"></param>
        /// <param name="Etypeid"></param>
        /// <param name="VisitDay"></param>
        /// <param name="ARCredit"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string btypeClass, string btypeArea, string Etypeid, string VisitDay, string ARCredit, string DBName)
        {
            string paramSQL = "", tmp1 = "", strSql = "";
            DateTime date1 = DateTime.Now;
            // The "d" format gives the short date pattern of the current culture, so the stored
            // 修改时间 text depends on the server's culture settings.
            tmp1 = date1.ToString("d");
            // The placeholders are positional and refer to objParam by index. For example, {3} is
            // typeid in the WHERE clause, {6} is the date text, {7} is Etypeid written to ParID,
            // and {10} is VisitDay written to 拜访周期. Reordering the array changes which column gets
            // which value.
            paramSQL = @"update [Btype] 
            set [联系人]='{0}',
            [电话]='{1}',
            [地址]='{2}',
            [手机]='{4}',
            [修改时间]='{6}',
            [拜访周期]='{10}',
            [客户名称]='{5}',
            [ParID]='{7}',
            [客户级别]='{8}',
            [状态码]=6    --'状态码6有修改内容客户档案
            where [ID]='{3}'";

            // Each text value has its single quotes doubled before formatting. A null becomes an
            // empty string inside the quotes, because string.Format writes null arguments as empty
            // text.
            object[] objParam = new object[] {
            ToSqlLiteral(newPerson)
            , ToSqlLiteral(newTel)
            , ToSqlLiteral(newAddress)
            , ToSqlLiteral(typeid)
            , ToSqlLiteral(newPhone)
            , ToSqlLiteral(btypeName)
            , tmp1
            , ToSqlLiteral(Etypeid)
            , ToSqlLiteral(btypeClass)
            , ToSqlLiteral(btypeArea)
            , ToSqlLiteral(VisitDay)};
            strSql = string.Format(paramSQL, objParam);

            return DALFactory.GetInstanceForInterface().ExecuteNonQuery(LocalDB.GetConstr(DBName), CommandType.Text, strSql);
        }

        /// <summary>
        /// 获取用户列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetLoginUserList(string DbName)
        {
            // Only users whose 有效值 equals 18361 are listed.
            string strSql = string.Format(@"
                    select * from [User]
                    where 有效值=18361
                ");
            return DALFactory.GetInstanceForInterface().Query(LocalDB.GetConstr(DbName), strSql).Tables[0];
        }

        /// <summary>
        /// 拜访路线类型
        /// </summary>
        /// <returns></returns>
        public override DataTable GetAllLinesTemplateForSelect(string DbName,string loginUser)
        {
            // The format string refers only to {1}, so the filter fixes 有效值 to 18361.
            string strSql = string.Format(@"
                select * from [Lines] where [有效值]={1}
                ", loginUser, 18361);
            return DALFactory.GetInstanceForInterface().Query(LocalDB.GetConstr(DbName), strSql).Tables[0];
        }

        /// <summary>
        /// 拜访的报修客户
        /// </summary>
        /// <returns></returns>
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string where_uid = "";
            // When parid is empty, no owner condition is added. When it is given, Btype.有效值 is
            // compared with parid as text.
            if (string.IsNullOrEmpty(parid)==true)
            {
                where_uid = "";
            }else 
            {
                where_uid = string.Format(@" and Btype.有效值='{0}' ", ToSqlLiteral(parid));//有值在用户管理分配到人的客户，否则查询所有客户
            }
            // selType is checked against each keyword in turn, and the first match decides which
            // column gets the substring LIKE filter. If no keyword matches, nameORcode adds no
            // condition.
            if (StringPlus.IsTrimNotEmptyOrNull(nameORcode) == true)
            {
                if (SQLPlus.CheckNumber(selType, "id") == true)//按自动编号
                {
                    where_uid = where_uid + string.Format(@" and Btype.自动编号 like '%{0}%' ", ToSqlLiteral(nameORcode));
                }
                else if (SQLPlus.CheckNumber(selType, "code") == true)//按客户编码
                {
                    where_uid = where_uid + string.Format(@" and Btype.客户代码 like '%{0}%' ", ToSqlLiteral(nameORcode));
                }
                else if (SQLPlus.CheckNumber(selType, "name") == true)//按客户名称
                {
                    where_uid = where_uid + string.Format(@" and Btype.客户名称 like '%{0}%' ", ToSqlLiteral(nameORcode));
                }
                else if (SQLPlus.CheckNumber(selType, "shortname") == true)//按客户简称
                {
                    where_uid = where_uid + string.Format(@" and Btype.客户简称 like '%{0}%' ", ToSqlLiteral(nameORcode));
                }
                else if (SQLPlus.CheckNumber(selType, "finOrXin") == true)//财务简称
                {
                    where_uid = where_uid + string.Format(@" and Btype.[财务简称] like '%{0}%' ", ToSqlLiteral(nameORcode));
                }
                
            }

            // The batch first copies the ids of qualifying customers into a table variable whose
            // identity column num starts at 0. It then selects the total count and the rows whose
            // num falls inside the page. With page 2 and pagesize 20, the bounds are 20 and 39, so
            // 20 rows at most.
            string strSql = string.Format(@"
                    declare @ptb table (ID int,num int identity(0,1))
                    insert into @ptb ( [ID])
                    select [Btype].[ID] from [Btype]
                        left join [EType] on [EType].[ID] =[Btype].[ParID] --客户分类表
		            where 
                        Btype.BType =0
                        and Btype.有效值=18361
			            and (Btype.停用原因 is null and ISNULL(Btype.关团原因,0) =0)
                   {2}
                    select count(*) from @ptb

                    select  ptb.[ID],[Btype].[客户名称],Btype.[自动编号],Btype.[客户代码]
                        ,Btype.[结算方式代码],b.[EName] as 结算方式名称
			            , Btype.结算方式,c.Ename as 结算方式ID上级名称,ex.[客户简称],[Btype].[财务简称],ex.[枫汁客户id]
                        ,[Btype].[地址],Btype.[联系人],Btype.[手机]
                        from @ptb as ptb 
                        left join [Btype] on Btype.ID=ptb.ID
                        left join [EType] on [EType].[ID] =[Btype].[ParID] --客户分类表
                        left join [EType] as b on b.EName= Btype.结算方式代码
                        left join EType c on Btype.结算方式 = c.ID,BtypeExtendedProperty as ex
                    where ptb.num between {0} and {1} and Btype.ID=ex.CID 
                    order by CPath ,num
                ", (page - 1) * pagesize, page * pagesize - 1, where_uid);
            return DALFactory.GetInstanceForInterface().Query(LocalDB.GetConstr(DBName), strSql).Tables[0];
        }

        /// <summary>
        /// Doubles each single quote so that the value can sit inside a quoted SQL literal. For
        /// example, O'Neil becomes O''Neil. Null is returned as null.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
