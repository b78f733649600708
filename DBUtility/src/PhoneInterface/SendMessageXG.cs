/*
 * Sends approval push notifications for one bill and then runs SQL text assembled from those
 * pushes against the bill's database. SendApprovalMessage compares state with four resource
 * strings to choose a path. Each path resolves the team and submitter names and reads one or two
 * sets of recipient rows. For every row it fills the shared appModel and pushes it through
 * GTPushHelpercs. The first time a receiver appears in a loop, a block of SQL text is appended to
 * appIDs, and that text is executed in one call at the end. EscapeSqlValue doubles single quotes
 * in values that are spliced into query text.
 */
using System;
using System.Collections;
using System.Data;
using Holders;
using DBUtility.GTPush;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 审批消息推送
    /// </summary>
    public partial class SendMessageXG
    {
        /// <summary>
        /// The method returns nothing; its effects are device pushes and one final ExecuteSql call.
        /// DBName selects the database for every lookup, for the final SQL, and for ZTName when
        /// ZTCode is not used. teamID is only a starting value: three paths replace it from flow
        /// rows. allAudit is consulted only in the path for resource 114708. If state matches none
        /// of the four resources, the ZTName lookup still runs, but nothing is pushed and appIDs
        /// stays empty.
        /// </summary>
        public void SendApprovalMessage(string billID, string teamID, string submitUserID, string state, string allAudit, string DBName, string EditionName, string ZTCode)
        {
            // The whole body runs only when billID's emptiness flag (1 for null or empty, 0
            // otherwise) equals the looked-up constant; otherwise the call does nothing at all.
            if ((string.IsNullOrEmpty(billID) ? 1 : 0) == IntConstants.Get(339728))
            {
                // One model object is reused for every recipient in every loop. A field set in an
                // earlier loop, such as TeamID, is still present in later pushes unless a loop
                // assigns it again.
                Model.Belrator_XGPushModel appModel = new Belrator_XGPushModel();
                // typeName is fixed for the whole call; it becomes BillTypeName on every push and
                // an argument of every appended record.
                string typeName = StringResources.GetString(9048086);
                string content = "";
                DataTable dt = new DataTable();
                DataTable empTable = new DataTable();
                DataTable teamTable = new DataTable();
                string teamCode = "";
                string teamName = "";
                string submitUserName = "";
                // appIDs accumulates SQL text across all loops of the chosen path and is executed
                // only once, after the branches.
                string appIDs = "";
                // ZTName comes from the database reached through resource 27210, keyed on ZTCode
                // or on DBName depending on how ZTCode's emptiness flag compares with the
                // constant. Each key is quote-escaped before it is formatted into the query.
                if ((string.IsNullOrEmpty(ZTCode) ? 1 : 0) == IntConstants.Get(339732))
                {
                    appModel.ZTName = ObjectTextFormatter.Format(AccountDbHelperFactory.Serialize(new DbHelperFactory(), StringResources.GetString(27210)).GetSingle(SingleArgFormatter.Format(StringResources.GetString(9046529), EscapeSqlValue(ZTCode))));
                }
                else
                {
                    appModel.ZTName = ObjectTextFormatter.Format(AccountDbHelperFactory.Serialize(new DbHelperFactory(), StringResources.GetString(27210)).GetSingle(SingleArgFormatter.Format(StringResources.GetString(9046628), EscapeSqlValue(DBName))));
                }
                appModel.BusinessType = StringResources.GetString(9048095);
                appModel.BillID = billID;
                appModel.DbName = DBName;
                // sentIDs is a string-based set of receivers already recorded. It starts as the
                // resource-18350 marker, and each recorded ID is appended followed by that marker,
                // so every entry sits between two copies of it. Every loop resets it, so one
                // receiver can be recorded once per loop but not twice within a loop.
                string sentIDs = StringResources.GetString(18350);

                // First state path: only the rows from GetAuditPigeon (with an empty second
                // argument) are notified, in a single loop.
                if (state == StringResources.GetString(28622))
                {
                    dt = this.GetAuditPigeon(billID, "", DBName);
                    // The team lookup, the submitter lookup and the pushes happen only when the
                    // row count is above the looked-up constant. Otherwise appIDs stays empty and
                    // nothing is executed.
                    if (dt.Rows.Count > IntConstants.Get(339736))
                    {
                        // If several team rows come back, the last row wins for both teamCode and
                        // teamName; if none come back, both stay empty strings.
                        teamTable = this.GetTeamName(teamID, DBName);
                        IEnumerator teamRows = teamTable.Rows.GetEnumerator();
                        try
                        {
                            while (teamRows.MoveNext())
                            {
                                DataRow teamRow = (DataRow)teamRows.Current;
                                teamCode = Convert.ToString(teamRow[StringResources.GetString(9048126)]);
                                // The team name has one resource substring replaced by another
                                // before it is used in message text.
                                teamName = Convert.ToString(teamRow[StringResources.GetString(9048139)]).Replace(StringResources.GetString(9048156), StringResources.GetString(9048161));
                            }
                        }
                        finally
                        {
                            // This mirrors foreach: the enumerator is disposed in finally only if
                            // it implements IDisposable, so an exception thrown inside the loop
                            // still releases it. The same pattern closes every row loop below.
                            IDisposable disposable = teamRows as IDisposable;
                            if (disposable != null) disposable.Dispose();
                        }
                        submitUserName = this.GetLoginName(submitUserID, DBName);
                        // The content is built once, from submitter name, team name and two
                        // resource fragments, and is shared by every recipient in this loop.
                        content = submitUserName + StringResources.GetString(9048166) + teamName + StringResources.GetString(9048173);
                        appModel.DbName = DBName;
                        sentIDs = StringResources.GetString(18350);
                        IEnumerator billRows = dt.Rows.GetEnumerator();
                        try
                        {
                            while (billRows.MoveNext())
                            {
                                DataRow dr = (DataRow)billRows.Current;
                                // Each recipient row supplies ReceiverID and Title from named
                                // columns. BusinessType is reassigned to the value already set
                                // before the branch.
                                appModel.ReceiverID = Convert.ToString(dr[StringResources.GetString(9048184)]);
                                appModel.BusinessType = StringResources.GetString(9048095);
                                appModel.TeamID = teamCode;
                                appModel.BillTypeName = typeName;
                                appModel.Content = content;
                                appModel.Title = Convert.ToString(dr[StringResources.GetString(9047312)]);
                                // A new helper is created for each row, and the push happens for
                                // every row, including repeated receivers; only the record below
                                // is deduplicated.
                                new GTPushHelpercs().PushToDevices(appModel);
                                // The receiver name costs one lookup per row, even for a receiver
                                // already recorded.
                                string receiverName = this.GetLoginName(appModel.ReceiverID, DBName);
                                string edition = EditionName.ToString();
                                // A record is appended only when the receiver ID, wrapped in the
                                // marker on both sides, is absent from sentIDs. For example, after
                                // "7" is recorded, sentIDs holds marker+"7"+marker, so a second
                                // row for 7 is still pushed but not recorded again.
                                if ((sentIDs.Contains(StringResources.GetString(18350) + appModel.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(339740))
                                {
                                    // Two pieces are appended for each new receiver: a short
                                    // fragment from resource 9048199 with edition, receiver ID and
                                    // receiver name, then the larger block formatted below.
                                    appIDs = appIDs + string.Format(StringResources.GetString(9048199), edition, appModel.ReceiverID, receiverName);
                                    string appIDsBefore = appIDs;
                                    string format = StringResources.GetString(9048545);
                                    // Both the array size and every slot index come from looked-up
                                    // constants, so the placeholders in format 9048545 must match
                                    // these positions or string.Format will throw or misplace
                                    // values.
                                    object[] args = new object[IntConstants.Get(339744)];
                                    args[IntConstants.Get(339748)] = edition;
                                    args[IntConstants.Get(339752)] = typeName;
                                    args[IntConstants.Get(339756)] = content;
                                    int timeIndex = IntConstants.Get(339760);
                                    // The timestamp is taken per recorded receiver, so records
                                    // made within one call can carry different times.
                                    DateTime now = DateTime.Now;
                                    args[timeIndex] = now.ToString(StringResources.GetString(64649));
                                    args[IntConstants.Get(339764)] = submitUserID;
                                    args[IntConstants.Get(339768)] = submitUserName;
                                    args[IntConstants.Get(339772)] = receiverName;
                                    args[IntConstants.Get(339776)] = appModel.ReceiverID;
                                    appIDs = appIDsBefore + string.Format(format, args);
                                    // Recording the ID here, after the append, is what makes later
                                    // rows for the same receiver skip the record.
                                    sentIDs = sentIDs + appModel.ReceiverID + StringResources.GetString(18350);
                                }
                            }
                        }
                        finally
                        {
                            IDisposable disposable = billRows as IDisposable;
                            if (disposable != null) disposable.Dispose();
                        }
                    }
                }
                else if (state == StringResources.GetString(114708))
                {
                    // Second state path: the flow query concatenates the escaped billID between
                    // two resource strings and is run on the bill's database.
                    string sql = StringResources.GetString(9051029) + EscapeSqlValue(billID) + StringResources.GetString(5618644);
                    // Only the table at the looked-up index of the result set is read.
                    DataTable flowTable = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(339780)];
                    IEnumerator flowRows = flowTable.Rows.GetEnumerator();
                    try
                    {
                        while (flowRows.MoveNext())
                        {
                            DataRow flowRow = (DataRow)flowRows.Current;
                            // The last flow row's team column replaces the teamID argument; with
                            // no rows, the caller's teamID is used for the team lookup.
                            teamID = Convert.ToString(flowRow[StringResources.GetString(9048126)]);
                        }
                    }
                    finally
                    {
                        IDisposable disposable = flowRows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                    // The team lookup follows the same last-row-wins rule as in the first path,
                    // now keyed on the teamID resolved above.
                    teamTable = this.GetTeamName(teamID, DBName);
                    IEnumerator teamRows = teamTable.Rows.GetEnumerator();
                    try
                    {
                        while (teamRows.MoveNext())
                        {
                            DataRow teamRow = (DataRow)teamRows.Current;
                            teamCode = Convert.ToString(teamRow[StringResources.GetString(9048126)]);
                            teamName = Convert.ToString(teamRow[StringResources.GetString(9048139)]).Replace(StringResources.GetString(9048156), StringResources.GetString(9048161));
                        }
                    }
                    finally
                    {
                        IDisposable disposable = teamRows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                    submitUserName = this.GetLoginName(submitUserID, DBName);
                    // allAudit picks one of two sub-paths. If it matches neither resource, the
                    // team and submitter lookups still run but nothing is pushed or recorded.
                    if (allAudit == StringResources.GetString(22588))
                    {
                        // First sub-path, first loop: recipients are the submit-audit rows, and
                        // the content names the team and the submitter.
                        empTable = this.GetSubmitAuditPigeon(billID, DBName);
                        content = StringResources.GetString(9051197) + teamName + submitUserName + StringResources.GetString(9051206);
                        string auditorName = "";
                        sentIDs = StringResources.GetString(18350);
                        IEnumerator auditRows = empTable.Rows.GetEnumerator();
                        try
                        {
                            while (auditRows.MoveNext())
                            {
                                DataRow auditRow = (DataRow)auditRows.Current;
                                appModel.ReceiverID = Convert.ToString(auditRow[StringResources.GetString(9048184)]);
                                // auditorName is overwritten on every row, so after the loop it
                                // holds the last row's value, or "" if there were no rows. It
                                // feeds the content of the second loop.
                                auditorName = Convert.ToString(auditRow[StringResources.GetString(878770)]);
                                appModel.TeamID = teamCode;
                                appModel.BillTypeName = typeName;
                                appModel.Content = content;
                                appModel.Title = Convert.ToString(auditRow[StringResources.GetString(9047312)]);
                                // As in the first path, every row is pushed and only a receiver's
                                // first appearance in this loop is recorded.
                                new GTPushHelpercs().PushToDevices(appModel);
                                string receiverName = this.GetLoginName(appModel.ReceiverID, DBName);
                                string edition = EditionName.ToString();
                                if ((sentIDs.Contains(StringResources.GetString(18350) + appModel.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(339784))
                                {
                                    appIDs = appIDs + string.Format(StringResources.GetString(9048199), edition, appModel.ReceiverID, receiverName);
                                    string appIDsBefore = appIDs;
                                    string format = StringResources.GetString(9048545);
                                    object[] args = new object[IntConstants.Get(339788)];
                                    args[IntConstants.Get(339792)] = edition;
                                    args[IntConstants.Get(339796)] = typeName;
                                    args[IntConstants.Get(339800)] = content;
                                    int timeIndex = IntConstants.Get(339804);
                                    DateTime now = DateTime.Now;
                                    args[timeIndex] = now.ToString(StringResources.GetString(64649));
                                    args[IntConstants.Get(339808)] = submitUserID;
                                    args[IntConstants.Get(339812)] = submitUserName;
                                    args[IntConstants.Get(339816)] = receiverName;
                                    args[IntConstants.Get(339820)] = appModel.ReceiverID;
                                    appIDs = appIDsBefore + string.Format(format, args);
                                    sentIDs = sentIDs + appModel.ReceiverID + StringResources.GetString(18350);
                                }
                            }
                        }
                        finally
                        {
                            IDisposable disposable = auditRows as IDisposable;
                            if (disposable != null) disposable.Dispose();
                        }
                        // Second loop of this sub-path: the audit rows are read again with an
                        // empty second argument.
                        dt = this.GetAuditPigeon(billID, "", DBName);
                        // The pieces are joined in index order, and the indices come from
                        // constants. The content therefore combines the last auditor's name, the
                        // team name and the submitter name with two resource fragments.
                        string[] parts = new string[IntConstants.Get(339824)];
                        parts[IntConstants.Get(339828)] = auditorName;
                        parts[IntConstants.Get(339832)] = StringResources.GetString(9051221);
                        parts[IntConstants.Get(339836)] = teamName;
                        parts[IntConstants.Get(339840)] = submitUserName;
                        parts[IntConstants.Get(339844)] = StringResources.GetString(9051228);
                        content = string.Concat(parts);
                        // Resetting sentIDs lets a receiver who was recorded in the first loop be
                        // recorded again here with the new content.
                        sentIDs = StringResources.GetString(18350);
                        IEnumerator billRows = dt.Rows.GetEnumerator();
                        try
                        {
                            while (billRows.MoveNext())
                            {
                                DataRow dr = (DataRow)billRows.Current;
                                // TeamID is not assigned in this loop. Pushes carry teamCode as
                                // left by the first loop, or the model's initial TeamID if that
                                // loop had no rows.
                                appModel.ReceiverID = Convert.ToString(dr[StringResources.GetString(9048184)]);
                                appModel.BillTypeName = typeName;
                                appModel.Content = content;
                                appModel.Title = Convert.ToString(dr[StringResources.GetString(9047312)]);
                                new GTPushHelpercs().PushToDevices(appModel);
                                string receiverName = this.GetLoginName(appModel.ReceiverID, DBName);
                                string edition = EditionName.ToString();
                                if ((sentIDs.Contains(StringResources.GetString(18350) + appModel.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(339848))
                                {
                                    // Records here use the same fragment and format as the earlier
                                    // loops. Only content, and therefore the argument in its slot,
                                    // differs.
                                    appIDs = appIDs + string.Format(StringResources.GetString(9048199), edition, appModel.ReceiverID, receiverName);
                                    string appIDsBefore = appIDs;
                                    string format = StringResources.GetString(9048545);
                                    object[] args = new object[IntConstants.Get(339852)];
                                    args[IntConstants.Get(339856)] = edition;
                                    args[IntConstants.Get(339860)] = typeName;
                                    args[IntConstants.Get(339864)] = content;
                                    int timeIndex = IntConstants.Get(339868);
                                    DateTime now = DateTime.Now;
                                    args[timeIndex] = now.ToString(StringResources.GetString(64649));
                                    args[IntConstants.Get(339872)] = submitUserID;
                                    args[IntConstants.Get(339876)] = submitUserName;
                                    args[IntConstants.Get(339880)] = receiverName;
                                    args[IntConstants.Get(339884)] = appModel.ReceiverID;
                                    appIDs = appIDsBefore + string.Format(format, args);
                                    sentIDs = sentIDs + appModel.ReceiverID + StringResources.GetString(18350);
                                }
                            }
                        }
                        finally
                        {
                            IDisposable disposable = billRows as IDisposable;
                            if (disposable != null) disposable.Dispose();
                        }
                    }
                    else if (allAudit == StringResources.GetString(114708))
                    {
                        // Second sub-path: a single loop over the submit-audit rows, with content
                        // built from the team name and a resource fragment but without the
                        // submitter's name.
                        empTable = this.GetSubmitAuditPigeon(billID, DBName);
                        content = StringResources.GetString(9051197) + teamName + StringResources.GetString(9051243);
                        sentIDs = StringResources.GetString(18350);
                        IEnumerator auditRows = empTable.Rows.GetEnumerator();
                        try
                        {
                            while (auditRows.MoveNext())
                            {
                                DataRow auditRow = (DataRow)auditRows.Current;
                                appModel.ReceiverID = Convert.ToString(auditRow[StringResources.GetString(9048184)]);
                                appModel.TeamID = teamCode;
                                appModel.BillTypeName = typeName;
                                appModel.Content = content;
                                appModel.Title = Convert.ToString(auditRow[StringResources.GetString(9047312)]);
                                new GTPushHelpercs().PushToDevices(appModel);
                                string receiverName = this.GetLoginName(appModel.ReceiverID, DBName);
                                string edition = EditionName.ToString();
                                if ((sentIDs.Contains(StringResources.GetString(18350) + appModel.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(339888))
                                {
                                    // The record for a new receiver is built just as in the other
                                    // loops; it differs only by this sub-path's content.
                                    appIDs = appIDs + string.Format(StringResources.GetString(9048199), edition, appModel.ReceiverID, receiverName);
                                    string appIDsBefore = appIDs;
                                    string format = StringResources.GetString(9048545);
                                    object[] args = new object[IntConstants.Get(339892)];
                                    args[IntConstants.Get(339896)] = edition;
                                    args[IntConstants.Get(339900)] = typeName;
                                    args[IntConstants.Get(339904)] = content;
                                    int timeIndex = IntConstants.Get(339908);
                                    DateTime now = DateTime.Now;
                                    args[timeIndex] = now.ToString(StringResources.GetString(64649));
                                    args[IntConstants.Get(339912)] = submitUserID;
                                    args[IntConstants.Get(339916)] = submitUserName;
                                    args[IntConstants.Get(339920)] = receiverName;
                                    args[IntConstants.Get(339924)] = appModel.ReceiverID;
                                    appIDs = appIDsBefore + string.Format(format, args);
                                    sentIDs = sentIDs + appModel.ReceiverID + StringResources.GetString(18350);
                                }
                            }
                        }
                        finally
                        {
                            IDisposable disposable = auditRows as IDisposable;
                            if (disposable != null) disposable.Dispose();
                        }
                    }
                }
                else if (state == StringResources.GetString(114722))
                {
                    // Third state path: it resolves the team the same way as the second path, then
                    // runs two loops like the first allAudit sub-path, but with different closing
                    // text.
                    string sql = StringResources.GetString(9051029) + EscapeSqlValue(billID) + StringResources.GetString(5618644);
                    DataTable flowTable = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(339928)];
                    // auditorName is declared at branch scope because the second loop's content
                    // reads the value left by the first loop.
                    string auditorName;
                    IEnumerator flowRows = flowTable.Rows.GetEnumerator();
                    try
                    {
                        while (flowRows.MoveNext())
                        {
                            DataRow flowRow = (DataRow)flowRows.Current;
                            teamID = Convert.ToString(flowRow[StringResources.GetString(9048126)]);
                        }
                    }
                    finally
                    {
                        IDisposable disposable = flowRows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                    // Team code and name again come from the last returned team row, or stay empty
                    // if there is none.
                    teamTable = this.GetTeamName(teamID, DBName);
                    IEnumerator teamRows = teamTable.Rows.GetEnumerator();
                    try
                    {
                        while (teamRows.MoveNext())
                        {
                            DataRow teamRow = (DataRow)teamRows.Current;
                            teamCode = Convert.ToString(teamRow[StringResources.GetString(9048126)]);
                            teamName = Convert.ToString(teamRow[StringResources.GetString(9048139)]).Replace(StringResources.GetString(9048156), StringResources.GetString(9048161));
                        }
                    }
                    finally
                    {
                        IDisposable disposable = teamRows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                    submitUserName = this.GetLoginName(submitUserID, DBName);
                    empTable = this.GetSubmitAuditPigeon(billID, DBName);
                    // The content names the team and the submitter and ends with resource 9051266,
                    // the same closing fragment used for the second loop below.
                    content = StringResources.GetString(9051197) + teamName + submitUserName + StringResources.GetString(9051266);
                    auditorName = "";
                    sentIDs = StringResources.GetString(18350);
                    IEnumerator auditRows = empTable.Rows.GetEnumerator();
                    try
                    {
                        while (auditRows.MoveNext())
                        {
                            DataRow auditRow = (DataRow)auditRows.Current;
                            appModel.ReceiverID = Convert.ToString(auditRow[StringResources.GetString(9048184)]);
                            // The last submit-audit row decides auditorName; with no rows it stays
                            // "".
                            auditorName = Convert.ToString(auditRow[StringResources.GetString(878770)]);
                            appModel.TeamID = teamCode;
                            appModel.BillTypeName = typeName;
                            appModel.Content = content;
                            appModel.Title = Convert.ToString(auditRow[StringResources.GetString(9047312)]);
                            // Every submit-audit row is pushed, whether or not its receiver was
                            // seen before in this loop.
                            new GTPushHelpercs().PushToDevices(appModel);
                            string receiverName = this.GetLoginName(appModel.ReceiverID, DBName);
                            string edition = EditionName.ToString();
                            // Deduplication here uses this loop's fresh sentIDs, set just before
                            // the loop.
                            if ((sentIDs.Contains(StringResources.GetString(18350) + appModel.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(339932))
                            {
                                appIDs = appIDs + string.Format(StringResources.GetString(9048199), edition, appModel.ReceiverID, receiverName);
                                string appIDsBefore = appIDs;
                                string format = StringResources.GetString(9048545);
                                object[] args = new object[IntConstants.Get(339936)];
                                args[IntConstants.Get(339940)] = edition;
                                args[IntConstants.Get(339944)] = typeName;
                                args[IntConstants.Get(339948)] = content;
                                int timeIndex = IntConstants.Get(339952);
                                DateTime now = DateTime.Now;
                                args[timeIndex] = now.ToString(StringResources.GetString(64649));
                                args[IntConstants.Get(339956)] = submitUserID;
                                args[IntConstants.Get(339960)] = submitUserName;
                                args[IntConstants.Get(339964)] = receiverName;
                                args[IntConstants.Get(339968)] = appModel.ReceiverID;
                                appIDs = appIDsBefore + string.Format(format, args);
                                sentIDs = sentIDs + appModel.ReceiverID + StringResources.GetString(18350);
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = auditRows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                    // Unlike the other calls, this one passes submitUserID as the second argument
                    // of GetAuditPigeon instead of an empty string.
                    dt = this.GetAuditPigeon(billID, submitUserID, DBName);
                    // The parts are assembled in constant-indexed order, as in the first allAudit
                    // sub-path, but end with fragment 9051266.
                    string[] parts = new string[IntConstants.Get(339972)];
                    parts[IntConstants.Get(339976)] = auditorName;
                    parts[IntConstants.Get(339980)] = StringResources.GetString(9051221);
                    parts[IntConstants.Get(339984)] = teamName;
                    parts[IntConstants.Get(339988)] = submitUserName;
                    parts[IntConstants.Get(339992)] = StringResources.GetString(9051266);
                    content = string.Concat(parts);
                    // sentIDs is reset so receivers from the first loop can be recorded again with
                    // this second content.
                    sentIDs = StringResources.GetString(18350);
                    IEnumerator billRows = dt.Rows.GetEnumerator();
                    try
                    {
                        while (billRows.MoveNext())
                        {
                            DataRow dr = (DataRow)billRows.Current;
                            appModel.ReceiverID = Convert.ToString(dr[StringResources.GetString(9048184)]);
                            // This second loop sets TeamID itself, so it does not depend on what
                            // the previous loop left in the model.
                            appModel.TeamID = teamCode;
                            appModel.BillTypeName = typeName;
                            appModel.Content = content;
                            appModel.Title = Convert.ToString(dr[StringResources.GetString(9047312)]);
                            new GTPushHelpercs().PushToDevices(appModel);
                            string receiverName = this.GetLoginName(appModel.ReceiverID, DBName);
                            string edition = EditionName.ToString();
                            if ((sentIDs.Contains(StringResources.GetString(18350) + appModel.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(339996))
                            {
                                // Records from both loops of this path end up in the same appIDs
                                // text and run in the single final call.
                                appIDs = appIDs + string.Format(StringResources.GetString(9048199), edition, appModel.ReceiverID, receiverName);
                                string appIDsBefore = appIDs;
                                string format = StringResources.GetString(9048545);
                                object[] args = new object[IntConstants.Get(340000)];
                                args[IntConstants.Get(340004)] = edition;
                                args[IntConstants.Get(340008)] = typeName;
                                args[IntConstants.Get(340012)] = content;
                                int timeIndex = IntConstants.Get(340016);
                                DateTime now = DateTime.Now;
                                args[timeIndex] = now.ToString(StringResources.GetString(64649));
                                args[IntConstants.Get(340020)] = submitUserID;
                                args[IntConstants.Get(340024)] = submitUserName;
                                args[IntConstants.Get(340028)] = receiverName;
                                args[IntConstants.Get(340032)] = appModel.ReceiverID;
                                appIDs = appIDsBefore + string.Format(format, args);
                                sentIDs = sentIDs + appModel.ReceiverID + StringResources.GetString(18350);
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = billRows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                }
                else if (state == StringResources.GetString(24680))
                {
                    // Fourth state path: the flow query ends with a different resource suffix
                    // (28787) than in the other two paths.
                    string sql = StringResources.GetString(9051029) + EscapeSqlValue(billID) + StringResources.GetString(28787);
                    DataTable flowTable = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(340036)];
                    string billSql;
                    IEnumerator flowRows = flowTable.Rows.GetEnumerator();
                    try
                    {
                        while (flowRows.MoveNext())
                        {
                            DataRow flowRow = (DataRow)flowRows.Current;
                            // As before, the last flow row sets teamID, and with no rows the
                            // argument passed in is kept.
                            teamID = Convert.ToString(flowRow[StringResources.GetString(9048126)]);
                        }
                    }
                    finally
                    {
                        IDisposable disposable = flowRows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                    // The team lookup uses the teamID resolved from the flow rows, with the last
                    // team row winning.
                    teamTable = this.GetTeamName(teamID, DBName);
                    IEnumerator teamRows = teamTable.Rows.GetEnumerator();
                    try
                    {
                        while (teamRows.MoveNext())
                        {
                            DataRow teamRow = (DataRow)teamRows.Current;
                            teamCode = Convert.ToString(teamRow[StringResources.GetString(9048126)]);
                            teamName = Convert.ToString(teamRow[StringResources.GetString(9048139)]).Replace(StringResources.GetString(9048156), StringResources.GetString(9048161));
                        }
                    }
                    finally
                    {
                        IDisposable disposable = teamRows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                    submitUserName = this.GetLoginName(submitUserID, DBName);
                    content = submitUserName + StringResources.GetString(9051221) + teamName + StringResources.GetString(9051281);
                    // Recipients here come from a direct query formatted with the escaped billID,
                    // not from GetAuditPigeon or GetSubmitAuditPigeon.
                    billSql = SingleArgFormatter.Format(StringResources.GetString(9051296), EscapeSqlValue(billID));
                    // Only the table at the looked-up index of this query's result is used.
                    dt = DtHelper.GetWebSQLHelper(DBName).Query(billSql).Tables[IntConstants.Get(340040)];
                    sentIDs = StringResources.GetString(18350);
                    submitUserName = this.GetLoginName(submitUserID, DBName);
                    // The content actually pushed in this path is the submitter name followed by
                    // one resource fragment; it carries no team name.
                    content = submitUserName + StringResources.GetString(9052242);
                    IEnumerator billRows = dt.Rows.GetEnumerator();
                    try
                    {
                        while (billRows.MoveNext())
                        {
                            DataRow dr = (DataRow)billRows.Current;
                            // Each row again supplies ReceiverID and Title from the same column
                            // names as the GetAuditPigeon rows.
                            appModel.ReceiverID = Convert.ToString(dr[StringResources.GetString(9048184)]);
                            appModel.TeamID = teamCode;
                            appModel.BillTypeName = typeName;
                            appModel.Content = content;
                            appModel.Title = Convert.ToString(dr[StringResources.GetString(9047312)]);
                            // Each row is pushed before the duplicate check, so repeated receivers
                            // get repeated pushes.
                            new GTPushHelpercs().PushToDevices(appModel);
                            string receiverName = this.GetLoginName(appModel.ReceiverID, DBName);
                            string edition = EditionName.ToString();
                            if ((sentIDs.Contains(StringResources.GetString(18350) + appModel.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(340044))
                            {
                                // The record for a new receiver uses the same fragment and format
                                // as every other path.
                                appIDs = appIDs + string.Format(StringResources.GetString(9048199), edition, appModel.ReceiverID, receiverName);
                                string appIDsBefore = appIDs;
                                string format = StringResources.GetString(9048545);
                                object[] args = new object[IntConstants.Get(340048)];
                                args[IntConstants.Get(340052)] = edition;
                                args[IntConstants.Get(340056)] = typeName;
                                args[IntConstants.Get(340060)] = content;
                                int timeIndex = IntConstants.Get(340064);
                                DateTime now = DateTime.Now;
                                args[timeIndex] = now.ToString(StringResources.GetString(64649));
                                args[IntConstants.Get(340068)] = submitUserID;
                                args[IntConstants.Get(340072)] = submitUserName;
                                args[IntConstants.Get(340076)] = receiverName;
                                args[IntConstants.Get(340080)] = appModel.ReceiverID;
                                appIDs = appIDsBefore + string.Format(format, args);
                                sentIDs = sentIDs + appModel.ReceiverID + StringResources.GetString(18350);
                            }
                        }
                    }
                    finally
                    {
                        IDisposable disposable = billRows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                }
                // All records gathered on the chosen path run in one ExecuteSql call, subject to
                // appIDs' emptiness flag matching the constant. The pushes have already been sent
                // by then, so a failure here does not undo them.
                if ((string.IsNullOrEmpty(appIDs) ? 1 : 0) == IntConstants.Get(340084))
                {
                    DtHelper.GetWebSQLHelper(DBName).ExecuteSql(appIDs);
                }
            }
        }

        /// <summary>
        /// This escaping covers only values placed inside single-quoted SQL literals: each '
        /// becomes '', so "a'b" becomes "a''b". A null value is returned as null, not as an empty
        /// string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
