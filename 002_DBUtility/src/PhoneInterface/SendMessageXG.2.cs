using Holders;

namespace DBUtility.PhoneInterface {
    public partial class SendMessageXG {
        public void SendMoneyBillMessage(string billID, string billCode, string teamID, string submitUserID, string state, string allAudit, string DBName, string EditionName, string ZTCode) {
            if ((Sentinel0052.IsNullOrEmpty(billID) ? 1 : 0) == IntConstants.Get(340088)) {
                Model.Belrator_XGPushModel push = SelfInstanceHolder067.Create();
                InstanceHolder0577.Set(push, DBName);
                if ((Sentinel0052.IsNullOrEmpty(ZTCode) ? 1 : 0) == IntConstants.Get(340092)) {
                    Holder019.Set(push, InstanceHolder0247.Format(SingletonHolder0104.Apply(VesperMarker.Serialize(InstanceHolder1066.Create(), StringResources.GetString(27210)), SingletonHolder80.Concat(StringResources.GetString(9046529), ZTCode))));
                } else {
                    Holder019.Set(push, InstanceHolder0247.Format(SingletonHolder0104.Apply(VesperMarker.Serialize(InstanceHolder1066.Create(), StringResources.GetString(27210)), SingletonHolder80.Concat(StringResources.GetString(9046628), DBName))));
                }
                InstanceHolder0765.Set(push, StringResources.GetString(9048095));
                SingletonHolder73.Set(push, StringResources.GetString(9052271));
                SentinelHolder114.Set(push, billID);
                SharedHolder96.Set(push, billCode);
                string submitUserName = InstanceHolder0132.Lookup(this, submitUserID, DBName);
                string messageValue = StringResources.GetString(9048086);
                string content = "";
                string batchSql = "";
                string conditions = StringResources.GetString(9052282);
                System.Data.DataTable dataTable = InstanceHolder034.Create();
                System.Data.DataTable auditTable = InstanceHolder034.Create();
                string sentUsers = StringResources.GetString(18350);
                if (StringEqualityChecker.Matches(state, StringResources.GetString(22585))) {
                    content = SingletonHolder0655.Replace(submitUserName, StringResources.GetString(9048166), conditions, StringResources.GetString(9048173));
                    string sql = SingletonHolder80.Concat(StringResources.GetString(9052291), billID);
                    dataTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql)), IntConstants.Get(340096));
                    System.Collections.IEnumerator rows = InstanceHolder1348.GetEnumerator(SingletonHolder130.Count2(dataTable));
                    try {
                        while (SingletonHolder0866.MoveNext(rows)) {
                            System.Data.DataRow row = DataRowCaster.ToDataRow(Inflorescence.GetCurrent(rows));
                            SharedHolder079.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9048184))));
                            ProtectedSelfHolder053.Set(push, messageValue);
                            InstanceHolder1246.Set(push, content);
                            SingletonHolder1114.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9047312))));
                            SingletonHolder1414.Add(Sentinel0383.GetList(), push);
                            string receiverName = InstanceHolder0132.Lookup(this, SingletonHolder0584.Get(push), DBName);
                            string billTypeName = SingletonHolder1332.Get(EditionNameWrapper.Create(EditionName));
                            if ((Sentinel120.Contains(sentUsers, SingletonHolder0835.Format(StringResources.GetString(18350), SingletonHolder0584.Get(push), StringResources.GetString(18350))) ? 1 : 0) == IntConstants.Get(340100)) {
                                batchSql = SingletonHolder0746.Join(batchSql, Cornet.Build(StringResources.GetString(9048199), billTypeName, SingletonHolder0584.Get(push), receiverName));
                                object[] args = ObjectArrayFactory.CreateArray(IntConstants.Get(340104));
                                args[IntConstants.Get(340108)] = billTypeName;
                                args[IntConstants.Get(340112)] = messageValue;
                                args[IntConstants.Get(340116)] = content;
                                System.DateTime now = Clock.Now();
                                args[IntConstants.Get(340120)] = InstanceHolder0206.Format(ref now, StringResources.GetString(64649));
                                args[IntConstants.Get(340124)] = submitUserID;
                                args[IntConstants.Get(340128)] = submitUserName;
                                args[IntConstants.Get(340132)] = receiverName;
                                args[IntConstants.Get(340136)] = SingletonHolder0584.Get(push);
                                batchSql = SingletonHolder0746.Join(batchSql, SelfHolder020.Format(StringResources.GetString(9048545), args));
                                sentUsers = SingletonHolder0835.Format(sentUsers, SingletonHolder0584.Get(push), StringResources.GetString(18350));
                            }
                        }
                    } finally {
                        System.IDisposable disposable = DisposableConverter.AsDisposable(rows);
                        if (disposable != null) InstanceHolder0972.Dispose(disposable);
                    }
                } else if (StringEqualityChecker.Matches(state, StringResources.GetString(114708))) {
                    if (StringEqualityChecker.Matches(allAudit, StringResources.GetString(22588))) {
                        string auditSql = SingletonHolder80.Concat(StringResources.GetString(9053463), billID);
                        auditTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), auditSql)), IntConstants.Get(340140));
                        content = SingletonHolder0655.Replace(StringResources.GetString(9051197), conditions, submitUserName, StringResources.GetString(9051206));
                        string lastRemark = "";
                        sentUsers = StringResources.GetString(18350);
                        System.Collections.IEnumerator auditRows = InstanceHolder1348.GetEnumerator(SingletonHolder130.Count2(auditTable));
                        try {
                            while (SingletonHolder0866.MoveNext(auditRows)) {
                                System.Data.DataRow row = DataRowCaster.ToDataRow(Inflorescence.GetCurrent(auditRows));
                                SharedHolder079.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9048184))));
                                lastRemark = InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878770)));
                                ProtectedSelfHolder053.Set(push, messageValue);
                                InstanceHolder1246.Set(push, content);
                                SingletonHolder1114.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9047312))));
                                SingletonHolder1414.Add(Sentinel0383.GetList(), push);
                                string receiverName = InstanceHolder0132.Lookup(this, SingletonHolder0584.Get(push), DBName);
                                string billTypeName = SingletonHolder1332.Get(EditionNameWrapper.Create(EditionName));
                                if ((Sentinel120.Contains(sentUsers, SingletonHolder0835.Format(StringResources.GetString(18350), SingletonHolder0584.Get(push), StringResources.GetString(18350))) ? 1 : 0) == IntConstants.Get(340144)) {
                                    batchSql = SingletonHolder0746.Join(batchSql, Cornet.Build(StringResources.GetString(9048199), billTypeName, SingletonHolder0584.Get(push), receiverName));
                                    object[] args = ObjectArrayFactory.CreateArray(IntConstants.Get(340148));
                                    args[IntConstants.Get(340152)] = billTypeName;
                                    args[IntConstants.Get(340156)] = messageValue;
                                    args[IntConstants.Get(340160)] = content;
                                    System.DateTime now = Clock.Now();
                                    args[IntConstants.Get(340164)] = InstanceHolder0206.Format(ref now, StringResources.GetString(64649));
                                    args[IntConstants.Get(340168)] = submitUserID;
                                    args[IntConstants.Get(340172)] = submitUserName;
                                    args[IntConstants.Get(340176)] = receiverName;
                                    args[IntConstants.Get(340180)] = SingletonHolder0584.Get(push);
                                    batchSql = SingletonHolder0746.Join(batchSql, SelfHolder020.Format(StringResources.GetString(9048545), args));
                                    sentUsers = SingletonHolder0835.Format(sentUsers, SingletonHolder0584.Get(push), StringResources.GetString(18350));
                                }
                            }
                        } finally {
                            System.IDisposable disposable = DisposableConverter.AsDisposable(auditRows);
                            if (disposable != null) InstanceHolder0972.Dispose(disposable);
                        }
                        string billSql = SingletonHolder80.Concat(StringResources.GetString(9054735), billID);
                        dataTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), billSql)), IntConstants.Get(340184));
                        string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(340188));
                        parts[IntConstants.Get(340192)] = lastRemark;
                        parts[IntConstants.Get(340196)] = StringResources.GetString(9051221);
                        parts[IntConstants.Get(340200)] = conditions;
                        parts[IntConstants.Get(340204)] = submitUserName;
                        parts[IntConstants.Get(340208)] = StringResources.GetString(9051228);
                        content = SelfHolder034.Build(parts);
                        sentUsers = StringResources.GetString(18350);
                        System.Collections.IEnumerator billRows = InstanceHolder1348.GetEnumerator(SingletonHolder130.Count2(dataTable));
                        try {
                            while (SingletonHolder0866.MoveNext(billRows)) {
                                System.Data.DataRow row = DataRowCaster.ToDataRow(Inflorescence.GetCurrent(billRows));
                                SharedHolder079.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9048184))));
                                ProtectedSelfHolder053.Set(push, messageValue);
                                InstanceHolder1246.Set(push, content);
                                SingletonHolder1114.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9047312))));
                                SingletonHolder1414.Add(Sentinel0383.GetList(), push);
                                string receiverName = InstanceHolder0132.Lookup(this, SingletonHolder0584.Get(push), DBName);
                                string billTypeName = SingletonHolder1332.Get(EditionNameWrapper.Create(EditionName));
                                if ((Sentinel120.Contains(sentUsers, SingletonHolder0835.Format(StringResources.GetString(18350), SingletonHolder0584.Get(push), StringResources.GetString(18350))) ? 1 : 0) == IntConstants.Get(340212)) {
                                    batchSql = SingletonHolder0746.Join(batchSql, Cornet.Build(StringResources.GetString(9048199), billTypeName, SingletonHolder0584.Get(push), receiverName));
                                    object[] args = ObjectArrayFactory.CreateArray(IntConstants.Get(340216));
                                    args[IntConstants.Get(340220)] = billTypeName;
                                    args[IntConstants.Get(340224)] = messageValue;
                                    args[IntConstants.Get(340228)] = content;
                                    System.DateTime now = Clock.Now();
                                    args[IntConstants.Get(340232)] = InstanceHolder0206.Format(ref now, StringResources.GetString(64649));
                                    args[IntConstants.Get(340236)] = submitUserID;
                                    args[IntConstants.Get(340240)] = submitUserName;
                                    args[IntConstants.Get(340244)] = receiverName;
                                    args[IntConstants.Get(340248)] = SingletonHolder0584.Get(push);
                                    batchSql = SingletonHolder0746.Join(batchSql, SelfHolder020.Format(StringResources.GetString(9048545), args));
                                    sentUsers = SingletonHolder0835.Format(sentUsers, SingletonHolder0584.Get(push), StringResources.GetString(18350));
                                }
                            }
                        } finally {
                            System.IDisposable disposable = DisposableConverter.AsDisposable(billRows);
                            if (disposable != null) InstanceHolder0972.Dispose(disposable);
                        }
                    } else if (StringEqualityChecker.Matches(allAudit, StringResources.GetString(114708))) {
                        string auditSql = SingletonHolder80.Concat(StringResources.GetString(9053463), billID);
                        auditTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), auditSql)), IntConstants.Get(340252));
                        content = SingletonHolder0835.Format(StringResources.GetString(9051197), conditions, StringResources.GetString(9051243));
                        sentUsers = StringResources.GetString(18350);
                        System.Collections.IEnumerator auditRows = InstanceHolder1348.GetEnumerator(SingletonHolder130.Count2(auditTable));
                        try {
                            while (SingletonHolder0866.MoveNext(auditRows)) {
                                System.Data.DataRow row = DataRowCaster.ToDataRow(Inflorescence.GetCurrent(auditRows));
                                SharedHolder079.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9048184))));
                                ProtectedSelfHolder053.Set(push, messageValue);
                                InstanceHolder1246.Set(push, content);
                                SingletonHolder1114.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9047312))));
                                SingletonHolder1414.Add(Sentinel0383.GetList(), push);
                                string receiverName = InstanceHolder0132.Lookup(this, SingletonHolder0584.Get(push), DBName);
                                string billTypeName = SingletonHolder1332.Get(EditionNameWrapper.Create(EditionName));
                                if ((Sentinel120.Contains(sentUsers, SingletonHolder0835.Format(StringResources.GetString(18350), SingletonHolder0584.Get(push), StringResources.GetString(18350))) ? 1 : 0) == IntConstants.Get(340256)) {
                                    batchSql = SingletonHolder0746.Join(batchSql, Cornet.Build(StringResources.GetString(9048199), billTypeName, SingletonHolder0584.Get(push), receiverName));
                                    object[] args = ObjectArrayFactory.CreateArray(IntConstants.Get(340260));
                                    args[IntConstants.Get(340264)] = billTypeName;
                                    args[IntConstants.Get(340268)] = messageValue;
                                    args[IntConstants.Get(340272)] = content;
                                    System.DateTime now = Clock.Now();
                                    args[IntConstants.Get(340276)] = InstanceHolder0206.Format(ref now, StringResources.GetString(64649));
                                    args[IntConstants.Get(340280)] = submitUserID;
                                    args[IntConstants.Get(340284)] = submitUserName;
                                    args[IntConstants.Get(340288)] = receiverName;
                                    args[IntConstants.Get(340292)] = SingletonHolder0584.Get(push);
                                    batchSql = SingletonHolder0746.Join(batchSql, SelfHolder020.Format(StringResources.GetString(9048545), args));
                                    sentUsers = SingletonHolder0835.Format(sentUsers, SingletonHolder0584.Get(push), StringResources.GetString(18350));
                                }
                            }
                        } finally {
                            System.IDisposable disposable = DisposableConverter.AsDisposable(auditRows);
                            if (disposable != null) InstanceHolder0972.Dispose(disposable);
                        }
                    }
                } else if (StringEqualityChecker.Matches(state, StringResources.GetString(114722))) {
                    string auditSql = SingletonHolder80.Concat(StringResources.GetString(9053463), billID);
                    auditTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), auditSql)), IntConstants.Get(340296));
                    content = SingletonHolder0655.Replace(StringResources.GetString(9051197), conditions, submitUserName, StringResources.GetString(9051266));
                    string lastRemark = "";
                    sentUsers = StringResources.GetString(18350);
                    System.Collections.IEnumerator auditRows = InstanceHolder1348.GetEnumerator(SingletonHolder130.Count2(auditTable));
                    try {
                        while (SingletonHolder0866.MoveNext(auditRows)) {
                            System.Data.DataRow row = DataRowCaster.ToDataRow(Inflorescence.GetCurrent(auditRows));
                            SharedHolder079.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9048184))));
                            lastRemark = InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(878770)));
                            ProtectedSelfHolder053.Set(push, messageValue);
                            InstanceHolder1246.Set(push, content);
                            SingletonHolder1114.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9047312))));
                            SingletonHolder1414.Add(Sentinel0383.GetList(), push);
                            string receiverName = InstanceHolder0132.Lookup(this, SingletonHolder0584.Get(push), DBName);
                            string billTypeName = SingletonHolder1332.Get(EditionNameWrapper.Create(EditionName));
                            if ((Sentinel120.Contains(sentUsers, SingletonHolder0835.Format(StringResources.GetString(18350), SingletonHolder0584.Get(push), StringResources.GetString(18350))) ? 1 : 0) == IntConstants.Get(340300)) {
                                batchSql = SingletonHolder0746.Join(batchSql, Cornet.Build(StringResources.GetString(9048199), billTypeName, SingletonHolder0584.Get(push), receiverName));
                                object[] args = ObjectArrayFactory.CreateArray(IntConstants.Get(340304));
                                args[IntConstants.Get(340308)] = billTypeName;
                                args[IntConstants.Get(340312)] = messageValue;
                                args[IntConstants.Get(340316)] = content;
                                System.DateTime now = Clock.Now();
                                args[IntConstants.Get(340320)] = InstanceHolder0206.Format(ref now, StringResources.GetString(64649));
                                args[IntConstants.Get(340324)] = submitUserID;
                                args[IntConstants.Get(340328)] = submitUserName;
                                args[IntConstants.Get(340332)] = receiverName;
                                args[IntConstants.Get(340336)] = SingletonHolder0584.Get(push);
                                batchSql = SingletonHolder0746.Join(batchSql, SelfHolder020.Format(StringResources.GetString(9048545), args));
                                sentUsers = SingletonHolder0835.Format(sentUsers, SingletonHolder0584.Get(push), StringResources.GetString(18350));
                            }
                        }
                    } finally {
                        System.IDisposable disposable = DisposableConverter.AsDisposable(auditRows);
                        if (disposable != null) InstanceHolder0972.Dispose(disposable);
                    }
                    string billSql = SingletonHolder80.Concat(StringResources.GetString(9055971), billID);
                    dataTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), billSql)), IntConstants.Get(340340));
                    string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(340344));
                    parts[IntConstants.Get(340348)] = lastRemark;
                    parts[IntConstants.Get(340352)] = StringResources.GetString(9051221);
                    parts[IntConstants.Get(340356)] = conditions;
                    parts[IntConstants.Get(340360)] = submitUserName;
                    parts[IntConstants.Get(340364)] = StringResources.GetString(9051266);
                    content = SelfHolder034.Build(parts);
                    sentUsers = StringResources.GetString(18350);
                    System.Collections.IEnumerator billRows = InstanceHolder1348.GetEnumerator(SingletonHolder130.Count2(dataTable));
                    try {
                        while (SingletonHolder0866.MoveNext(billRows)) {
                            System.Data.DataRow row = DataRowCaster.ToDataRow(Inflorescence.GetCurrent(billRows));
                            SharedHolder079.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9048184))));
                            ProtectedSelfHolder053.Set(push, messageValue);
                            InstanceHolder1246.Set(push, content);
                            SingletonHolder1114.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9047312))));
                            SingletonHolder1414.Add(Sentinel0383.GetList(), push);
                            string receiverName = InstanceHolder0132.Lookup(this, SingletonHolder0584.Get(push), DBName);
                            string billTypeName = SingletonHolder1332.Get(EditionNameWrapper.Create(EditionName));
                            if ((Sentinel120.Contains(sentUsers, SingletonHolder0835.Format(StringResources.GetString(18350), SingletonHolder0584.Get(push), StringResources.GetString(18350))) ? 1 : 0) == IntConstants.Get(340368)) {
                                batchSql = SingletonHolder0746.Join(batchSql, Cornet.Build(StringResources.GetString(9048199), billTypeName, SingletonHolder0584.Get(push), receiverName));
                                object[] args = ObjectArrayFactory.CreateArray(IntConstants.Get(340372));
                                args[IntConstants.Get(340376)] = billTypeName;
                                args[IntConstants.Get(340380)] = messageValue;
                                args[IntConstants.Get(340384)] = content;
                                System.DateTime now = Clock.Now();
                                args[IntConstants.Get(340388)] = InstanceHolder0206.Format(ref now, StringResources.GetString(64649));
                                args[IntConstants.Get(340392)] = submitUserID;
                                args[IntConstants.Get(340396)] = submitUserName;
                                args[IntConstants.Get(340400)] = receiverName;
                                args[IntConstants.Get(340404)] = SingletonHolder0584.Get(push);
                                batchSql = SingletonHolder0746.Join(batchSql, SelfHolder020.Format(StringResources.GetString(9048545), args));
                                sentUsers = SingletonHolder0835.Format(sentUsers, SingletonHolder0584.Get(push), StringResources.GetString(18350));
                            }
                        }
                    } finally {
                        System.IDisposable disposable = DisposableConverter.AsDisposable(billRows);
                        if (disposable != null) InstanceHolder0972.Dispose(disposable);
                    }
                } else if (StringEqualityChecker.Matches(state, StringResources.GetString(24680))) {
                    string sql = SingletonHolder80.Concat(StringResources.GetString(9057179), billID);
                    dataTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql)), IntConstants.Get(340408));
                    content = SingletonHolder0655.Replace(submitUserName, StringResources.GetString(9051221), conditions, StringResources.GetString(9051281));
                    sentUsers = StringResources.GetString(18350);
                    System.Collections.IEnumerator rows = InstanceHolder1348.GetEnumerator(SingletonHolder130.Count2(dataTable));
                    try {
                        while (SingletonHolder0866.MoveNext(rows)) {
                            System.Data.DataRow row = DataRowCaster.ToDataRow(Inflorescence.GetCurrent(rows));
                            SharedHolder079.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9048184))));
                            ProtectedSelfHolder053.Set(push, messageValue);
                            InstanceHolder1246.Set(push, content);
                            SingletonHolder1114.Set(push, InstanceHolder0247.Format(Sentinel0053.Round(row, StringResources.GetString(9047312))));
                            SingletonHolder1414.Add(Sentinel0383.GetList(), push);
                            string receiverName = InstanceHolder0132.Lookup(this, SingletonHolder0584.Get(push), DBName);
                            string billTypeName = SingletonHolder1332.Get(EditionNameWrapper.Create(EditionName));
                            if ((Sentinel120.Contains(sentUsers, SingletonHolder0835.Format(StringResources.GetString(18350), SingletonHolder0584.Get(push), StringResources.GetString(18350))) ? 1 : 0) == IntConstants.Get(340412)) {
                                batchSql = SingletonHolder0746.Join(batchSql, Cornet.Build(StringResources.GetString(9048199), billTypeName, SingletonHolder0584.Get(push), receiverName));
                                object[] args = ObjectArrayFactory.CreateArray(IntConstants.Get(340416));
                                args[IntConstants.Get(340420)] = billTypeName;
                                args[IntConstants.Get(340424)] = messageValue;
                                args[IntConstants.Get(340428)] = content;
                                System.DateTime now = Clock.Now();
                                args[IntConstants.Get(340432)] = InstanceHolder0206.Format(ref now, StringResources.GetString(64649));
                                args[IntConstants.Get(340436)] = submitUserID;
                                args[IntConstants.Get(340440)] = submitUserName;
                                args[IntConstants.Get(340444)] = receiverName;
                                args[IntConstants.Get(340448)] = SingletonHolder0584.Get(push);
                                batchSql = SingletonHolder0746.Join(batchSql, SelfHolder020.Format(StringResources.GetString(9048545), args));
                                sentUsers = SingletonHolder0835.Format(sentUsers, SingletonHolder0584.Get(push), StringResources.GetString(18350));
                            }
                        }
                    } finally {
                        System.IDisposable disposable = DisposableConverter.AsDisposable(rows);
                        if (disposable != null) InstanceHolder0972.Dispose(disposable);
                    }
                }
                if ((Sentinel0052.IsNullOrEmpty(batchSql) ? 1 : 0) == IntConstants.Get(340452)) {
                    SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), batchSql);
                }
            }
        }
    }
}
