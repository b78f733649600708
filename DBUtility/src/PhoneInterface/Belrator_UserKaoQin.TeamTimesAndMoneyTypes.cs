#region

using System.Collections.Generic;
using System.Data;
using Holders;
using Model.JsonClass;
using RALMEVEL.HashObject;

#endregion

namespace DBUtility.PhoneInterface
{
    public partial class Belrator_UserKaoQin
    {
        public HashObject GetAttendanceTeamSetAndTimeList(GetAttendanceTeamSetAndTimeListModel model)
        {
            HashObject hashObject = new HashObject();
            string sqlwhere = "";
            if ((string.IsNullOrEmpty(model.TeamID) ? 1 : 0) == IntConstants.Get(349736))
            {
                sqlwhere = SingletonHolder80.Format(StringResources.GetString(9264889), model.TeamID);
            }
            else
            {
                sqlwhere = SingletonHolder80.Format(StringResources.GetString(9265349), InstanceHolder094.Get(model));
            }
            DataTable dataTable_kaoqinTeam =
                Supplier.Select2(VesperMarker.Serialize(new DbHelperFactory(), StaticHolder57.Get(model)), sqlwhere).Tables[IntConstants.Get(349740)];

            DataTable dataTable_akaoqin = DataTableHolder.Table;
            if (dataTable_kaoqinTeam.Rows.Count > IntConstants.Get(349744))
            {
                #region 考勤班制

                sqlwhere = SingletonHolder80.Format(StringResources.GetString(9266663), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349748), StringResources.GetString(9048126)));
                dataTable_akaoqin =
                    Supplier.Select2(VesperMarker.Serialize(new DbHelperFactory(), StaticHolder57.Get(model)), sqlwhere).Tables[IntConstants.Get(349752)];

                #endregion

                #region 考勤时间

                sqlwhere = SingletonHolder80.Format(StringResources.GetString(9267055), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349756), StringResources.GetString(9048126)));
                DataTable dataTable_ckaoqin =
                    Supplier.Select2(VesperMarker.Serialize(new DbHelperFactory(), StaticHolder57.Get(model)), sqlwhere).Tables[IntConstants.Get(349760)];

                #endregion

                HashObjectSetter.Set(hashObject, StringResources.GetString(9048126), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349764), StringResources.GetString(9048126)));
                HashObjectSetter.Set(hashObject, StringResources.GetString(9267367), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349768), StringResources.GetString(9267367)));
                HashObjectSetter.Set(hashObject, StringResources.GetString(9048139), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349772), StringResources.GetString(9048139)));
                HashObjectSetter.Set(hashObject, StringResources.GetString(9267384), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349776), StringResources.GetString(9267384)));
                HashObjectSetter.Set(hashObject, StringResources.GetString(9267395), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349780), StringResources.GetString(9267395)));
                HashObjectSetter.Set(hashObject, StringResources.GetString(9267412), ReadCellText(dataTable_kaoqinTeam, IntConstants.Get(349784), StringResources.GetString(9267412)));
                HashObjectSetter.Set(hashObject, StringResources.GetString(359048), "");
                HashObjectSetter.Set(hashObject, StringResources.GetString(9267429), Sentinel1323.ToJson(Catkin.Create(), dataTable_akaoqin));
                HashObjectSetter.Set(hashObject, StringResources.GetString(9267446), Sentinel1323.ToJson(Catkin.Create(), dataTable_ckaoqin));
            }
            return hashObject;
        }

        public DataTable GetAttendanceAuditVehicleList(GetAttendanceAuditVehicleListModel model)
        {
            string sqlWhere = SelfHolder020.Format(StringResources.GetString(9267469), ObjectArrayFactory.CreateArray(IntConstants.Get(349788)));
            return Supplier.Select2(VesperMarker.Serialize(new DbHelperFactory(), StaticHolder57.Get(model)), sqlWhere).Tables[IntConstants.Get(349792)];
        }

        /// <summary>
        /// 功能描述：获取【支出类型】列表。
        /// </summary>
        /// <param name="model">查询支出类型实体类</param>
        /// <returns>返回结果</returns>
        public List<HashObject> GetMoneyTypeList(GetMoneyTypeListModel model)
        {
            List<HashObject> hashObjectList = InstanceHolder0272.Create();
            HashObject hashObject = HashObjectHolder.Hasher;
            string sqlWhere = SelfHolder020.Format(StringResources.GetString(9267755), ObjectArrayFactory.CreateArray(IntConstants.Get(349796)));
            DataTable dataTableReturn =
                Supplier.Select2(VesperMarker.Serialize(new DbHelperFactory(), StaticHolder57.Get(model)), sqlWhere).Tables[IntConstants.Get(349800)];

            if (dataTableReturn.Rows.Count > IntConstants.Get(349804))
            {
                for (int xv_number = IntConstants.Get(349808);
                     xv_number < dataTableReturn.Rows.Count;
                     xv_number += IntConstants.Get(349816))
                {
                    hashObject = new HashObject();
                    string xv_gs = StringResources.GetString(9267983) + ReadCellText(dataTableReturn, xv_number, StringResources.GetString(2919516)) + StringResources.GetString(18361);
                    sqlWhere = SingletonHolder80.Format(StringResources.GetString(9268014), xv_gs);
                    DataTable dataTableDetail =
                        Supplier.Select2(VesperMarker.Serialize(new DbHelperFactory(), StaticHolder57.Get(model)), sqlWhere).Tables[IntConstants.Get(349812)];
                    HashObjectSetter.Set(hashObject, StringResources.GetString(2919516), ReadCellText(dataTableReturn, xv_number, StringResources.GetString(2919516)));
                    HashObjectSetter.Set(hashObject, StringResources.GetString(9268422), ReadCellText(dataTableReturn, xv_number, StringResources.GetString(9268422)));
                    HashObjectSetter.Set(hashObject, StringResources.GetString(21272), ReadCellText(dataTableReturn, xv_number, StringResources.GetString(21272)));
                    HashObjectSetter.Set(hashObject, StringResources.GetString(9268439), ReadCellText(dataTableReturn, xv_number, StringResources.GetString(9268439)));
                    HashObjectSetter.Set(hashObject, StringResources.GetString(9268472), ReadCellText(dataTableReturn, xv_number, StringResources.GetString(9268472)));
                    HashObjectSetter.Set(hashObject, StringResources.GetString(359048), ReadCellText(dataTableReturn, xv_number, StringResources.GetString(359048)));
                    HashObjectSetter.Set(hashObject, StringResources.GetString(9268487), Sentinel1323.ToJson(Catkin.Create(), dataTableDetail));
                    SingletonHolder70.Add(hashObjectList, hashObject);
                }
            }
            return hashObjectList;
        }

        public DataTable GetMoneyTypeAuditUserList(GetMoneyTypeAuditUserListModel model)
        {
            string xv_userlx = "";
            if ((string.IsNullOrEmpty(StaticHolder105.Get(model)) ? 1 : 0) == IntConstants.Get(349820))
            {
                xv_userlx = xv_userlx + StringResources.GetString(9267983) + StaticHolder105.Get(model) + StringResources.GetString(28787);
            }
            string sqlWhere = SingletonHolder80.Format(StringResources.GetString(9268514), xv_userlx);
            return Supplier.Select2(VesperMarker.Serialize(new DbHelperFactory(), StaticHolder57.Get(model)), sqlWhere).Tables[IntConstants.Get(349824)];
        }

        private static string ReadCellText(DataTable table, int rowIndex, string columnName)
        {
            return InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(table.Rows, rowIndex), columnName));
        }
    }
}
