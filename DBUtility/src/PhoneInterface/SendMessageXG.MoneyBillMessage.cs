/*
 * Sends app push notifications about a money bill to the users linked to it and writes a record of
 * each notice to the database. SendMoneyBillMessage fills one Belrator_XGPushModel and reuses it
 * for every push, overwriting the receiver, title and content each time. It picks one of several
 * receiver queries by comparing state, and in one case allAudit, with resource strings. For each
 * row it pushes through GTPushHelpercs, looks up the receiver's name with GetLoginName and appends
 * record SQL to batchSql. A delimited sentUsers list keeps a receiver from being recorded twice
 * within one query pass. The accumulated SQL runs in a single call after all pushes.
 */
using Holders;
using DBUtility.GTPush;
using Model;
using System;
using System.Collections;
using System.Data;

namespace DBUtility.PhoneInterface {
    public partial class SendMessageXG {
        public void SendMoneyBillMessage(string billID, string billCode, string teamID, string submitUserID, string state, string allAudit, string DBName, string EditionName, string ZTCode) {
            // The empty-check of billID becomes 1 or 0 and is compared with a constant; when they
            // differ, the method returns without pushing or writing anything.
            if ((string.IsNullOrEmpty(billID) ? 1 : 0) == IntConstants.Get(340088)) {
                // One model instance serves every push in the call, so a field set for one row
                // keeps its value until the next row overwrites it.
                Model.Belrator_XGPushModel push = new Belrator_XGPushModel();
                push.DbName = DBName;
                // The emptiness of ZTCode, compared with a constant, picks the lookup: one
                // template is filled with ZTCode, the other with DBName.
                if ((string.IsNullOrEmpty(ZTCode) ? 1 : 0) == IntConstants.Get(340092)) {
                    // GetSingle runs on the helper returned by AccountDbHelperFactory.Serialize,
                    // and ObjectTextFormatter turns the scalar into ZTName; the else branch does
                    // the same with the DBName template.
                    push.ZTName = ObjectTextFormatter.Format(AccountDbHelperFactory.Serialize(new DbHelperFactory(), StringResources.GetString(27210)).GetSingle(string.Format(StringResources.GetString(9046529), ZTCode)));
                } else {
                    push.ZTName = ObjectTextFormatter.Format(AccountDbHelperFactory.Serialize(new DbHelperFactory(), StringResources.GetString(27210)).GetSingle(string.Format(StringResources.GetString(9046628), DBName)));
                }
                // Business type and team ID come from fixed resource texts, the same on every
                // call.
                push.BusinessType = StringResources.GetString(9048095);
                push.TeamID = StringResources.GetString(9052271);
                push.BillID = billID;
                push.BillCode = billCode;
                // Looked up once. The submitter name goes into the message content and into every
                // record, and an ID that matches no login yields an empty name.
                string submitUserName = this.GetLoginName(submitUserID, DBName);
                // messageValue is the bill type name on every push and the second record value;
                // conditions is spliced into every content text.
                string messageValue = StringResources.GetString(9048086);
                string content = "";
                string batchSql = "";
                string conditions = StringResources.GetString(9052282);
                // Both tables start empty and are replaced by query results in the chosen branch.
                System.Data.DataTable dataTable = new DataTable();
                System.Data.DataTable auditTable = new DataTable();
                // sentUsers starts as just the delimiter, so each ID is checked as
                // delimiter+ID+delimiter. With delimiter D, after receivers 7 and 12 the list
                // reads D7D12D, and checking receiver 1 looks for D1D, which cannot match inside
                // 12.
                string sentUsers = StringResources.GetString(18350);
                // state selects a branch by exact match against resource texts; a value that
                // matches none sends no pushes and leaves batchSql empty.
                if (state == StringResources.GetString(22585)) {
                    content = submitUserName + StringResources.GetString(9048166) + conditions + StringResources.GetString(9048173);
                    // billID fills the receiver query, and the result table index comes from a
                    // constant.
                    string sql = string.Format(StringResources.GetString(9052291), billID);
                    dataTable = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(340096)];
                    // The enumerator is walked by hand and disposed in finally when it is
                    // IDisposable, the same as a foreach loop does.
                    System.Collections.IEnumerator rows = dataTable.Rows.GetEnumerator();
                    try {
                        while (rows.MoveNext()) {
                            System.Data.DataRow row = (DataRow)rows.Current;
                            // Receiver and title come from each row; the content and bill type
                            // name repeat for every row.
                            push.ReceiverID = Convert.ToString(row[StringResources.GetString(9048184)]);
                            push.BillTypeName = messageValue;
                            push.Content = content;
                            push.Title = Convert.ToString(row[StringResources.GetString(9047312)]);
                            // The push goes out for every row before the record check, so a
                            // receiver listed twice is pushed twice but recorded once in this
                            // pass.
                            new GTPushHelpercs().PushToDevices(push);
                            // One login read per row; the name fills the record, not the push.
                            string receiverName = this.GetLoginName(push.ReceiverID, DBName);
                            // EditionName must be non-null, since ToString is called on it; it
                            // becomes the first record value.
                            string billTypeName = EditionName.ToString();
                            // Whether the delimited ID is already in sentUsers, as 1 or 0, is
                            // compared with a constant to decide whether this receiver is
                            // recorded. The ID is then appended, so a repeat of it in this pass
                            // gives the opposite check result.
                            if ((sentUsers.Contains(StringResources.GetString(18350) + push.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(340100)) {
                                // Each recorded receiver adds two formatted pieces: one template
                                // with bill type, receiver ID and name, then a second template
                                // with eight values.
                                batchSql = batchSql + string.Format(StringResources.GetString(9048199), billTypeName, push.ReceiverID, receiverName);
                                // The array length and each slot index come from constants, so the
                                // second template's placeholders must line up with the slots these
                                // eight values fill.
                                object[] args = new object[IntConstants.Get(340104)];
                                args[IntConstants.Get(340108)] = billTypeName;
                                args[IntConstants.Get(340112)] = messageValue;
                                args[IntConstants.Get(340116)] = content;
                                System.DateTime now = DateTime.Now;
                                // The timestamp is taken per row with a format from resources, so
                                // records from one call can carry different times.
                                args[IntConstants.Get(340120)] = now.ToString(StringResources.GetString(64649));
                                args[IntConstants.Get(340124)] = submitUserID;
                                args[IntConstants.Get(340128)] = submitUserName;
                                args[IntConstants.Get(340132)] = receiverName;
                                args[IntConstants.Get(340136)] = push.ReceiverID;
                                batchSql = batchSql + string.Format(StringResources.GetString(9048545), args);
                                // Appending the ID with a trailing delimiter keeps the
                                // delimiter+ID+delimiter pattern valid for the next check.
                                sentUsers = sentUsers + push.ReceiverID + StringResources.GetString(18350);
                            }
                        }
                    } finally {
                        System.IDisposable disposable = rows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                } else if (state == StringResources.GetString(114708)) {
                    // In this state, allAudit picks one of two paths by exact match; any other
                    // value does nothing and leaves batchSql empty.
                    if (allAudit == StringResources.GetString(22588)) {
                        // The first pass goes to the users returned by the audit query for the
                        // bill.
                        string auditSql = string.Format(StringResources.GetString(9053463), billID);
                        auditTable = DtHelper.GetWebSQLHelper(DBName).Query(auditSql).Tables[IntConstants.Get(340140)];
                        // Content in this audit pass names the submitter, unlike the other
                        // allAudit path.
                        content = StringResources.GetString(9051197) + conditions + submitUserName + StringResources.GetString(9051206);
                        string lastRemark = "";
                        // Reset for each pass, so the same user can be recorded once in the audit
                        // pass and again in the bill pass.
                        sentUsers = StringResources.GetString(18350);
                        System.Collections.IEnumerator auditRows = auditTable.Rows.GetEnumerator();
                        try {
                            while (auditRows.MoveNext()) {
                                System.Data.DataRow row = (DataRow)auditRows.Current;
                                push.ReceiverID = Convert.ToString(row[StringResources.GetString(9048184)]);
                                // Each row overwrites lastRemark from the same column key
                                // GetLoginName reads. After the loop it holds the last row's
                                // value, or stays empty when no rows came back.
                                lastRemark = Convert.ToString(row[StringResources.GetString(878770)]);
                                push.BillTypeName = messageValue;
                                push.Content = content;
                                push.Title = Convert.ToString(row[StringResources.GetString(9047312)]);
                                new GTPushHelpercs().PushToDevices(push);
                                string receiverName = this.GetLoginName(push.ReceiverID, DBName);
                                string billTypeName = EditionName.ToString();
                                if ((sentUsers.Contains(StringResources.GetString(18350) + push.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(340144)) {
                                    batchSql = batchSql + string.Format(StringResources.GetString(9048199), billTypeName, push.ReceiverID, receiverName);
                                    object[] args = new object[IntConstants.Get(340148)];
                                    args[IntConstants.Get(340152)] = billTypeName;
                                    args[IntConstants.Get(340156)] = messageValue;
                                    args[IntConstants.Get(340160)] = content;
                                    System.DateTime now = DateTime.Now;
                                    args[IntConstants.Get(340164)] = now.ToString(StringResources.GetString(64649));
                                    args[IntConstants.Get(340168)] = submitUserID;
                                    args[IntConstants.Get(340172)] = submitUserName;
                                    args[IntConstants.Get(340176)] = receiverName;
                                    args[IntConstants.Get(340180)] = push.ReceiverID;
                                    batchSql = batchSql + string.Format(StringResources.GetString(9048545), args);
                                    sentUsers = sentUsers + push.ReceiverID + StringResources.GetString(18350);
                                }
                            }
                        } finally {
                            System.IDisposable disposable = auditRows as IDisposable;
                            if (disposable != null) disposable.Dispose();
                        }
                        // Second pass: a separate query lists the bill's receivers, and the
                        // content is rebuilt to start with lastRemark.
                        string billSql = string.Format(StringResources.GetString(9054735), billID);
                        dataTable = DtHelper.GetWebSQLHelper(DBName).Query(billSql).Tables[IntConstants.Get(340184)];
                        // Five pieces join in slot order taken from constants: lastRemark, a
                        // resource text, conditions, the submitter name and a closing text.
                        string[] parts = new string[IntConstants.Get(340188)];
                        parts[IntConstants.Get(340192)] = lastRemark;
                        parts[IntConstants.Get(340196)] = StringResources.GetString(9051221);
                        parts[IntConstants.Get(340200)] = conditions;
                        parts[IntConstants.Get(340204)] = submitUserName;
                        parts[IntConstants.Get(340208)] = StringResources.GetString(9051228);
                        content = string.Concat(parts);
                        // Reset again so the bill pass records its receivers independently of the
                        // audit pass.
                        sentUsers = StringResources.GetString(18350);
                        System.Collections.IEnumerator billRows = dataTable.Rows.GetEnumerator();
                        try {
                            while (billRows.MoveNext()) {
                                System.Data.DataRow row = (DataRow)billRows.Current;
                                push.ReceiverID = Convert.ToString(row[StringResources.GetString(9048184)]);
                                push.BillTypeName = messageValue;
                                push.Content = content;
                                push.Title = Convert.ToString(row[StringResources.GetString(9047312)]);
                                new GTPushHelpercs().PushToDevices(push);
                                string receiverName = this.GetLoginName(push.ReceiverID, DBName);
                                string billTypeName = EditionName.ToString();
                                if ((sentUsers.Contains(StringResources.GetString(18350) + push.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(340212)) {
                                    batchSql = batchSql + string.Format(StringResources.GetString(9048199), billTypeName, push.ReceiverID, receiverName);
                                    object[] args = new object[IntConstants.Get(340216)];
                                    args[IntConstants.Get(340220)] = billTypeName;
                                    args[IntConstants.Get(340224)] = messageValue;
                                    args[IntConstants.Get(340228)] = content;
                                    System.DateTime now = DateTime.Now;
                                    args[IntConstants.Get(340232)] = now.ToString(StringResources.GetString(64649));
                                    args[IntConstants.Get(340236)] = submitUserID;
                                    args[IntConstants.Get(340240)] = submitUserName;
                                    args[IntConstants.Get(340244)] = receiverName;
                                    args[IntConstants.Get(340248)] = push.ReceiverID;
                                    batchSql = batchSql + string.Format(StringResources.GetString(9048545), args);
                                    sentUsers = sentUsers + push.ReceiverID + StringResources.GetString(18350);
                                }
                            }
                        } finally {
                            System.IDisposable disposable = billRows as IDisposable;
                            if (disposable != null) disposable.Dispose();
                        }
                    } else if (allAudit == StringResources.GetString(114708)) {
                        string auditSql = string.Format(StringResources.GetString(9053463), billID);
                        auditTable = DtHelper.GetWebSQLHelper(DBName).Query(auditSql).Tables[IntConstants.Get(340252)];
                        // This content leaves out the submitter name and ends with its own
                        // resource text.
                        content = StringResources.GetString(9051197) + conditions + StringResources.GetString(9051243);
                        sentUsers = StringResources.GetString(18350);
                        System.Collections.IEnumerator auditRows = auditTable.Rows.GetEnumerator();
                        try {
                            while (auditRows.MoveNext()) {
                                System.Data.DataRow row = (DataRow)auditRows.Current;
                                push.ReceiverID = Convert.ToString(row[StringResources.GetString(9048184)]);
                                push.BillTypeName = messageValue;
                                push.Content = content;
                                push.Title = Convert.ToString(row[StringResources.GetString(9047312)]);
                                new GTPushHelpercs().PushToDevices(push);
                                string receiverName = this.GetLoginName(push.ReceiverID, DBName);
                                string billTypeName = EditionName.ToString();
                                if ((sentUsers.Contains(StringResources.GetString(18350) + push.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(340256)) {
                                    batchSql = batchSql + string.Format(StringResources.GetString(9048199), billTypeName, push.ReceiverID, receiverName);
                                    object[] args = new object[IntConstants.Get(340260)];
                                    args[IntConstants.Get(340264)] = billTypeName;
                                    args[IntConstants.Get(340268)] = messageValue;
                                    args[IntConstants.Get(340272)] = content;
                                    System.DateTime now = DateTime.Now;
                                    args[IntConstants.Get(340276)] = now.ToString(StringResources.GetString(64649));
                                    args[IntConstants.Get(340280)] = submitUserID;
                                    args[IntConstants.Get(340284)] = submitUserName;
                                    args[IntConstants.Get(340288)] = receiverName;
                                    args[IntConstants.Get(340292)] = push.ReceiverID;
                                    batchSql = batchSql + string.Format(StringResources.GetString(9048545), args);
                                    sentUsers = sentUsers + push.ReceiverID + StringResources.GetString(18350);
                                }
                            }
                        } finally {
                            System.IDisposable disposable = auditRows as IDisposable;
                            if (disposable != null) disposable.Dispose();
                        }
                    }
                } else if (state == StringResources.GetString(114722)) {
                    string auditSql = string.Format(StringResources.GetString(9053463), billID);
                    auditTable = DtHelper.GetWebSQLHelper(DBName).Query(auditSql).Tables[IntConstants.Get(340296)];
                    // This content ends with a different resource text than the full-audit path
                    // uses.
                    content = StringResources.GetString(9051197) + conditions + submitUserName + StringResources.GetString(9051266);
                    string lastRemark = "";
                    sentUsers = StringResources.GetString(18350);
                    System.Collections.IEnumerator auditRows = auditTable.Rows.GetEnumerator();
                    try {
                        while (auditRows.MoveNext()) {
                            System.Data.DataRow row = (DataRow)auditRows.Current;
                            push.ReceiverID = Convert.ToString(row[StringResources.GetString(9048184)]);
                            // Again, the last audit row supplies lastRemark for the second-pass
                            // content.
                            lastRemark = Convert.ToString(row[StringResources.GetString(878770)]);
                            push.BillTypeName = messageValue;
                            push.Content = content;
                            push.Title = Convert.ToString(row[StringResources.GetString(9047312)]);
                            new GTPushHelpercs().PushToDevices(push);
                            string receiverName = this.GetLoginName(push.ReceiverID, DBName);
                            string billTypeName = EditionName.ToString();
                            if ((sentUsers.Contains(StringResources.GetString(18350) + push.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(340300)) {
                                batchSql = batchSql + string.Format(StringResources.GetString(9048199), billTypeName, push.ReceiverID, receiverName);
                                object[] args = new object[IntConstants.Get(340304)];
                                args[IntConstants.Get(340308)] = billTypeName;
                                args[IntConstants.Get(340312)] = messageValue;
                                args[IntConstants.Get(340316)] = content;
                                System.DateTime now = DateTime.Now;
                                args[IntConstants.Get(340320)] = now.ToString(StringResources.GetString(64649));
                                args[IntConstants.Get(340324)] = submitUserID;
                                args[IntConstants.Get(340328)] = submitUserName;
                                args[IntConstants.Get(340332)] = receiverName;
                                args[IntConstants.Get(340336)] = push.ReceiverID;
                                batchSql = batchSql + string.Format(StringResources.GetString(9048545), args);
                                sentUsers = sentUsers + push.ReceiverID + StringResources.GetString(18350);
                            }
                        }
                    } finally {
                        System.IDisposable disposable = auditRows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                    // The bill query for this state's second pass uses its own template, filled
                    // with billID as in the other branches.
                    string billSql = string.Format(StringResources.GetString(9055971), billID);
                    dataTable = DtHelper.GetWebSQLHelper(DBName).Query(billSql).Tables[IntConstants.Get(340340)];
                    string[] parts = new string[IntConstants.Get(340344)];
                    parts[IntConstants.Get(340348)] = lastRemark;
                    parts[IntConstants.Get(340352)] = StringResources.GetString(9051221);
                    parts[IntConstants.Get(340356)] = conditions;
                    parts[IntConstants.Get(340360)] = submitUserName;
                    parts[IntConstants.Get(340364)] = StringResources.GetString(9051266);
                    // The closing text repeats the ending of this state's audit pass, not the one
                    // used by the full-audit second pass.
                    content = string.Concat(parts);
                    sentUsers = StringResources.GetString(18350);
                    System.Collections.IEnumerator billRows = dataTable.Rows.GetEnumerator();
                    try {
                        while (billRows.MoveNext()) {
                            System.Data.DataRow row = (DataRow)billRows.Current;
                            push.ReceiverID = Convert.ToString(row[StringResources.GetString(9048184)]);
                            push.BillTypeName = messageValue;
                            push.Content = content;
                            push.Title = Convert.ToString(row[StringResources.GetString(9047312)]);
                            new GTPushHelpercs().PushToDevices(push);
                            string receiverName = this.GetLoginName(push.ReceiverID, DBName);
                            string billTypeName = EditionName.ToString();
                            if ((sentUsers.Contains(StringResources.GetString(18350) + push.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(340368)) {
                                batchSql = batchSql + string.Format(StringResources.GetString(9048199), billTypeName, push.ReceiverID, receiverName);
                                object[] args = new object[IntConstants.Get(340372)];
                                args[IntConstants.Get(340376)] = billTypeName;
                                args[IntConstants.Get(340380)] = messageValue;
                                args[IntConstants.Get(340384)] = content;
                                System.DateTime now = DateTime.Now;
                                args[IntConstants.Get(340388)] = now.ToString(StringResources.GetString(64649));
                                args[IntConstants.Get(340392)] = submitUserID;
                                args[IntConstants.Get(340396)] = submitUserName;
                                args[IntConstants.Get(340400)] = receiverName;
                                args[IntConstants.Get(340404)] = push.ReceiverID;
                                batchSql = batchSql + string.Format(StringResources.GetString(9048545), args);
                                sentUsers = sentUsers + push.ReceiverID + StringResources.GetString(18350);
                            }
                        }
                    } finally {
                        System.IDisposable disposable = billRows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                } else if (state == StringResources.GetString(24680)) {
                    string sql = string.Format(StringResources.GetString(9057179), billID);
                    dataTable = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[IntConstants.Get(340408)];
                    content = submitUserName + StringResources.GetString(9051221) + conditions + StringResources.GetString(9051281);
                    // Reset here as well, though this branch is the only pass in the call.
                    sentUsers = StringResources.GetString(18350);
                    System.Collections.IEnumerator rows = dataTable.Rows.GetEnumerator();
                    try {
                        while (rows.MoveNext()) {
                            System.Data.DataRow row = (DataRow)rows.Current;
                            push.ReceiverID = Convert.ToString(row[StringResources.GetString(9048184)]);
                            push.BillTypeName = messageValue;
                            push.Content = content;
                            push.Title = Convert.ToString(row[StringResources.GetString(9047312)]);
                            new GTPushHelpercs().PushToDevices(push);
                            string receiverName = this.GetLoginName(push.ReceiverID, DBName);
                            string billTypeName = EditionName.ToString();
                            if ((sentUsers.Contains(StringResources.GetString(18350) + push.ReceiverID + StringResources.GetString(18350)) ? 1 : 0) == IntConstants.Get(340412)) {
                                batchSql = batchSql + string.Format(StringResources.GetString(9048199), billTypeName, push.ReceiverID, receiverName);
                                object[] args = new object[IntConstants.Get(340416)];
                                args[IntConstants.Get(340420)] = billTypeName;
                                args[IntConstants.Get(340424)] = messageValue;
                                args[IntConstants.Get(340428)] = content;
                                System.DateTime now = DateTime.Now;
                                args[IntConstants.Get(340432)] = now.ToString(StringResources.GetString(64649));
                                args[IntConstants.Get(340436)] = submitUserID;
                                args[IntConstants.Get(340440)] = submitUserName;
                                args[IntConstants.Get(340444)] = receiverName;
                                args[IntConstants.Get(340448)] = push.ReceiverID;
                                batchSql = batchSql + string.Format(StringResources.GetString(9048545), args);
                                sentUsers = sentUsers + push.ReceiverID + StringResources.GetString(18350);
                            }
                        }
                    } finally {
                        System.IDisposable disposable = rows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                }
                // All of batchSql runs in one ExecuteSql call, gated by its emptiness check
                // against a constant. Every push has already gone out before this point, so none
                // of them depends on this write.
                if ((string.IsNullOrEmpty(batchSql) ? 1 : 0) == IntConstants.Get(340452)) {
                    DtHelper.GetWebSQLHelper(DBName).ExecuteSql(batchSql);
                }
            }
        }
    }
}
