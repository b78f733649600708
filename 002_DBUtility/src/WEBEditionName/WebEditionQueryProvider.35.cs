#pragma warning disable
using System;
using Holders;
using System.Text;
namespace DBUtility.WEBEditionName {
    internal partial class WebEditionQueryProvider : BaseWEBEditionName {
        /// <summary>
        /// Builds and runs the stock query, sets count to the total row count and returns one page
        /// of rows. All four filters are optional. pageSize and page are written into the paging
        /// query text as numbers.
        /// </summary>
        public override System.Data.DataTable GetPtypeStock(string StartTime, string EndTime, string cusid,
            string empid, int pageSize, int page, ref int count, string DBName) {
            StringBuilder stringBuilder = SingletonHolder1144.Create();
            string empty = "";
            // Each filter fragment is added to empty depending on whether its argument is null or
            // empty. Single quotes are doubled so the value stays inside one quoted SQL literal.
            // For example, a'b becomes a''b. A null argument is treated as an empty string.
            if ((Sentinel0052.IsNullOrEmpty(StartTime) ? 1 : 0) == IntConstants.Get(106260)) {
                empty = SingletonHolder0655.Replace(empty,
                    StringResources.GetString(748287), (StartTime ?? "").Replace("'", "''"),
                    StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(EndTime) ? 1 : 0) == IntConstants.Get(106264)) {
                empty = SingletonHolder0655.Replace(empty,
                    StringResources.GetString(748330), (EndTime ?? "").Replace("'", "''"),
                    StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(cusid) ? 1 : 0) == IntConstants.Get(106268)) {
                empty = SingletonHolder0655.Replace(empty,
                    StringResources.GetString(748375), (cusid ?? "").Replace("'", "''"),
                    StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(empid) ? 1 : 0) == IntConstants.Get(106272)) {
                empty = SingletonHolder0655.Replace(empty,
                    StringResources.GetString(748412), (empid ?? "").Replace("'", "''"),
                    StringResources.GetString(28787));
            }
            // Every fragment below is appended to the same stringBuilder. The order of these calls
            // is the order of the SQL text, so moving one changes the query.
            StringBuilder stringBuilder2 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(748449));
            StringBuilder stringBuilder3 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(749311));
            StringBuilder stringBuilder4 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(749443));
            StringBuilder stringBuilder5 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(749643));
            StringBuilder stringBuilder6 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(749793));
            StringBuilder stringBuilder7 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(749945));
            StringBuilder stringBuilder8 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(750311));
            StringBuilder stringBuilder9 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(750467));
            StringBuilder stringBuilder10 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(750675));
            StringBuilder stringBuilder11 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(750889));
            StringBuilder stringBuilder12 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(751237));
            StringBuilder stringBuilder13 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(751437));
            StringBuilder stringBuilder14 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(751635));
            StringBuilder stringBuilder15 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(751833));
            StringBuilder stringBuilder16 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(752037));
            StringBuilder stringBuilder17 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(752219));
            StringBuilder stringBuilder18 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(752405));
            StringBuilder stringBuilder19 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(752615));
            StringBuilder stringBuilder20 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(752819));
            // The collected filter text is placed at this point in the query. It is an empty
            // string when no filter argument was given.
            StringBuilder stringBuilder21 = SentinelHolder109.Append(
                stringBuilder, SingletonHolder0746.Join(
                    StringResources.GetString(1979554), empty));
            StringBuilder stringBuilder22 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(753128));
            StringBuilder stringBuilder23 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(753266));
            StringBuilder stringBuilder24 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(753468));
            StringBuilder stringBuilder25 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(753678));
            StringBuilder stringBuilder26 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(753872));
            StringBuilder stringBuilder27 = SentinelHolder109.Append(
                stringBuilder, StringResources.GetString(1979681));
            StringBuilder stringBuilder28 = SingletonHolder1144.Create();
            // The initial text is replaced by the result of GetScalarText on the next statement.
            string scalarText = StringResources.GetString(28622);
            string scalarSql = StringResources.GetString(754266);
            scalarText = Sentinel0603.GetScalarText(
                VesperMarker.Serialize(
                    InstanceHolder1066.Create(), DBName), scalarSql,
                IntConstants.Get(106276));
            // The statement in stringBuilder28 runs only when the scalar result matches the
            // compared text. Nothing after this block depends on its outcome.
            if (StringEqualityChecker.Matches(scalarText,
                StringResources.GetString(22588))) {
                stringBuilder28 = SingletonHolder1144.Create();
                SentinelHolder109.Append(stringBuilder28,
                    StringResources.GetString(754400));
                bool flag =
                    (InstanceHolder0437.Execute(
                        VesperMarker.Serialize(
                            InstanceHolder1066.Create(), DBName),
                        InstanceHolder0247.Format(stringBuilder28)) >
                    IntConstants.Get(106280)
                    ? IntConstants.Get(106288)
                    : IntConstants.Get(106284)) != 0;
            }
            // stringBuilder28 is rebuilt from scratch so no text from the conditional statement
            // above is carried into it.
            stringBuilder28 = SingletonHolder1144.Create();
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(754469));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(717375));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(754544));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(754591));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(754648));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(754701));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(754754));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(754811));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(754868));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(754923));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(754982));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(755039));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(755098));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(755155));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(755212));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(755271));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(755330));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(755389));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(755446));
            SentinelHolder109.Append(stringBuilder28,
                StringResources.GetString(755503));
            // This statement runs before the stock select below, so the select sees any rows it
            // has changed.
            int num =
                InstanceHolder0437.Execute(
                    VesperMarker.Serialize(
                        InstanceHolder1066.Create(), DBName),
                    InstanceHolder0247.Format(stringBuilder28));
            // The main query is the fixed prefix followed by everything appended to stringBuilder,
            // filters included.
            string stockSql = SingletonHolder0746.Join(
                StringResources.GetString(755558),
                InstanceHolder0247.Format(stringBuilder));
            System.Data.DataSet dataSet =
                Supplier.Select2(
                    VesperMarker.Serialize(
                        InstanceHolder1066.Create(), DBName), stockSql);
            // This second select reads back the rows the count comes from. It must run after the
            // stock select above.
            string tabName = StringResources.GetString(756008);
            System.Data.DataTable result =
                InstanceHolder1158.Convert(
                    Sentinel90.Transform(
                        Supplier.Select2(
                            VesperMarker.Serialize(
                                InstanceHolder1066.Create(), 
                                DBName), tabName)), IntConstants.Get(106292));
            // count is returned through the ref parameter. It is taken as text from one cell of
            // the count table and converted to int.
            count =
                Sentinel138.ToInt(
                    InstanceHolder0247.Format(
                        SelfInstanceHolder057.GetCellText(
                            InstanceHolder20.Scale(
                                SingletonHolder130.Count2(result),
                                IntConstants.Get(106296)),
                            IntConstants.Get(106300))));
            // The paging query is five parts: fixed text, pageSize, fixed text, page, fixed text.
            // The array slots are filled from IntConstants, so the index order decides where each
            // value lands.
            string[] array = StringArrayFactory.CreateArray(
                IntConstants.Get(106304));
            array[IntConstants.Get(106308)] =
                StringResources.GetString(718457);
            array[IntConstants.Get(106312)] =
                PineMarker.BoxValue(ref pageSize);
            array[IntConstants.Get(106316)] =
                StringResources.GetString(756097);
            array[IntConstants.Get(106320)] =
                PineMarker.BoxValue(ref page);
            array[IntConstants.Get(106324)] =
                StringResources.GetString(756871);
            tabName = SelfHolder034.Build(array);
            // result is replaced by the requested page, and the count table is dropped. Callers
            // get only the page rows; the total is in count.
            result =
                InstanceHolder1158.Convert(
                    Sentinel90.Transform(
                        Supplier.Select2(
                            VesperMarker.Serialize(
                                InstanceHolder1066.Create(), 
                                DBName), InstanceHolder0247.Format(tabName))), IntConstants.Get(106328));
            return result;
        }

        /// <summary>
        /// Looks up one product by typeId. Single quotes are doubled as in GetPtypeStock, and a
        /// null id is searched as an empty string.
        /// </summary>
        public override System.Data.DataTable GetPtypeById(string typeId, string DBName) {
            string tabName = SingletonHolder0835.Format(
                StringResources.GetString(1979869), (typeId ?? "").Replace("'", "''"),
                StringResources.GetString(28787));
            return
                InstanceHolder1158.Convert(
                    Sentinel90.Transform(
                        Supplier.Select2(
                            VesperMarker.Serialize(
                                InstanceHolder1066.Create(), 
                                DBName), tabName)), IntConstants.Get(106332));
        }

        /// <summary>
        /// Clears products' stock alarm settings in one statement. It returns true only when the
        /// affected-row count from ExecuteNonQuery is greater than IntConstants.Get(106336).
        /// </summary>
        public override bool DelPtypeAlarmSetNull(string DBName) {
            string text = StringResources.GetString(757128);
            return SingletonHolder1033.ExecuteNonQuery(
                VesperMarker.Serialize(
                    InstanceHolder1066.Create(), 
                    DBName), text) > IntConstants.Get(106336);
        }
    }
}
