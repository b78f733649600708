/*
 * Opens dispatch bills from a submitted list over one database context. An item is kept only if
 * its check query returns zero and it has a car code. Each kept item appends a statement to one
 * batched text and makes process, index, detail and submit calls on a shared DispatchBillPubClass.
 * A count is then read for the item, and that count routes notice lines into some of ten message
 * buffers. After the loop the batched text runs once. Only if it affects rows are write-grasp
 * entries created for the kept items and the ten buffers pushed. The result is a serialized
 * WebResResult whose data holds one status text chosen by the path that ended the call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using DBUtility;
using System.Data;
using Newtonsoft.Json;
using DBUtility.PhoneInterface;
using Singletons;
//OA系统对接
namespace EVTAVIA.Controllers
{
    public partial class RalmevelDispatchController : BaseController
    {
        /// <summary>
        /// 派遣开单
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string SetDispatchUserInfo(global::Model.Web_Query.SetDispatchInfo data)
        {
            WebResResult result = new WebResResult();
            // result starts as unsuccessful. Only the path where the batched text affected rows
            // sets it to true.
            result.Suc(false);
            try
            {
                // An empty MainData skips all database work and falls through to the final status
                // text. A null MainData makes Count throw, which ends in the catch block.
                if (data.MainData.Count() > 0)
                {
                    // All ten buffers start from the same resource text. A buffer that no item
                    // adds to still equals InitState when it is turned into a table and sent.
                    string InitState = StringResources.GetErrorMessage(385413);
                    string DispatchState1 = InitState;
                    string DispatchState2 = InitState;
                    string DispatchState3 = InitState;
                    string DispatchState4 = InitState;
                    string DispatchState5 = InitState;
                    string DispatchState6 = InitState;
                    string DispatchState7 = InitState;
                    string DispatchState8 = InitState;
                    string DispatchState9 = InitState;
                    string DispatchState10 = InitState;
                    // One instance serves every item in the loop and also the write-grasp step
                    // after the batch runs.
                    DispatchBillPubClass dispatchBillPubClass = new DispatchBillPubClass();
                    using (DbContext context = DbContextFactory.Create(LocalConfig.ConnectionString, LibLog.Singleton.GetConnetLog(this)))
                    {
                        // MainNo is read once per request with dataSource as its parameter. It is
                        // used only in each process record's Remark.
                        string MainNo = DapperExtensions.ExecuteSingle<string>(context, "", StringResources.GetErrorMessage(385725), new { DataSource = data.dataSource }, null, null, CommandType.Text);
                        // BillSql collects one statement text per kept item and runs as a single
                        // batch after the loop, so no insert text runs until every item has been
                        // checked.
                        string BillSql = "";
                        // BillItems keeps the kept items in order, so the write-grasp step later
                        // runs only for items whose text went into BillSql.
                        List<global::Model.Web_Query.CheckDispatchBillInfo> BillItems = new List<global::Model.Web_Query.CheckDispatchBillInfo>();
                        foreach (global::Model.Web_Query.CheckDispatchBillInfo item in data.MainData)
                        {
                            string CheckSql = string.Format(StringResources.GetErrorMessage(385973) + EscapeSqlLiteral(item.MainDispatchCode) + StringResources.GetErrorMessage(356029) + EscapeSqlLiteral(item.CarCode) + StringResources.GetErrorMessage(386147));
                            // A nonzero check result skips the item before anything is written for
                            // it. The check runs before the empty car code test, so an item
                            // without CarCode still costs one query.
                            if (DapperExtensions.ExecuteSingle<int>(context, dataProcedureName.WriteSqlString, CheckSql, null, null, null, CommandType.Text) != 0)
                                continue;
                            // Items without CarCode are dropped here, so they get no statement, no
                            // records, no count and no message line.
                            if (string.IsNullOrEmpty(item.CarCode))
                                continue;
                            BillItems.Add(item);

                            // Resource pieces alternate with escaped values from the item, the
                            // request and UserCode, and the current time is formatted by a
                            // resource pattern. The pieces and values must stay in this order to
                            // match those resources. BillDispatchCode, CarCode and
                            // MainDispatchCode each appear more than once.
                            BillSql = BillSql + string.Format(
                                StringResources.GetErrorMessage(355875) + EscapeSqlLiteral(item.MainDispatchCode) +
                                StringResources.GetErrorMessage(356029) + EscapeSqlLiteral(item.CarCode) +
                                StringResources.GetErrorMessage(356066) + EscapeSqlLiteral(item.BillDispatchCode) +
                                StringResources.GetErrorMessage(386154) + EscapeSqlLiteral(data.dataSource) +
                                StringResources.GetErrorMessage(356443) + EscapeSqlLiteral(data.billType) +
                                StringResources.GetErrorMessage(386578) + EscapeSqlLiteral(item.CarCode) +
                                StringResources.GetErrorMessage(337751) + EscapeSqlLiteral(item.MainDispatchCode) +
                                StringResources.GetErrorMessage(356066) + EscapeSqlLiteral(item.BillDispatchCode) +
                                StringResources.GetErrorMessage(386734) + EscapeSqlLiteral(item.BillDispatchCode) +
                                StringResources.GetErrorMessage(113390) + EscapeSqlLiteral(item.EndAddress) +
                                StringResources.GetErrorMessage(113390) + EscapeSqlLiteral(item.CarCode) +
                                StringResources.GetErrorMessage(113390) + EscapeSqlLiteral(item.MainDispatchCode) +
                                StringResources.GetErrorMessage(113390) + EscapeSqlLiteral(item.MainCarCode) +
                                StringResources.GetErrorMessage(388896) + EscapeSqlLiteral(data.billType) +
                                StringResources.GetErrorMessage(113390) + EscapeSqlLiteral(data.dataSource) +
                                StringResources.GetErrorMessage(358637) + EscapeSqlLiteral(UserCode) +
                                StringResources.GetErrorMessage(113390) + DateTime.Now.ToString(StringResources.GetErrorMessage(70919)) +
                                StringResources.GetErrorMessage(388919));

                            // The process record is placed at the 始发地 step, with a resource text
                            // as its State. Its Remark joins resource pieces with MainNo and
                            // billType.
                            DispatchBillPubClass.Belrator_DispatchBillCourse belrator_DispatchBillCourse = new DispatchBillPubClass.Belrator_DispatchBillCourse();
                            belrator_DispatchBillCourse.UnitCode = UnitCode;
                            belrator_DispatchBillCourse.BillDispatchCode = item.BillDispatchCode;
                            belrator_DispatchBillCourse.MainDispatchCode = item.MainDispatchCode;
                            belrator_DispatchBillCourse.MainCarCode = item.MainCarCode;
                            belrator_DispatchBillCourse.Step = DispatchBillPubClass.Steps.始发地;
                            belrator_DispatchBillCourse.State = StringResources.GetErrorMessage(348438);
                            belrator_DispatchBillCourse.UserCode = UserCode;
                            belrator_DispatchBillCourse.Remark = StringResources.GetErrorMessage(389129) + MainNo + StringResources.GetErrorMessage(389138) + data.billType;
                            belrator_DispatchBillCourse.Memo = StringResources.GetErrorMessage(389151);
                            dispatchBillPubClass.AddBelrator_DispatchBillCourse(belrator_DispatchBillCourse);

                            // The index update carries an empty Remark and a resource state, keyed
                            // by the item's two codes together with the request's dataSource and
                            // billType.
                            DispatchBillPubClass.UpdateBelratorKHTBillIndexModel _UpdateBelratorKHTBillIndexModel = new DispatchBillPubClass.UpdateBelratorKHTBillIndexModel();
                            _UpdateBelratorKHTBillIndexModel.UnitCode = UnitCode;
                            _UpdateBelratorKHTBillIndexModel.BillDispatchCode = item.BillDispatchCode;
                            _UpdateBelratorKHTBillIndexModel.MainDispatchCode = item.MainDispatchCode;
                            _UpdateBelratorKHTBillIndexModel.Remark = "";
                            _UpdateBelratorKHTBillIndexModel.State = StringResources.GetErrorMessage(358818);
                            _UpdateBelratorKHTBillIndexModel.DataSource = data.dataSource;
                            _UpdateBelratorKHTBillIndexModel.BillType = data.billType;
                            dispatchBillPubClass.UpdateBelratorKHTBillIndex(_UpdateBelratorKHTBillIndexModel);

                            // The detail record carries both unit codes and the item's two codes,
                            // without dataSource or billType.
                            DispatchBillPubClass.Belrator_DispatchBillBodyDetail belrator_DispatchBillBodyDetail = new DispatchBillPubClass.Belrator_DispatchBillBodyDetail();
                            belrator_DispatchBillBodyDetail.UnitCode = UnitCode;
                            belrator_DispatchBillBodyDetail.ChildUnitCode = ChildUnitCode;
                            belrator_DispatchBillBodyDetail.BillDispatchCode = item.BillDispatchCode;
                            belrator_DispatchBillBodyDetail.MainDispatchCode = item.MainDispatchCode;
                            dispatchBillPubClass.AddBelrator_DispatchBillBodyDetail(belrator_DispatchBillBodyDetail);

                            // The submit call gets the same keys as the index update, plus
                            // ChildUnitCode and its own resource state.
                            DispatchBillPubClass.SubmitBillDispatchDataModel _ThreeSubmit = new DispatchBillPubClass.SubmitBillDispatchDataModel();
                            _ThreeSubmit.UnitCode = UnitCode;
                            _ThreeSubmit.ChildUnitCode = ChildUnitCode;
                            _ThreeSubmit.BillDispatchCode = item.BillDispatchCode;
                            _ThreeSubmit.MainDispatchCode = item.MainDispatchCode;
                            _ThreeSubmit.DataSource = data.dataSource;
                            _ThreeSubmit.BillType = data.billType;
                            _ThreeSubmit.State = StringResources.GetErrorMessage(69567);
                            dispatchBillPubClass.ThreeSubmit(_ThreeSubmit);

                            string MainCodeSql = string.Format(StringResources.GetErrorMessage(389166));
                            // The count query binds the item's two codes, dataSource and billType
                            // as parameters. It runs after this item's four calls above, inside
                            // the same iteration.
                            int cunt = DapperExtensions.ExecuteSingle<int>(context, dataProcedureName.WriteDataPocessName, MainCodeSql, new { MainDispatchCode = item.MainDispatchCode, BillDispatchCode = item.BillDispatchCode, DataSource = data.dataSource, BillType = data.billType }, null, null, CommandType.Text);

                            // StateInfo is the shared body of every notice line for this item.
                            // Only the text and the unit or data source placed before it differ
                            // between buffers.
                            string StateInfo = StringResources.GetErrorMessage(397686) + item.MainDispatchCode +
                                StringResources.GetErrorMessage(397709) + item.CarCode +
                                StringResources.GetErrorMessage(397732) + item.BillDispatchCode +
                                StringResources.GetErrorMessage(397763) + item.MainCarCode +
                                StringResources.GetErrorMessage(397814) + data.dataSource +
                                StringResources.GetErrorMessage(397841) + data.billType;
                            // cunt picks the buffers that get a line. A value of 1 feeds buffers 1
                            // and 2; 2 feeds 3, 5 and 4; 3 feeds 6 and 7; 4 feeds 8, 10 and 9. Any
                            // other value adds no line, but the item's statement and records are
                            // still kept. For example, cunt 2 appends a StartUnit line to buffer 3
                            // and dataSource lines to buffers 5 and 4.
                            if (cunt == 1)
                            {
                                // Buffers 1, 6 and 8 all begin their line with the same resource
                                // piece followed by StartUnit. Buffers 1 and 6 also share the
                                // closing piece.
                                DispatchState1 = DispatchState1 + string.Format(StringResources.GetErrorMessage(396802) + item.StartUnit + StateInfo + StringResources.GetErrorMessage(397878));
                                DispatchState2 = DispatchState2 + string.Format(StringResources.GetErrorMessage(399568) + data.dataSource + StateInfo + StringResources.GetErrorMessage(400452));
                            }
                            else if (cunt == 2)
                            {
                                DispatchState3 = DispatchState3 + string.Format(StringResources.GetErrorMessage(402184) + item.StartUnit + StateInfo + StringResources.GetErrorMessage(403092));
                                DispatchState5 = DispatchState5 + string.Format(StringResources.GetErrorMessage(404830) + data.dataSource + StateInfo + StringResources.GetErrorMessage(405730));
                                // Buffers 4 and 9 are built from the same pair of resource pieces.
                                // They are also the two buffers turned into tables before the
                                // batch runs.
                                DispatchState4 = DispatchState4 + string.Format(StringResources.GetErrorMessage(407508) + data.dataSource + StateInfo + StringResources.GetErrorMessage(408438));
                            }
                            else if (cunt == 3)
                            {
                                DispatchState6 = DispatchState6 + string.Format(StringResources.GetErrorMessage(396802) + item.StartUnit + StateInfo + StringResources.GetErrorMessage(397878));
                                DispatchState7 = DispatchState7 + string.Format(StringResources.GetErrorMessage(410588) + data.dataSource + StateInfo + StringResources.GetErrorMessage(411496));
                            }
                            else if (cunt == 4)
                            {
                                DispatchState8 = DispatchState8 + string.Format(StringResources.GetErrorMessage(396802) + item.StartUnit + StateInfo + StringResources.GetErrorMessage(413276));
                                DispatchState10 = DispatchState10 + string.Format(StringResources.GetErrorMessage(404830) + data.dataSource + StateInfo + StringResources.GetErrorMessage(411496));
                                DispatchState9 = DispatchState9 + string.Format(StringResources.GetErrorMessage(407508) + data.dataSource + StateInfo + StringResources.GetErrorMessage(408438));
                            }
                        }

                        // Buffers 4 and 9 become tables here, before BillSql runs, while the other
                        // eight are converted only when sent. All ten reflect the finished loop,
                        // because no buffer changes after it.
                        DataTable DispatchTable4 = GetMessageTable(DispatchState4);
                        DataTable DispatchTable9 = GetMessageTable(DispatchState9);
                        // The batch runs once for all kept items. A result of zero or less skips
                        // the write-grasp step and every message, and leads to a different status
                        // text with result still unsuccessful.
                        if (context.Execute(BillSql) > 0)
                        {
                            // Write-grasp entries are created for every kept item whenever the
                            // batch affected any rows, without a per-item check of which
                            // statements took effect.
                            foreach (global::Model.Web_Query.CheckDispatchBillInfo item in BillItems)
                            {
                                global::Model.JsonClass.DispatchWriteGraspBillModel graspBillModel = new global::Model.JsonClass.DispatchWriteGraspBillModel();
                                graspBillModel.ChildUnitCode = ChildUnitCode;
                                graspBillModel.UnitCode = UnitCode;
                                graspBillModel.MainDispatchCode = item.MainDispatchCode;
                                graspBillModel.BillDispatchCode = item.BillDispatchCode;
                                graspBillModel.Remark = "";
                                dispatchBillPubClass.WriteGraspBill(graspBillModel);
                            }
                            // Any exception thrown while sending is discarded. A failed push
                            // leaves the call successful, and the sends after the failing one do
                            // not run.
                            try
                            {
                                SendMessageXG sendMessageXG = SendMessageXG.Singleton;
                                // Each of the ten sends gets a new model with the same settings:
                                // MsgType 1, PushType 1, SmsType 0, ReadState 0 and the current
                                // user's codes, name and address. Only the table passed differs.
                                SendMessageXG.SendMessageDispatchModel Param = new SendMessageXG.SendMessageDispatchModel();
                                Param.MsgType = 1;
                                Param.PushType = 1;
                                Param.SmsType = 0;
                                Param.ReadState = 0;
                                Param.UserCode = UserCode;
                                Param.UserName = UserName;
                                Param.UnitCode = UnitCode;
                                Param.ChildUnitCode = ChildUnitCode;
                                Param.UserAddress = UserAddress;
                                // Buffers are sent in order from 1 to 10, with 4 and 9 taken from
                                // the tables built before the batch.
                                sendMessageXG.SendMessage(GetMessageTable(DispatchState1), Param);

                                Param = new SendMessageXG.SendMessageDispatchModel();
                                Param.MsgType = 1;
                                Param.PushType = 1;
                                Param.SmsType = 0;
                                Param.ReadState = 0;
                                Param.UserCode = UserCode;
                                Param.UserName = UserName;
                                Param.UnitCode = UnitCode;
                                Param.ChildUnitCode = ChildUnitCode;
                                Param.UserAddress = UserAddress;
                                sendMessageXG.SendMessage(GetMessageTable(DispatchState2), Param);

                                Param = new SendMessageXG.SendMessageDispatchModel();
                                Param.MsgType = 1;
                                Param.PushType = 1;
                                Param.SmsType = 0;
                                Param.ReadState = 0;
                                Param.UserCode = UserCode;
                                Param.UserName = UserName;
                                Param.UnitCode = UnitCode;
                                Param.ChildUnitCode = ChildUnitCode;
                                Param.UserAddress = UserAddress;
                                sendMessageXG.SendMessage(GetMessageTable(DispatchState3), Param);

                                Param = new SendMessageXG.SendMessageDispatchModel();
                                Param.MsgType = 1;
                                Param.PushType = 1;
                                Param.SmsType = 0;
                                Param.ReadState = 0;
                                Param.UserCode = UserCode;
                                Param.UserName = UserName;
                                Param.UnitCode = UnitCode;
                                Param.ChildUnitCode = ChildUnitCode;
                                Param.UserAddress = UserAddress;
                                // DispatchTable4 was built from buffer 4 before BillSql ran.
                                sendMessageXG.SendMessage(DispatchTable4, Param);

                                Param = new SendMessageXG.SendMessageDispatchModel();
                                Param.MsgType = 1;
                                Param.PushType = 1;
                                Param.SmsType = 0;
                                Param.ReadState = 0;
                                Param.UserCode = UserCode;
                                Param.UserName = UserName;
                                Param.UnitCode = UnitCode;
                                Param.ChildUnitCode = ChildUnitCode;
                                Param.UserAddress = UserAddress;
                                sendMessageXG.SendMessage(GetMessageTable(DispatchState5), Param);

                                Param = new SendMessageXG.SendMessageDispatchModel();
                                Param.MsgType = 1;
                                Param.PushType = 1;
                                Param.SmsType = 0;
                                Param.ReadState = 0;
                                Param.UserCode = UserCode;
                                Param.UserName = UserName;
                                Param.UnitCode = UnitCode;
                                Param.ChildUnitCode = ChildUnitCode;
                                Param.UserAddress = UserAddress;
                                sendMessageXG.SendMessage(GetMessageTable(DispatchState6), Param);

                                Param = new SendMessageXG.SendMessageDispatchModel();
                                Param.MsgType = 1;
                                Param.PushType = 1;
                                Param.SmsType = 0;
                                Param.ReadState = 0;
                                Param.UserCode = UserCode;
                                Param.UserName = UserName;
                                Param.UnitCode = UnitCode;
                                Param.ChildUnitCode = ChildUnitCode;
                                Param.UserAddress = UserAddress;
                                sendMessageXG.SendMessage(GetMessageTable(DispatchState7), Param);

                                Param = new SendMessageXG.SendMessageDispatchModel();
                                Param.MsgType = 1;
                                Param.PushType = 1;
                                Param.SmsType = 0;
                                Param.ReadState = 0;
                                Param.UserCode = UserCode;
                                Param.UserName = UserName;
                                Param.UnitCode = UnitCode;
                                Param.ChildUnitCode = ChildUnitCode;
                                Param.UserAddress = UserAddress;
                                sendMessageXG.SendMessage(GetMessageTable(DispatchState8), Param);

                                Param = new SendMessageXG.SendMessageDispatchModel();
                                Param.MsgType = 1;
                                Param.PushType = 1;
                                Param.SmsType = 0;
                                Param.ReadState = 0;
                                Param.UserCode = UserCode;
                                Param.UserName = UserName;
                                Param.UnitCode = UnitCode;
                                Param.ChildUnitCode = ChildUnitCode;
                                Param.UserAddress = UserAddress;
                                // DispatchTable9 likewise comes from before the batch, while
                                // buffer 10 below is converted at send time.
                                sendMessageXG.SendMessage(DispatchTable9, Param);

                                Param = new SendMessageXG.SendMessageDispatchModel();
                                Param.MsgType = 1;
                                Param.PushType = 1;
                                Param.SmsType = 0;
                                Param.ReadState = 0;
                                Param.UserCode = UserCode;
                                Param.UserName = UserName;
                                Param.UnitCode = UnitCode;
                                Param.ChildUnitCode = ChildUnitCode;
                                Param.UserAddress = UserAddress;
                                sendMessageXG.SendMessage(GetMessageTable(DispatchState10), Param);
                            }
                            catch (Exception)
                            {
                            }
                            // Success is set after the send block, so it holds even when a push
                            // threw and was discarded.
                            result.Suc(true);
                            result.data.Add(StringResources.GetErrorMessage(414964));
                            return JsonConvert.SerializeObject(result);
                        }
                        // Reached when the batch affects no rows. result stays unsuccessful,
                        // although the calls made on dispatchBillPubClass during the loop have
                        // already run.
                        result.data.Add(StringResources.GetErrorMessage(414979));
                        return JsonConvert.SerializeObject(result);
                    }
                }
                // Reached only when MainData is empty.
                result.data.Add(StringResources.GetErrorMessage(414992));
                return JsonConvert.SerializeObject(result);
            }
            catch (Exception ex)
            {
                // The exception message goes into error along with a fixed status text, and result
                // stays unsuccessful.
                result.error = ex.Message;
                result.data.Add(StringResources.GetErrorMessage(385398));
                return JsonConvert.SerializeObject(result);
            }
        }
    }

}
