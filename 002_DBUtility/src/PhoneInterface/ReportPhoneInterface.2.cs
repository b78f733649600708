using System;
using System.Data;
using System.Text;
using Holders;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Runs the set-up as an ordered chain of checks against DbName. Each check must pass
        /// before the next query runs, and any failure returns at once, so later statements never
        /// run on a database that failed an earlier check.
        /// </summary>
        public bool InitializeCSH(string DbName, string typeid, string xiwamaxnumber)
        {
            StringBuilder sql = SingletonHolder1144.Create();
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5763321));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5763392));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5763540));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5763754));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5764072));
            // This check and the final state check show a message before returning. The two checks
            // between them return without one.
            if (InstanceHolder0437.ExecuteScalar(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sql)) < IntConstants.Get(278244))
            {
                string message = StringResources.GetString(119805);
                string[] messageArgs = StringArrayFactory.CreateArray(IntConstants.Get(278248));
                messageArgs[IntConstants.Get(278252)] = StringResources.GetString(5764270);
                messageArgs[IntConstants.Get(278256)] = StringResources.GetString(5764307);
                Sentinel0153.ShowMessage(message, messageArgs);
                return IntConstants.Get(278260) != 0;
            }

            // Truncating the builder clears the previous check's text, so each scalar query runs
            // alone.
            SingletonHolder95.SetLength(sql, IntConstants.Get(278264));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5764332));
            if (InstanceHolder0437.ExecuteScalar(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sql)) < IntConstants.Get(278268))
            {
                return IntConstants.Get(278272) != 0;
            }

            SingletonHolder95.SetLength(sql, IntConstants.Get(278276));
            SentinelHolder109.Append(sql, StringResources.GetString(5764439));
            if (InstanceHolder0437.ExecuteScalar(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sql)) < IntConstants.Get(278280))
            {
                return IntConstants.Get(278284) != 0;
            }

            // A fresh builder starts the set-up statements, which run only after all three checks
            // have passed.
            sql = SingletonHolder1144.Create();
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5764833));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5764987));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5765149));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5765240));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5765291));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5765400));
            InstanceHolder0437.ExecuteScalar(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sql));

            sql = SingletonHolder1144.Create();
            string dateStatement = StringResources.GetString(5765525);
            DateTime now = Clock.Now();
            // The current time is formatted with the same format key used for the state statement
            // below.
            InstanceHolder1064.AppendText(sql, SingletonHolder0835.Format(dateStatement, InstanceHolder0206.ToText(ref now, StringResources.GetString(64649)), StringResources.GetString(5765632)));
            InstanceHolder0437.ExecuteScalar(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sql));

            sql = SingletonHolder1144.Create();
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5765699));
            string stateStatement = StringResources.GetString(5765837);
            // The clock is read again, so this stamp can be later than the one written by the date
            // statement.
            now = Clock.Now();
            InstanceHolder1064.AppendText(sql, SingletonHolder0835.Format(stateStatement, InstanceHolder0206.ToText(ref now, StringResources.GetString(64649)), StringResources.GetString(5766069)));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5766118));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5766243));
            InstanceHolder1064.AppendText(sql, StringResources.GetString(5766340));
            // This check covers the whole batch built above. A result below the limit is reported
            // like the first check.
            if (InstanceHolder0437.ExecuteScalar(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sql)) < IntConstants.Get(278288))
            {
                string message = StringResources.GetString(119805);
                string[] messageArgs = StringArrayFactory.CreateArray(IntConstants.Get(278292));
                messageArgs[IntConstants.Get(278296)] = StringResources.GetString(5766407);
                messageArgs[IntConstants.Get(278300)] = StringResources.GetString(5766436);
                Sentinel0153.ShowMessage(message, messageArgs);
                return IntConstants.Get(278304) != 0;
            }

            // Runs only once every check above has passed and the state batch has run.
            SingletonHolder055.Execute(this, DbName, StringResources.GetString(22588));
            return IntConstants.Get(278308) != 0;
        }

        public override DataTable GetKWTypeCYList(string DbName, string strWhere)
        {
            // Always returns an empty table, whatever DbName and strWhere hold.
            return InstanceHolder034.Create();
        }
        public override System.Data.DataTable GetPTypeKWTypeCYList(string DbName, string strWhere)
        {
            return InstanceHolder034.Create();
        }
        public override DataTable GetPTypeDefaultStockCargoCYList(string DbName, string strWhere)
        {
            // Depending on whether strWhere is null or empty, the search text is either escaped
            // into a filter clause or replaced by a fixed clause. Either way a filter is always
            // joined to the query.
            if ((Sentinel0052.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(278312))
                strWhere = SingletonHolder0835.Format(StringResources.GetString(5766457), EscapeSqlText(strWhere), StringResources.GetString(28787));
            else
                strWhere = StringResources.GetString(4247104);

            string sql = SingletonHolder0746.Join(StringResources.GetString(5766500), strWhere);

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sql))), IntConstants.Get(278316));
        }
        public DataTable GetBillBusineTypeCYList(string DbName, string strWhere)
        {
            string sql = StringResources.GetString(5766724);

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sql))), IntConstants.Get(278320));
        }
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            DataTable dt = InstanceHolder034.Create();
            string sql = String.Empty;

            // Quotes in the search text are doubled before they are placed in the filter, for
            // example O'Brien becomes O''Brien.
            if ((Sentinel0052.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(278324))
                strWhere = SingletonHolder0835.Format(StringResources.GetString(5768922), EscapeSqlText(strWhere), StringResources.GetString(28787));
            else
                strWhere = StringResources.GetString(5768961);

            sql = StringResources.GetString(5769004);
            dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), sql)), IntConstants.Get(278328));

            // The first lookup's cell picks one of four queries. Two level values share the first
            // query, two share the second, one selects the third, and any other value, including
            // an empty cell, gets the last.
            if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(278332))
            {
                string level = InstanceHolder0247.Format(SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(278336)), IntConstants.Get(278340)));

                if (StringEqualityChecker.Matches(level, StringResources.GetString(1602783)) || StringEqualityChecker.Matches(level, StringResources.GetString(1602796)))
                    sql = StringResources.GetString(5769142);
                else if (StringEqualityChecker.Matches(level, StringResources.GetString(1604141)) || StringEqualityChecker.Matches(level, StringResources.GetString(1604154)))
                    sql = StringResources.GetString(5771250);
                else if (StringEqualityChecker.Matches(level, StringResources.GetString(1605305)))
                    sql = StringResources.GetString(5773558);
                else
                    sql = StringResources.GetString(5775728);
            }

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), SingletonHolder0746.Join(InstanceHolder0247.Format(sql), strWhere))), IntConstants.Get(278344));
        }
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            DataTable dt = InstanceHolder034.Create();
            string sql = String.Empty;

            if ((Sentinel0052.IsNullOrEmpty(strWhere) ? 1 : 0) == IntConstants.Get(278348))
                strWhere = SingletonHolder0835.Format(StringResources.GetString(5776942), EscapeSqlText(strWhere), StringResources.GetString(28787));
            else
                strWhere = StringResources.GetString(5776977);

            sql = StringResources.GetString(5769004);
            dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), sql)), IntConstants.Get(278352));

            // This is the fallback query, used when the level lookup does not pass the row check.
            sql = StringResources.GetString(5777016);

            if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(278356))
            {
                string level = InstanceHolder0247.Format(SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(278360)), IntConstants.Get(278364)));

                // The level mapping is the same as in GetATypeCYList, but these queries are for
                // expense items.
                if (StringEqualityChecker.Matches(level, StringResources.GetString(1602783)) || StringEqualityChecker.Matches(level, StringResources.GetString(1602796)))
                    sql = StringResources.GetString(5777926);
                else if (StringEqualityChecker.Matches(level, StringResources.GetString(1604141)) || StringEqualityChecker.Matches(level, StringResources.GetString(1604154)))
                    sql = StringResources.GetString(5778712);
                else if (StringEqualityChecker.Matches(level, StringResources.GetString(1605305)))
                    sql = StringResources.GetString(5779570);
                else
                    sql = StringResources.GetString(5780876);
            }

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), SingletonHolder0746.Join(InstanceHolder0247.Format(sql), strWhere))), IntConstants.Get(278368));
        }

        /// <summary>
        /// A null value is returned as null. Only single quotes are doubled, and every other
        /// character passes through unchanged, so the result is only meant to sit inside a quoted
        /// SQL literal.
        /// </summary>
#if false // repeat of EscapeSqlText in ReportPhoneInterface.45.cs
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
