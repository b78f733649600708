/*
 * Writes dispatch vehicle records, and reads delivery staff and bill custom-field settings. Every
 * statement is SQL text built from StringResources strings with caller values spliced in, most of
 * them first passed through EscapeSqlLiteral, and is run on DtHelper.GetWebSQLHelper(DBName).
 * InsertORAlterDispatchCarInfo normalises the name and driver, runs count queries on the name and
 * on the device IMEI, and stops as soon as a count is over its limit. Otherwise it runs one write
 * statement and reports the outcome twice: as the returned message and through the ref errorcode.
 * GetDeliveryUser counts all matching rows before it fetches one page.
 */
using System;
using System.Data;
using Holders;


namespace DBUtility.WEBEditionName
{
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>
        /// Master表新增车辆绑定绳码，添加Car表 
        /// </summary>
        public string InsertORAlterDispatchCarInfo(string carID, string carCode, string carName, string deviceImei, string volume, string weight, string driverUserID, string dischargerUserIDs, string dischargerUserNames, ref int errorcode, string DBName)
        {
            // Holds each SQL text in turn: the name check, then the IMEI check, then the write.
            string resultstr = "";

            // The new char[n] arrays hold only '\0' characters. When n is 0, TrimStart and TrimEnd
            // remove whitespace; otherwise they remove only '\0'. Which of these happens depends
            // on the IntConstants values.
            carName = carName.Trim().TrimStart(new char[IntConstants.Get(80812)]).TrimEnd(new char[IntConstants.Get(80816)]);
            driverUserID = driverUserID.Trim().TrimStart(new char[IntConstants.Get(80820)]).TrimEnd(new char[IntConstants.Get(80824)]);

            DateTime now;

            // The 1/0 emptiness flag of carID is compared with a constant. This branch keeps the
            // caller's carID and uses it in both checks and in the write. The else branch ignores
            // the incoming carID and generates a new Guid.
            if ((string.IsNullOrEmpty(carID) ? 1 : 0) == IntConstants.Get(80828))
            {
                if ((string.IsNullOrEmpty(carName) ? 1 : 0) == IntConstants.Get(80832))
                {
                    // The five parts are a prefix, the cleaned name, a middle piece, carID and a
                    // suffix. The IMEI check below reuses the same middle piece (1411739) and
                    // suffix (346083), so the two checks differ only in their leading text and
                    // checked value.
                    string[] strarr = new string[IntConstants.Get(80836)];
                    strarr[IntConstants.Get(80840)] = StringResources.GetString(1411614);
                    strarr[IntConstants.Get(80844)] = EscapeSqlLiteral(carName.Trim().Replace(StringResources.GetString(35630), ""));
                    strarr[IntConstants.Get(80848)] = StringResources.GetString(1411739);
                    strarr[IntConstants.Get(80852)] = EscapeSqlLiteral(carID);
                    strarr[IntConstants.Get(80856)] = StringResources.GetString(346083);

                    resultstr = string.Concat(strarr);

                    // The scalar is unboxed as int. A count above the limit sets errorcode and
                    // returns before anything is written.
                    if ((int)DtHelper.GetWebSQLHelper(DBName).GetSingle(resultstr) > IntConstants.Get(80860))
                    {
                        errorcode = IntConstants.Get(80864);
                        return StringResources.GetString(1411796);
                    }
                }

                // Same pattern as the name check, applied to the device IMEI, which has resource
                // 35630 stripped out before it is escaped.
                if ((string.IsNullOrEmpty(deviceImei) ? 1 : 0) == IntConstants.Get(80868))
                {
                    string[] strarr = new string[IntConstants.Get(80872)];
                    strarr[IntConstants.Get(80876)] = StringResources.GetString(1411809);
                    strarr[IntConstants.Get(80880)] = EscapeSqlLiteral(deviceImei.Trim().Replace(StringResources.GetString(35630), ""));
                    strarr[IntConstants.Get(80884)] = StringResources.GetString(1411739);
                    strarr[IntConstants.Get(80888)] = EscapeSqlLiteral(carID);
                    strarr[IntConstants.Get(80892)] = StringResources.GetString(346083);

                    resultstr = string.Concat(strarr);

                    if ((int)DtHelper.GetWebSQLHelper(DBName).GetSingle(resultstr) > IntConstants.Get(80896))
                    {
                        errorcode = IntConstants.Get(80900);
                        return StringResources.GetString(1411963);
                    }

                }

                // Each value goes into the format placeholder given by its IntConstants index. In
                // this branch the name, driver and discharger fields are trimmed again; the else
                // branch trims only the name.
                string sqlFormat = StringResources.GetString(1411990);
                object[] values = new object[IntConstants.Get(80904)];
                values[IntConstants.Get(80908)] = EscapeSqlLiteral(carName.Trim());
                values[IntConstants.Get(80912)] = EscapeSqlLiteral(volume);
                values[IntConstants.Get(80916)] = EscapeSqlLiteral(weight);
                values[IntConstants.Get(80920)] = EscapeSqlLiteral(driverUserID.Trim());
                values[IntConstants.Get(80924)] = EscapeSqlLiteral(dischargerUserIDs.Trim());
                values[IntConstants.Get(80928)] = EscapeSqlLiteral(dischargerUserNames.Trim());
                int timeIndex = IntConstants.Get(80932);
                now = DateTime.Now;
                // The timestamp pattern is resource 64649, the same one used for the timestamp in
                // the else branch.
                values[timeIndex] = now.ToString(StringResources.GetString(64649));
                values[IntConstants.Get(80936)] = EscapeSqlLiteral(carID.Trim());
                // An empty or null deviceImei becomes "", so EscapeSqlLiteral is never called with
                // it.
                values[IntConstants.Get(80940)] = string.IsNullOrEmpty(deviceImei) ? "" : EscapeSqlLiteral(deviceImei.Trim());

                resultstr = string.Format(sqlFormat, values);

                // The affected-row count, compared with a constant, selects one of two errorcode
                // and message pairs.
                if (DtHelper.GetWebSQLHelper(DBName).ExecuteSql(resultstr) > IntConstants.Get(80944))
                {
                    errorcode = IntConstants.Get(80948);
                    return StringResources.GetString(1413200);
                }

                errorcode = IntConstants.Get(80952);
                return StringResources.GetString(1413209);

            }
            else
            {
                // The checks in this branch use the tail 1413218 and do not include any carID.
                if ((string.IsNullOrEmpty(carName) ? 1 : 0) == IntConstants.Get(80956))
                {
                    resultstr = StringResources.GetString(1411614) + EscapeSqlLiteral(carName.Trim().TrimStart(new char[IntConstants.Get(80960)]).TrimEnd(new char[IntConstants.Get(80964)])) + StringResources.GetString(1413218);

                    if ((int)DtHelper.GetWebSQLHelper(DBName).GetSingle(resultstr) > IntConstants.Get(80968))
                    {
                        errorcode = IntConstants.Get(80972);
                        return StringResources.GetString(1411796);
                    }
                }

                if ((string.IsNullOrEmpty(deviceImei) ? 1 : 0) == IntConstants.Get(80976))
                {
                    resultstr = StringResources.GetString(1411809) + EscapeSqlLiteral(deviceImei.Trim().Replace(StringResources.GetString(35630), "")) + StringResources.GetString(1413218);

                    if ((int)DtHelper.GetWebSQLHelper(DBName).GetSingle(resultstr) > IntConstants.Get(80980))
                    {
                        errorcode = IntConstants.Get(80984);
                        return StringResources.GetString(1411963);
                    }

                }

                // The Guid is formatted with the specifier stored in resource 724772. It goes into
                // values without passing through EscapeSqlLiteral.
                Guid id = Guid.NewGuid();
                carID = id.ToString(StringResources.GetString(724772));

                string sqlFormat = StringResources.GetString(1413253);
                object[] values = new object[IntConstants.Get(80988)];
                values[IntConstants.Get(80992)] = carID;
                values[IntConstants.Get(80996)] = EscapeSqlLiteral(carName.Trim().TrimStart(new char[IntConstants.Get(81000)]).TrimEnd(new char[IntConstants.Get(81004)]));
                values[IntConstants.Get(81008)] = EscapeSqlLiteral(volume);
                values[IntConstants.Get(81012)] = EscapeSqlLiteral(weight);
                values[IntConstants.Get(81016)] = EscapeSqlLiteral(driverUserID);
                values[IntConstants.Get(81020)] = EscapeSqlLiteral(dischargerUserIDs);
                values[IntConstants.Get(81024)] = EscapeSqlLiteral(dischargerUserNames);
                int timeIndex = IntConstants.Get(81028);
                now = DateTime.Now;
                values[timeIndex] = now.ToString(StringResources.GetString(64649));
                values[IntConstants.Get(81032)] = string.IsNullOrEmpty(deviceImei) ? "" : EscapeSqlLiteral(deviceImei.Trim());

                resultstr = string.Format(sqlFormat, values);

                // As in the other branch, the row count picks the errorcode and message, but these
                // are resources 1415137 and 1415146.
                if (DtHelper.GetWebSQLHelper(DBName).ExecuteSql(resultstr) > IntConstants.Get(81036))
                {
                    errorcode = IntConstants.Get(81040);
                    return StringResources.GetString(1415137);
                }

                errorcode = IntConstants.Get(81044);
                return StringResources.GetString(1415146);
            }

        }

        /// <summary>
        /// 获取配送人员
        /// </summary>
        public DataTable GetDeliveryUser(string selType, string nameORcode, int pagesize, int page, ref int count, string DBName)
        {
            // The default filter is resource 35630, the same string that is removed from names and
            // IMEIs above. It is replaced only when the emptiness flag of nameORcode matches the
            // constant.
            string strWhere = StringResources.GetString(35630);
            if ((string.IsNullOrEmpty(nameORcode) ? 1 : 0) == IntConstants.Get(81048))
            {
                // selType decides between two filter formats. Each format takes the escaped
                // nameORcode as its only argument.
                if (selType == StringResources.GetString(22588))
                {
                    strWhere = SingleArgFormatter.Format(StringResources.GetString(1415155), EscapeSqlLiteral(nameORcode));
                }
                else
                {
                    strWhere = SingleArgFormatter.Format(StringResources.GetString(1415216), EscapeSqlLiteral(nameORcode));
                }
            }

            // count is the row count of the unpaged query, which fetches every match. This query
            // runs separately from the page query, so rows changed in between can make the two
            // disagree.
            count = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(1415275) + strWhere).Tables[IntConstants.Get(81052)].Rows.Count;

            // Argument order for the format: {0} is pagesize, {1} is strWhere, {2} is page.
            string strSql = string.Format(StringResources.GetString(1415443), pagesize, strWhere, page);

            return DtHelper.GetWebSQLHelper(DBName).Query(strSql).Tables[IntConstants.Get(81056)];
        }

        /// <summary>
        /// 获取运输批次单据自定义字段设置
        /// </summary>
        public DataTable GetBillCustomFieldsByBillType(string type, int headBody, string DBName)
        {
            string resultstr = "";
            // type is escaped, while headBody is an int and is formatted as-is.
            resultstr = string.Format(StringResources.GetString(1416023), EscapeSqlLiteral(type), headBody);

            return DtHelper.GetWebSQLHelper(DBName).Query(resultstr).Tables[IntConstants.Get(81060)];
        }

    }
}
