using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class SubMitPickCompletionDAL
    {
        public SubMitPickCompletionDAL()
        {

        }
        #region 提交拣货完成

        public int SubmitPickBillData(SubmitPickBillData Model)
        {
            #region 入参空值处理
            PickBillIndex PickData_ = Holders.SharedHolder54.Invoke(Model);

            string Msg = Holders.Sentinel0052.IsNullOrEmpty(Holders.SingletonHolder17.Invoke(PickData_))
                ? Holders.StringResources.GetString(22585)
                : Holders.SingletonHolder17.Invoke(PickData_);
            Holders.Sentinel21.Invoke(PickData_, Msg);

            Holders.InstanceHolder0905.Invoke(PickData_, Holders.Sentinel0052.IsNullOrEmpty(Holders.SelfHolder105.Invoke(PickData_))
                ? Holders.StringResources.GetString(22585)
                : Holders.SelfHolder105.Invoke(PickData_));
            #endregion

            #region 组合SQL语句
            string SqlFormat = Holders.StringResources.GetString(9085664);
            object[] Dr = Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(341944)); //初始化参数

            Dr[Holders.IntConstants.Get(341948)] = SqlValue(Holders.InstanceHolder0053.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(341952)] = SqlValue(Holders.SharedHolder46.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(341956)] = SqlValue(Holders.SelfInstanceHolder003.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(341960)] = SqlValue(Holders.InstanceHolder094.Invoke(Model));
            Dr[Holders.IntConstants.Get(341964)] = SqlValue(Holders.SelfHolder015.Invoke(Model));
            Dr[Holders.IntConstants.Get(341968)] = Holders.StringResources.GetString(9090630);
            Dr[Holders.IntConstants.Get(341972)] = SqlValue(Holders.InstanceHolder0236.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(341976)] = SqlValue(Holders.ProtectedSelfHolder044.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(341980)] = SqlValue(Holders.SingletonHolder0135.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(341984)] = SqlValue(Holders.SelfInstanceHolder050.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(341988)] = SqlValue(Holders.InstanceHolder1278.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(341992)] = SqlValue(Holders.StaticHolder48.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(341996)] = SqlValue(Holders.SingletonHolder87.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(342000)] = SqlValue(Holders.SingletonHolder17.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(342004)] = SqlValue(Holders.SelfHolder105.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(342008)] = SqlValue(Holders.SingletonHolder0862.Invoke(PickData_));
            Dr[Holders.IntConstants.Get(342012)] = SqlValue(Holders.InstanceHolder0336.Invoke(PickData_));

            string strSql = Holders.SelfHolder020.Format(SqlFormat, Dr);

            string DetailSql = "";
            List<string> Sqlo;
            object PickBillResult;
            for (int i = Holders.IntConstants.Get(342016); i < Holders.Sentinel29.Invoke(Holders.PickListHolder.Invoke(Model)); i += Holders.IntConstants.Get(342112))
            {
                var Row = Holders.SingletonHolder0814.Invoke(Holders.PickListHolder.Invoke(Model), i);

                Holders.InstanceHolder52.Invoke(Row, Holders.Sentinel0052.IsNullOrEmpty(Holders.Resin.Invoke(Row))
                    ? Holders.StringResources.GetString(22585)
                    : Holders.Resin.Invoke(Row));
                Holders.InstanceHolder0502.Invoke(Row, Holders.Sentinel0052.IsNullOrEmpty(Holders.SharedHolder48.Invoke(Row))
                    ? Holders.StringResources.GetString(22585)
                    : Holders.SharedHolder48.Invoke(Row));
                Holders.SharedHolder67.Invoke(Row, Holders.Sentinel0052.IsNullOrEmpty(Holders.StaticHolder53.Invoke(Row))
                    ? Holders.StringResources.GetString(22585)
                    : Holders.StaticHolder53.Invoke(Row));
                Holders.ExposedHolder035.Invoke(Row, Holders.Sentinel0052.IsNullOrEmpty(Holders.Holder003.Invoke(Row))
                    ? Holders.StringResources.GetString(22585)
                    : Holders.Holder003.Invoke(Row));

                string DetailFormat = Holders.StringResources.GetString(9090661);
                object[] DetailValues = Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(342020));
                DetailValues[Holders.IntConstants.Get(342024)] = SqlValue(Holders.SingletonHolder0743.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342028)] = SqlValue(Holders.InstanceHolder1178.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342032)] = SqlValue(Holders.InstanceHolder1343.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342036)] = SqlValue(Holders.InstanceHolder1435.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342040)] = SqlValue(Holders.InstanceHolder044.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342044)] = SqlValue(Holders.FieldHolder05.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342048)] = SqlValue(Holders.InstanceHolder0346.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342052)] = SqlValue(Holders.InstanceHolder0017.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342056)] = SqlValue(Holders.ExposedHolder108.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342060)] = SqlValue(Holders.SlotHolder010.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342064)] = SqlValue(Holders.SingletonHolder1215.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342068)] = SqlValue(Holders.Resin.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342072)] = SqlValue(Holders.SharedHolder48.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342076)] = SqlValue(Holders.StaticHolder53.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342080)] = SqlValue(Holders.FieldHolder14.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342084)] = SqlValue(Holders.SelfInstanceHolder104.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342088)] = SqlValue(Holders.SingletonHolder0795.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342092)] = SqlValue(Holders.Holder003.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342096)] = SqlValue(Holders.SlotHolder109.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342100)] = SqlValue(Holders.FieldHolder19.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342104)] = SqlValue(Holders.InstanceHolder0522.Invoke(Row));
                DetailValues[Holders.IntConstants.Get(342108)] = SqlValue(Holders.InstanceHolder0683.Invoke(Row));

                DetailSql = Holders.SingletonHolder0746.Join(DetailSql, Holders.SelfHolder020.Format(DetailFormat, DetailValues));
            }

            Sqlo = Holders.SingletonHolder0592.Create();
            Holders.InstanceHolder069.Invoke(Sqlo, strSql);
            Holders.InstanceHolder069.Invoke(Sqlo, DetailSql);
            PickBillResult = Holders.InstanceHolder1493.Invoke(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Invoke(Model)), Sqlo);
            #endregion


            #region 返回操作结果状态信息
            if (PickBillResult == Holders.ObjectHolder.Value)
            {
                return Holders.IntConstants.Get(342116);
            }
            else
            {
                return Holders.Holder073.Convert(PickBillResult);
            }
            #endregion
        }

        private static object SqlValue(object value)
        {
            string text = value as string;
            return text == null ? value : text.Replace("'", "''");
        }

        #endregion
    }
}
