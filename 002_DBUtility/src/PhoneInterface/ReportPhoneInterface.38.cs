using log4net;
using Model;
using Model.JsonClass;
using Holders;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override void UpdateBIllDispatchState(GetDispatchBillListModel model)
        {
            string text = string.Empty;
            DataTable dataTable = InstanceHolder034.Create();
            DataTable dataTable2 = InstanceHolder034.Create();
            DataTable dataTable3 = InstanceHolder034.Create();
            DataTable dataTable4 = InstanceHolder034.Create();
            string cmdText = "";
            string cmdText2 = "";
            string text2 = StringResources.GetString(6337013);
            if (Sentinel120.Compare(ModelSerializer.Read(model), StringResources.GetString(24413)))
            {
                text2 = StringResources.GetString(6337026);
            }
            string jsonByProcNo = InternalSelfHolder005.Resolve(this, StaticHolder57.GetKey(model));
            string text3 = jsonByProcNo;
            string text4 = text3;
            int? num = default(int?);
            if (StringEqualityChecker.Matches(text4, StringResources.GetString(581256)))
            {
                string[] value = StringArrayFactory.CreateArray(IntConstants.Get(289152));
                value[IntConstants.Get(289156)] = StringResources.GetString(6337049);
                value[IntConstants.Get(289160)] = text2;
                value[IntConstants.Get(289164)] = StringResources.GetString(6338017);
                value[IntConstants.Get(289168)] = SlotHolder022.Read(model);
                value[IntConstants.Get(289172)] = StringResources.GetString(5026593);
                cmdText = SelfHolder020.Format(SelfHolder034.Build(value), ObjectArrayFactory.CreateArray(IntConstants.Get(289176)));
                dataTable3 = InternalHolder098.Query(this, cmdText, StaticHolder57.GetKey(model));
                string[] value2 = StringArrayFactory.CreateArray(IntConstants.Get(289180));
                value2[IntConstants.Get(289184)] = StringResources.GetString(6339675);
                value2[IntConstants.Get(289188)] = text2;
                value2[IntConstants.Get(289192)] = StringResources.GetString(6340665);
                value2[IntConstants.Get(289196)] = SlotHolder022.Read(model);
                value2[IntConstants.Get(289200)] = StringResources.GetString(5026593);
                cmdText2 = SelfHolder020.Format(SelfHolder034.Build(value2), ObjectArrayFactory.CreateArray(IntConstants.Get(289204)));
                dataTable4 = InternalHolder098.Query(this, cmdText2, StaticHolder57.GetKey(model));
                DbContext context = InstanceHolder076.Open(StaticHolder72.Current(), StaticHolder57.GetKey(model));
                try
                {
                    DbContext queryContext = context;
                    string queryText = cmdText2;
                    NullableIntResetter.Reset(ref num);
                    dataTable = SentinelHolder39.Fill(queryContext, queryText, null, null, num, (CommandType)IntConstants.Get(289208));
                }
                finally
                {
                    if (context != null)
                    {
                        InstanceHolder0972.Dispose(context);
                    }
                }
                string[] value3 = StringArrayFactory.CreateArray(IntConstants.Get(289212));
                value3[IntConstants.Get(289216)] = StringResources.GetString(6342029);
                value3[IntConstants.Get(289220)] = text2;
                value3[IntConstants.Get(289224)] = StringResources.GetString(6342835);
                value3[IntConstants.Get(289228)] = SlotHolder022.Read(model);
                value3[IntConstants.Get(289232)] = StringResources.GetString(6345697);
                value3[IntConstants.Get(289236)] = text2;
                value3[IntConstants.Get(289240)] = StringResources.GetString(6346805);
                value3[IntConstants.Get(289244)] = SlotHolder022.Read(model);
                value3[IntConstants.Get(289248)] = StringResources.GetString(5032671);
                text = SelfHolder020.Format(SelfHolder034.Build(value3), ObjectArrayFactory.CreateArray(IntConstants.Get(289252)));
            }
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            DbContext updateContext = InstanceHolder076.Open(StaticHolder72.Current(), StaticHolder57.GetKey(model));
            bool updated;
            CommandType? commandType = default(CommandType?);
            try
            {
                updated = IntConstants.Get(289256) != 0;
                try
                {
                    IDbTransaction transaction = SingletonHolder1282.BeginTransaction(updateContext);
                    DbContext executeContext = updateContext;
                    string executeText = text;
                    ParameterSet<string> parameters = ParameterBuilder.Create(InstanceHolder094.Read(model));
                    IDbTransaction currentTransaction = SingletonHolder0382.GetTransaction(updateContext);
                    NullableIntResetter.Reset(ref num);
                    int? timeout = num;
                    NullableCommandTypeResetter.Reset(ref commandType);
                    updated = Sentinel0912.Execute(executeContext, executeText, parameters, currentTransaction, timeout, commandType) > IntConstants.Get(289260);
                    StaticHolder33.Commit(updateContext);
                }
                catch (Exception)
                {
                    if (ExposedHolder070.HasTransaction(updateContext))
                    {
                        SelfHolder048.Rollback(updateContext);
                    }
                    throw;
                }
                if (updated)
                {
                    SendMessageXG sender;
                    SendMessageXG.SendMessageDispatchModel gcz;
                    IEnumerator enumerator = InstanceHolder1348.GetEnumerator(SingletonHolder130.Count2(dataTable));
                    try
                    {
                        while (SingletonHolder0866.MoveNext(enumerator))
                        {
                            DataRow gc = DataRowCaster.ToDataRow(Inflorescence.Current(enumerator));
                            bool rowUpdated = Sentinel0073.UpdateState(this, model, InstanceHolder0247.Format(Sentinel0053.Round(gc, StringResources.GetString(5032811))), InstanceHolder0247.Format(Sentinel0053.Round(gc, StringResources.GetString(119730))));
                        }
                    }
                    finally
                    {
                        IDisposable disposable = DisposableConverter.AsDisposable(enumerator);
                        if (disposable != null)
                        {
                            InstanceHolder0972.Dispose(disposable);
                        }
                    }
                    sender = Sentinel024.Create();
                    gcz = InstanceHolder1433.Create();
                    SharedHolder097.Assign(gcz, IntConstants.Get(289264));
                    InstanceHolder0922.Assign(gcz, IntConstants.Get(289268));
                    InstanceHolder1208.Assign(gcz, IntConstants.Get(289272));
                    SingletonHolder56.Assign(gcz, IntConstants.Get(289276));
                    SingletonHolder0875.Assign(gcz, InstanceHolder094.Read(model));
                    SingletonHolder0734.Assign(gcz, EchoMarker.Compose(this, InstanceHolder094.Read(model), StaticHolder57.GetKey(model)));
                    InstanceHolder1248.Assign(gcz, StaticHolder57.GetKey(model));
                    Sentinel0612.Assign(gcz, Holder068.Read(model));
                    StaticHolder54.Assign(gcz, "");
                    InstanceHolder0785.Send(sender, dataTable3, gcz);
                    gcz = InstanceHolder1433.Create();
                    SharedHolder097.Assign(gcz, IntConstants.Get(289280));
                    InstanceHolder0922.Assign(gcz, IntConstants.Get(289284));
                    InstanceHolder1208.Assign(gcz, IntConstants.Get(289288));
                    SingletonHolder56.Assign(gcz, IntConstants.Get(289292));
                    SingletonHolder0875.Assign(gcz, InstanceHolder094.Read(model));
                    SingletonHolder0734.Assign(gcz, EchoMarker.Compose(this, InstanceHolder094.Read(model), StaticHolder57.GetKey(model)));
                    InstanceHolder1248.Assign(gcz, StaticHolder57.GetKey(model));
                    Sentinel0612.Assign(gcz, Holder068.Read(model));
                    StaticHolder54.Assign(gcz, "");
                    InstanceHolder0785.Send(sender, dataTable4, gcz);
                }
            }
            finally
            {
                if (updateContext != null)
                {
                    InstanceHolder0972.Dispose(updateContext);
                }
            }
        }
        public override DataTable GetVipCardTypeList(GetGetVipCardTypeListObject m)
        {
            return InstanceHolder034.Create();
        }
    }
}
