/*
 * Writes and reads image-type records and software registration records in the web database chosen
 * by the DBName or DbName argument. Statement text comes from StringResources. It is completed by
 * string.Format, by SingleArgFormatter.Format, or by joining arrays whose slots are set by
 * IntConstants. The bool methods compare ExecuteSql's affected-row count with one constant and
 * pick between two more, and UpdataTypeName calls IsImgType first, writing only when that returns
 * false. The three registration methods choose their filter clause with the same test on
 * virtualname.
 */
using System.Data;
using Holders;
using System;

namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {

        public override bool AddImgType(string typename, string DBName) //添加图片
        {
            string id, sql;
            System.Guid guid = Guid.NewGuid();
            // The GUID string format comes from a resource, so that value decides the id's shape,
            // such as dashes or braces.
            id = guid.ToString(StringResources.GetString(724772));

            string sqlbuilder = StringResources.GetString(724775);
            object[] p = new object[IntConstants.Get(236456)];
            p[IntConstants.Get(236460)] = id;
            // The template's slots take the new id, the spelling of typename from
            // CommonClass.PyChina.GetChineseSpell, typename itself and the current local time.
            // Both text values pass through EscapeSqlText before formatting.
            p[IntConstants.Get(236464)] = EscapeSqlText(CommonClass.PyChina.GetChineseSpell(typename));
            p[IntConstants.Get(236468)] = EscapeSqlText(typename);
            System.DateTime now = DateTime.Now;
            p[IntConstants.Get(236472)] = now.ToString(StringResources.GetString(64649));

            sql = string.Format(sqlbuilder, p);

            // The affected-row count is compared with a constant, and the outcome picks one of two
            // constants. The method returns true when the chosen one is non-zero.
            return (DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql) > IntConstants.Get(236476) ? IntConstants.Get(236484) : IntConstants.Get(236480)) != 0;
        }

        public override bool IsImgType(string typename, string DBName)
        {

            // typename passes through EscapeSqlText and is the only value put into the template.
            string sql = SingleArgFormatter.Format(StringResources.GetString(725091), EscapeSqlText(typename));

            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(236488)];

            // Reads a single cell of the first table, so the query must return a row at that
            // index. The cell must hold a boxed int, or the cast throws InvalidCastException, and
            // a database NULL also fails the cast.
            return ((int)dt.Rows[IntConstants.Get(236492)][IntConstants.Get(236496)] > IntConstants.Get(236500) ? IntConstants.Get(236508) : IntConstants.Get(236504)) != 0;
        }

        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // The existence check and the update are two separate round trips to the database.
            if (this.IsImgType(typename, DBName))
            {
                // When IsImgType reports the name, nothing is written, and the result is a fixed
                // constant turned into a bool.
                return IntConstants.Get(236512) != 0;
            }
            else
            {
                string sqlbuilder = StringResources.GetString(725263);
                string name = EscapeSqlText(typename);
                string number = EscapeSqlText(num);
                string sql;
                System.DateTime now = DateTime.Now;
                // Template arguments {0} to {2} are the escaped name, the escaped num and the
                // current time in the resource date format.
                sql = string.Format(sqlbuilder, name, number, now.ToString(StringResources.GetString(64649)));
                return (DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql) > IntConstants.Get(236516) ? IntConstants.Get(236524) : IntConstants.Get(236520)) != 0;
            }
        }

        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // Both parameters are escaped in place before any use, so the delete template and the
            // lookup below both get the escaped text.
            BillId = EscapeSqlText(BillId);
            typeid = EscapeSqlText(typeid);
            string sql = string.Format(StringResources.GetString(725421), BillId, typeid);

            // A lookup by BillId decides whether a second statement is appended. Whether any row
            // came back is compared with a constant, and on a match the extra statement for the
            // same BillId joins the batch. Both statements then run in one ExecuteSql call.
            if ((DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(725607) + BillId + StringResources.GetString(18361)).Tables[IntConstants.Get(236528)].Rows.Count > IntConstants.Get(236532) ? 1 : 0) == IntConstants.Get(236536))
            {
                sql = sql + StringResources.GetString(725763) + BillId + StringResources.GetString(18361);
            }

            // The total affected count of the batch decides the result, by the same constant
            // mapping as AddImgType.
            return (DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql) > IntConstants.Get(236540) ? IntConstants.Get(236548) : IntConstants.Get(236544)) != 0;
        }

        public override DataTable GetAllRegisterInfo(string virtualname,string DbName)
        {
            string sqlWhere = "";

            // When the emptiness flag matches the constant, the filter wraps virtualname as given.
            // Otherwise a fixed clause from resources is used.
            if ((string.IsNullOrEmpty(virtualname) ? 1 : 0) == IntConstants.Get(236552))
            {
                sqlWhere = StringResources.GetString(725880) + virtualname + StringResources.GetString(18361);
            }
            else
            {
                sqlWhere = StringResources.GetString(725901);
            }

            // The final statement is the prefix, the filter and the suffix, joined in that order.
            string sql = StringResources.GetString(725964) + sqlWhere + StringResources.GetString(4016589);
            return DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[IntConstants.Get(236556)];
        }

        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname,string DbName)
        {
            string sqlWhere = "";

            if ((string.IsNullOrEmpty(virtualname) ? 1 : 0) == IntConstants.Get(236560))
            {
                sqlWhere = StringResources.GetString(139866) + virtualname + StringResources.GetString(18361);
            }
            else
            {
                sqlWhere = StringResources.GetString(726367);
            }

            // Slots alternate between resource pieces and the caller's values. The values come in
            // this order: Cusercode, Company, Sheng, Shi, RegisterType, Person, Tel, Usercount,
            // Payfor, banben, id, then the filter. Each value is inserted as given.
            string[] sqlbuilder = new string[IntConstants.Get(236564)];
            sqlbuilder[IntConstants.Get(236568)] = StringResources.GetString(726438);
            sqlbuilder[IntConstants.Get(236572)] = Cusercode;
            sqlbuilder[IntConstants.Get(236576)] = StringResources.GetString(726521);
            sqlbuilder[IntConstants.Get(236580)] = Company;
            sqlbuilder[IntConstants.Get(236584)] = StringResources.GetString(726544);
            sqlbuilder[IntConstants.Get(236588)] = Sheng;
            sqlbuilder[IntConstants.Get(236592)] = StringResources.GetString(726563);
            sqlbuilder[IntConstants.Get(236596)] = Shi;
            sqlbuilder[IntConstants.Get(236600)] = StringResources.GetString(726578);
            sqlbuilder[IntConstants.Get(236604)] = RegisterType;
            sqlbuilder[IntConstants.Get(236608)] = StringResources.GetString(726611);
            sqlbuilder[IntConstants.Get(236612)] = Person;
            sqlbuilder[IntConstants.Get(236616)] = StringResources.GetString(726632);
            sqlbuilder[IntConstants.Get(236620)] = Tel;
            sqlbuilder[IntConstants.Get(236624)] = StringResources.GetString(726649);
            sqlbuilder[IntConstants.Get(236628)] = Usercount;
            sqlbuilder[IntConstants.Get(236632)] = StringResources.GetString(726676);
            sqlbuilder[IntConstants.Get(236636)] = Payfor;
            sqlbuilder[IntConstants.Get(236640)] = StringResources.GetString(726697);
            sqlbuilder[IntConstants.Get(236644)] = banben;
            sqlbuilder[IntConstants.Get(236648)] = StringResources.GetString(726718);
            sqlbuilder[IntConstants.Get(236652)] = id;
            sqlbuilder[IntConstants.Get(236656)] = StringResources.GetString(28787);
            sqlbuilder[IntConstants.Get(236660)] = sqlWhere;



            string sql = string.Concat(sqlbuilder);


            // This test uses >= against the constant, unlike the > tests in the image-type
            // methods, so a count equal to the constant also counts as success.
            return (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql) >= IntConstants.Get(236664) ? IntConstants.Get(236672) : IntConstants.Get(236668)) != 0;
        }


        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string sqlWhere = "";

            if ((string.IsNullOrEmpty(virtualname) ? 1 : 0) == IntConstants.Get(236676))
            {
                sqlWhere = StringResources.GetString(725880) + virtualname + StringResources.GetString(18361);
            }
            else
            {
                // The virtualname test is the same as in GetAllRegisterInfo, but this fallback
                // clause differs from the one UpdateGetRegisterID uses.
                sqlWhere = StringResources.GetString(726771);
            }

            // The values follow the same order as in UpdateGetRegisterID. The resource piece after
            // id and the extra closing piece after sqlWhere differ, and those two set the
            // statement's final shape.
            string[] sqlbuilder = new string[IntConstants.Get(236680)];
            sqlbuilder[IntConstants.Get(236684)] = StringResources.GetString(726438);
            sqlbuilder[IntConstants.Get(236688)] = Cusercode;
            sqlbuilder[IntConstants.Get(236692)] = StringResources.GetString(726521);
            sqlbuilder[IntConstants.Get(236696)] = Company;
            sqlbuilder[IntConstants.Get(236700)] = StringResources.GetString(726544);
            sqlbuilder[IntConstants.Get(236704)] = Sheng;
            sqlbuilder[IntConstants.Get(236708)] = StringResources.GetString(726563);
            sqlbuilder[IntConstants.Get(236712)] = Shi;
            sqlbuilder[IntConstants.Get(236716)] = StringResources.GetString(726578);
            sqlbuilder[IntConstants.Get(236720)] = RegisterType;
            sqlbuilder[IntConstants.Get(236724)] = StringResources.GetString(726611);
            sqlbuilder[IntConstants.Get(236728)] = Person;
            sqlbuilder[IntConstants.Get(236732)] = StringResources.GetString(726632);
            sqlbuilder[IntConstants.Get(236736)] = Tel;
            sqlbuilder[IntConstants.Get(236740)] = StringResources.GetString(726649);
            sqlbuilder[IntConstants.Get(236744)] = Usercount;
            sqlbuilder[IntConstants.Get(236748)] = StringResources.GetString(726676);
            sqlbuilder[IntConstants.Get(236752)] = Payfor;
            sqlbuilder[IntConstants.Get(236756)] = StringResources.GetString(726697);
            sqlbuilder[IntConstants.Get(236760)] = banben;
            sqlbuilder[IntConstants.Get(236764)] = StringResources.GetString(726718);
            sqlbuilder[IntConstants.Get(236768)] = id;
            sqlbuilder[IntConstants.Get(236772)] = StringResources.GetString(726832);
            sqlbuilder[IntConstants.Get(236776)] = sqlWhere;
            sqlbuilder[IntConstants.Get(236780)] = StringResources.GetString(214220);



            string sql = string.Concat(sqlbuilder);

            return (DtHelper.GetWebSQLHelper(DbName).ExecuteSql(sql) >= IntConstants.Get(236784) ? IntConstants.Get(236792) : IntConstants.Get(236788)) != 0;


        }

        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string sqlWhere = "";

            if ((string.IsNullOrEmpty(virtualname) ? 1 : 0) == IntConstants.Get(236796))
            {
                sqlWhere = StringResources.GetString(725880) + virtualname + StringResources.GetString(18361);
            }
            else
            {
                sqlWhere = StringResources.GetString(726771);
            }

            // The filter choice is the same as SaveRegSoftware's, so for a given virtualname both
            // use the same where clause.
            string sql = StringResources.GetString(726847) + sqlWhere + StringResources.GetString(727001);

            return DtHelper.GetWebSQLHelper(DbName).Query(sql).Tables[IntConstants.Get(236800)];
        }

    }
}
