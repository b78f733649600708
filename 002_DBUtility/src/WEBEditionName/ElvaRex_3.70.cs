using Holders;
using Model;
using Model.JsonClass;
using static Model.Web_Query;
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override string GetWltQuariMexByBillBackEntry(SubmitBSBillBackModel model, ref List<DispatchData> BillData)
        {
            DataTable dtResult = new DataTable();
            DataTable dtConfig = new DataTable();
            string strCustomerLimit = "";
            string strConfigSql = "";
            string strSql = "";
            string strFields = "";
            string strHead = "";
            if ((string.IsNullOrEmpty(Holder017.Read(model)) ? 1 : 0) == IntConstants.Get(181392))
            {
                strCustomerLimit += string.Format(StringResources.GetString(1307417), EscapeSql(Holder017.Read(model)));
            }
            else
            {
                strCustomerLimit += string.Format(StringResources.GetString(1311744), EscapeSql(InstanceHolder1345.Read(model)), EscapeSql(ExposedHolder055.Read(model)));
            }
            using (DbContext dc = InstanceHolder076.Create(StaticHolder72.Get(), Sentinel1372.Read(model)))
            {
                strConfigSql = string.Format(StringResources.GetString(1307474), new object[IntConstants.Get(181396)]);
                dtConfig = SentinelHolder39.Execute(dc, strConfigSql, null, null, null, (CommandType)IntConstants.Get(181400));
            }
            if (dtConfig.Rows.Count > IntConstants.Get(181404))
            {
                if ((dtConfig.Rows[IntConstants.Get(181408)][StringResources.GetString(119713)].ToString() != StringResources.GetString(24413) ? IntConstants.Get(181416) : (dtConfig.Rows.Count == IntConstants.Get(181412) ? 1 : 0)) != 0)
                {
                    strHead = StringResources.GetString(1307636);
                    strFields = string.Format(StringResources.GetString(1307659), new object[IntConstants.Get(181420)]);
                }
                else
                {
                    strHead = StringResources.GetString(1307696);
                    for (int x = IntConstants.Get(181424); x < dtConfig.Rows.Count; x += IntConstants.Get(181452))
                    {
                        if (dtConfig.Rows[x][StringResources.GetString(119713)].ToString() == StringResources.GetString(24345))
                        {
                            if (dtConfig.Rows[x][StringResources.GetString(64526)].ToString() == StringResources.GetString(22585))
                            {
                                strFields += string.Format(StringResources.GetString(1307717), new object[IntConstants.Get(181428)]);
                            }
                            else
                            {
                                strFields += string.Format(StringResources.GetString(1307794), new object[IntConstants.Get(181432)]);
                            }
                        }
                        if (dtConfig.Rows[x][StringResources.GetString(119713)].ToString() == StringResources.GetString(24467))
                        {
                            if (dtConfig.Rows[x][StringResources.GetString(64526)].ToString() == StringResources.GetString(22585))
                            {
                                strFields += string.Format(StringResources.GetString(1307873), new object[IntConstants.Get(181436)]);
                            }
                            else
                            {
                                strFields += string.Format(StringResources.GetString(1307950), new object[IntConstants.Get(181440)]);
                            }
                        }
                        if (dtConfig.Rows[x][StringResources.GetString(119713)].ToString() == StringResources.GetString(24655))
                        {
                            if (dtConfig.Rows[x][StringResources.GetString(64526)].ToString() == StringResources.GetString(22585))
                            {
                                strFields += string.Format(StringResources.GetString(1308029), new object[IntConstants.Get(181444)]);
                            }
                            else
                            {
                                strFields += string.Format(StringResources.GetString(1308112), new object[IntConstants.Get(181448)]);
                            }
                        }
                    }
                    strFields = Itinerary.Cut(strFields, Holder117.Locate(strFields, StringResources.GetString(1308195)));
                }
                using (DbContext dc1 = InstanceHolder076.Create(StaticHolder72.Get(), Sentinel1372.Read(model)))
                {
                    strSql = string.Format(StringResources.GetString(1311839), strCustomerLimit, strHead, strFields);
                    dtResult = SentinelHolder39.Execute(dc1, strSql, null, null, null, (CommandType)IntConstants.Get(181456));
                }
            }
            if (dtResult.Rows.Count > IntConstants.Get(181460))
            {
                if (Holder073.ToNumber(dtResult.Rows[IntConstants.Get(181464)][IntConstants.Get(181468)]) < IntConstants.Get(181472))
                {
                    return StringResources.GetString(22588);
                }
                else if (Holder073.ToNumber(dtResult.Rows[IntConstants.Get(181476)][IntConstants.Get(181480)]) > IntConstants.Get(181484))
                {
                    return StringResources.GetString(114708);
                }
                else
                {
                    string strUpdateSql = "";
                    DispatchBillPubClass billPub = new DispatchBillPubClass();
                    foreach (DataRow row in dtResult.Rows)
                    {
                        string[] parts = new string[IntConstants.Get(181488)];
                        parts[IntConstants.Get(181492)] = StringResources.GetString(1314153);
                        parts[IntConstants.Get(181496)] = EscapeSql(Sentinel1374.Read(model));
                        parts[IntConstants.Get(181500)] = StringResources.GetString(1314307);
                        parts[IntConstants.Get(181504)] = DateTime.Now.ToString(StringResources.GetString(64649));
                        parts[IntConstants.Get(181508)] = StringResources.GetString(1314344);
                        parts[IntConstants.Get(181512)] = row[StringResources.GetString(134330)].ToString();
                        parts[IntConstants.Get(181516)] = StringResources.GetString(321502);
                        strUpdateSql += string.Format(string.Concat(parts), new object[IntConstants.Get(181520)]);
                    }
                    if ((string.IsNullOrEmpty(strUpdateSql) ? 1 : 0) == IntConstants.Get(181524))
                    {
                        using (DbContext dc2 = InstanceHolder076.Create(StaticHolder72.Get(), Sentinel1372.Read(model)))
                        {
                            Sentinel0912.Execute(dc2, strUpdateSql, null, null, null, null);
                            try
                            {
                                foreach (DataRow row in dtResult.Rows)
                                {
                                    DispatchData data = new DispatchData();
                                    SingletonHolder0156.Set(data, row[StringResources.GetString(119713)].ToString());
                                    SingletonHolder0996.Set(data, row[StringResources.GetString(119730)].ToString());
                                    InstanceHolder142.Set(data, row[StringResources.GetString(119743)].ToString());
                                    SelfInstanceHolder006.Set(data, row[StringResources.GetString(362761)].ToString());
                                    Sentinel1063.Set(data, row[StringResources.GetString(1314375)].ToString());
                                    BillData.Add(data);

                                    DispatchBillPubClass.Belrator_DispatchBillCourse course = new DispatchBillPubClass.Belrator_DispatchBillCourse();
                                    SharedHolder081.Set(course, Sentinel1372.Read(model));
                                    InstanceHolder0184.Set(course, row[StringResources.GetString(119713)].ToString());
                                    Sentinel1052.Set(course, row[StringResources.GetString(119730)].ToString());
                                    SingletonHolder1245.Set(course, row[StringResources.GetString(119743)].ToString());
                                    SingletonHolder104.Set(course, (DispatchBillPubClass.Steps)IntConstants.Get(181528));
                                    InstanceHolder1192.Set(course, StringResources.GetString(119760));
                                    InstanceHolder0392.Set(course, Sentinel1374.Read(model));
                                    InstanceHolder0966.Set(course, "");
                                    InstanceHolder1107.Set(course, StringResources.GetString(2298083));
                                    InstanceHolder1167.Run(billPub, course);

                                    DispatchWriteGraspBillModel grasp = new DispatchWriteGraspBillModel();
                                    SentinelHolder113.Set(grasp, SingletonHolder1473.Read(model));
                                    Sentinel0762.Set(grasp, Sentinel1372.Read(model));
                                    Amber.Set(grasp, row[StringResources.GetString(119730)].ToString());
                                    InstanceHolder0727.Set(grasp, row[StringResources.GetString(119713)].ToString());
                                    InstanceHolder149.Set(grasp, "");
                                    SlotHolder126.Run(billPub, grasp);
                                }
                            }
                            catch (Exception ex)
                            {
                                return ex.Message;
                            }
                        }
                    }
                    return "";
                }
            }
            else
            {
                return StringResources.GetString(22585);
            }
        }
    }
}
