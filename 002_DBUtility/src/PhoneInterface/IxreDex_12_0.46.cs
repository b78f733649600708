using Model;
using Model.JsonClass;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override void UpdateBIllDispatchState(GetDispatchBillListModel model)
        {
            string sql = string.Empty;
            System.Data.DataTable CW_TABLE = Holders.InstanceHolder034.Create();
            System.Data.DataTable PW_TABLE = Holders.InstanceHolder034.Create();
            System.Data.DataTable bill = Holders.InstanceHolder034.Create();
            string strSql = "";
            string strSql2 = "";
            string dataBaseType = Holders.StringResources.GetString(6337013);
            if (Holders.Sentinel120.Invoke(Holders.ModelSerializer.Get(model), Holders.StringResources.GetString(24413)))
            {
                dataBaseType = Holders.StringResources.GetString(6337026);
            }
            string dbname = Holders.InternalSelfHolder005.Invoke(this, Holders.StaticHolder57.Get(model));
            string tableName = dbname;
            int? commandTimeout = null;
            if (Holders.StringEqualityChecker.Matches(tableName, Holders.StringResources.GetString(581256)))
            {
                string[] sqlArray = Holders.StringArrayFactory.CreateArray(Holders.IntConstants.Get(329724));
                sqlArray[Holders.IntConstants.Get(329728)] = Holders.StringResources.GetString(6337049);
                sqlArray[Holders.IntConstants.Get(329732)] = dataBaseType;
                sqlArray[Holders.IntConstants.Get(329736)] = Holders.StringResources.GetString(8600798);
                sqlArray[Holders.IntConstants.Get(329740)] = Holders.SlotHolder022.Get(model);
                sqlArray[Holders.IntConstants.Get(329744)] = Holders.StringResources.GetString(5026593);
                strSql = Holders.SelfHolder020.Format(Holders.SelfHolder034.Build(sqlArray), Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(329748)));
                CW_TABLE = Holders.InternalHolder098.Invoke(this, strSql, Holders.StaticHolder57.Get(model));

                string[] strArray = Holders.StringArrayFactory.CreateArray(Holders.IntConstants.Get(329752));
                strArray[Holders.IntConstants.Get(329756)] = Holders.StringResources.GetString(6339675);
                strArray[Holders.IntConstants.Get(329760)] = dataBaseType;
                strArray[Holders.IntConstants.Get(329764)] = Holders.StringResources.GetString(8602394);
                strArray[Holders.IntConstants.Get(329768)] = Holders.SlotHolder022.Get(model);
                strArray[Holders.IntConstants.Get(329772)] = Holders.StringResources.GetString(5026593);
                strSql2 = Holders.SelfHolder020.Format(Holders.SelfHolder034.Build(strArray), Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(329776)));
                PW_TABLE = Holders.InternalHolder098.Invoke(this, strSql2, Holders.StaticHolder57.Get(model));

                DbContext readContext = Holders.InstanceHolder076.Invoke(Holders.StaticHolder72.Invoke(), Holders.StaticHolder57.Get(model));
                try
                {
                    Holders.NullableIntResetter.Reset(ref commandTimeout);
                    bill = Holders.SentinelHolder39.Invoke(readContext, strSql2, null, null, commandTimeout, (System.Data.CommandType)Holders.IntConstants.Get(329780));
                }
                finally
                {
                    if (readContext != null) Holders.InstanceHolder0972.Invoke(readContext);
                }

                string[] updateArray = Holders.StringArrayFactory.CreateArray(Holders.IntConstants.Get(329784));
                updateArray[Holders.IntConstants.Get(329788)] = Holders.StringResources.GetString(8603688);
                updateArray[Holders.IntConstants.Get(329792)] = dataBaseType;
                updateArray[Holders.IntConstants.Get(329796)] = Holders.StringResources.GetString(8604494);
                updateArray[Holders.IntConstants.Get(329800)] = Holders.SlotHolder022.Get(model);
                updateArray[Holders.IntConstants.Get(329804)] = Holders.StringResources.GetString(6345697);
                updateArray[Holders.IntConstants.Get(329808)] = dataBaseType;
                updateArray[Holders.IntConstants.Get(329812)] = Holders.StringResources.GetString(6346805);
                updateArray[Holders.IntConstants.Get(329816)] = Holders.SlotHolder022.Get(model);
                updateArray[Holders.IntConstants.Get(329820)] = Holders.StringResources.GetString(5032671);
                sql = Holders.SelfHolder020.Format(Holders.SelfHolder034.Build(updateArray), Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(329824)));
            }
            if (string.IsNullOrEmpty(sql))
            {
                return;
            }

            DbContext context = Holders.InstanceHolder076.Invoke(Holders.StaticHolder72.Invoke(), Holders.StaticHolder57.Get(model));
            bool result;
            System.Nullable<System.Data.CommandType> commandType = null;
            try
            {
                try
                {
                    Holders.SingletonHolder1282.Invoke(context);
                    var parameters = Holders.ParameterBuilder.Invoke(Holders.InstanceHolder094.Get(model));
                    System.Data.IDbTransaction tran = Holders.SingletonHolder0382.Invoke(context);
                    Holders.NullableIntResetter.Reset(ref commandTimeout);
                    Holders.NullableCommandTypeResetter.Reset(ref commandType);
                    result = Holders.Sentinel0912.Invoke(context, sql, parameters, tran, commandTimeout, commandType) > Holders.IntConstants.Get(329832);
                    Holders.StaticHolder33.Invoke(context);
                }
                catch (Exception)
                {
                    if (Holders.ExposedHolder070.Invoke(context))
                    {
                        Holders.SelfHolder048.Invoke(context);
                    }
                    throw;
                }
                if (result)
                {
                    //推送订单
                    IEnumerator rows = Holders.InstanceHolder1348.Invoke(Holders.SingletonHolder130.Count2(bill));
                    try
                    {
                        while (Holders.SingletonHolder0866.Invoke(rows))
                        {
                            System.Data.DataRow row = Holders.DataRowCaster.ToDataRow(Holders.Inflorescence.Invoke(rows));
                            Holders.Sentinel0073.Invoke(this, model,
                                Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(row, Holders.StringResources.GetString(5032811))),
                                Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(row, Holders.StringResources.GetString(119730))));
                        }
                    }
                    finally
                    {
                        IDisposable disposable = Holders.DisposableConverter.AsDisposable(rows);
                        if (disposable != null) Holders.InstanceHolder0972.Invoke(disposable);
                    }

                    SendMessageXG xg = Holders.Sentinel024.Invoke();
                    SendMessageXG.SendMessageDispatchModel sendMessageDispatchModel = Holders.InstanceHolder1433.Invoke();
                    Holders.SharedHolder097.Invoke(sendMessageDispatchModel, Holders.IntConstants.Get(329836));
                    Holders.InstanceHolder0922.Invoke(sendMessageDispatchModel, Holders.IntConstants.Get(329840));
                    Holders.InstanceHolder1208.Invoke(sendMessageDispatchModel, Holders.IntConstants.Get(329844));
                    Holders.SingletonHolder56.Invoke(sendMessageDispatchModel, Holders.IntConstants.Get(329848));
                    Holders.SingletonHolder0875.Invoke(sendMessageDispatchModel, Holders.InstanceHolder094.Get(model));
                    Holders.SingletonHolder0734.Invoke(sendMessageDispatchModel, Holders.EchoMarker.Invoke(this, Holders.InstanceHolder094.Get(model), Holders.StaticHolder57.Get(model)));
                    Holders.InstanceHolder1248.Invoke(sendMessageDispatchModel, Holders.StaticHolder57.Get(model));
                    Holders.Sentinel0612.Invoke(sendMessageDispatchModel, Holders.Holder068.Get(model));
                    Holders.StaticHolder54.Invoke(sendMessageDispatchModel, "");
                    Holders.InstanceHolder0785.Invoke(xg, CW_TABLE, sendMessageDispatchModel);

                    sendMessageDispatchModel = Holders.InstanceHolder1433.Invoke();
                    Holders.SharedHolder097.Invoke(sendMessageDispatchModel, Holders.IntConstants.Get(329852));
                    Holders.InstanceHolder0922.Invoke(sendMessageDispatchModel, Holders.IntConstants.Get(329856));
                    Holders.InstanceHolder1208.Invoke(sendMessageDispatchModel, Holders.IntConstants.Get(329860));
                    Holders.SingletonHolder56.Invoke(sendMessageDispatchModel, Holders.IntConstants.Get(329864));
                    Holders.SingletonHolder0875.Invoke(sendMessageDispatchModel, Holders.InstanceHolder094.Get(model));
                    Holders.SingletonHolder0734.Invoke(sendMessageDispatchModel, Holders.EchoMarker.Invoke(this, Holders.InstanceHolder094.Get(model), Holders.StaticHolder57.Get(model)));
                    Holders.InstanceHolder1248.Invoke(sendMessageDispatchModel, Holders.StaticHolder57.Get(model));
                    Holders.Sentinel0612.Invoke(sendMessageDispatchModel, Holders.Holder068.Get(model));
                    Holders.StaticHolder54.Invoke(sendMessageDispatchModel, "");
                    Holders.InstanceHolder0785.Invoke(xg, PW_TABLE, sendMessageDispatchModel);
                }
            }
            finally
            {
                if (context != null) Holders.InstanceHolder0972.Invoke(context);
            }
        }

        /// <summary>
        /// 获取会员卡类型
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public override DataTable GetVipCardTypeList(GetGetVipCardTypeListObject m)
        {
            string sql = Holders.StringResources.GetString(8605234);
            return Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(m)), sql)), Holders.IntConstants.Get(329868));
        }
    }


}
