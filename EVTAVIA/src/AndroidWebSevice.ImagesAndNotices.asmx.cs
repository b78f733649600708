/*
 * Serves the handheld client's product image and online product data queries, image uploads,
 * notice messages and the account-set uniqueness check. Each method deserializes the BelratorValue
 * JSON into a request model, optionally gates it on version fields, calls a BLL object and returns
 * Json.NET output. UpMoreImage is the only multi-step method: it may first raise a common-data
 * notice for the bill, then replaces any earlier record of the same image name, adds the image
 * record, and finally adds one record per entry in Noticevountdata. Its IsSuccess field is chosen
 * from the results of those steps.
 */
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Services;
using Model;
using System.Net.Http;
using System.Net.Http.Headers;

namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// 获取商品图片更新数据
        [WebMethod(Description = "获取商品图片更新数据接口（7.3）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPTypeImageList(string BelratorValue)
        {
            //定义返回值参数
            Model.JsonClass.GetPTypeImageRootListObject tg = (Model.JsonClass.GetPTypeImageRootListObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetPTypeImageRootListObject));
            //VersionNumber  String ， 是 	版本号，判断PDA API版本
            if (tg.VersionNumber.Trim() != GlobalVariable.VersionNumber)
            {
                // The request passes if the trimmed VersionNumber equals either the server's
                // GlobalVariable.VersionNumber or the client's own ApkVersion. A null
                // VersionNumber throws here, because Trim is called before any comparison.
                if (tg.VersionNumber.Trim() != tg.ApkVersion)
                {
                    // A rejected version gets a bare empty string, not a serialized error object
                    // like the one GetComNotice returns.
                    return "";
                }
            }
            BLL.Interface.GetPtypeInfoBLL returnValue = new BLL.Interface.GetPtypeInfoBLL();
            return Newtonsoft.Json.JsonConvert.SerializeObject(returnValue.GetPTypeImageList(tg));
        }
        /// 获取商品在线综合数据接口（库存、售价、图片）
        [WebMethod(Description = "获取商品在线综合数据接口（库存、售价、图片）（7.3+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPTypeOnlineColligateData(string BelratorValue)
        {
            //定义返回值参数
            Model.JsonClass.GetPTypeImageRootListObject tg = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.JsonClass.GetPTypeImageRootListObject>(BelratorValue);
            //VersionNumber  String ， 是 	版本号，判断PDA API版本
            if (tg.VersionNumber.Trim() != GlobalVariable.VersionNumber)
            {
                // This is the same two-way version gate as in GetPTypeImageList. Both methods also
                // take the same request model, GetPTypeImageRootListObject.
                if (tg.VersionNumber.Trim() != tg.ApkVersion)
                {
                    return "";
                }
            }
            BLL.Interface.GetPtypeInfoBLL returnValue = new BLL.Interface.GetPtypeInfoBLL();
            return Newtonsoft.Json.JsonConvert.SerializeObject(returnValue.GetPTypeOnlineColligateData(tg));
        }
        /// 上传图片功能
        [WebMethod(Description = "上传图片")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpMoreImage(string BelratorValue)
        {
            //定义返回值参数
            List<AndroidWebSevice.ReturnValue> returnValue = new List<AndroidWebSevice.ReturnValue>();
            //定义返回值讯息
            string msg_tg = GlobalVariable.ALERT9401;
            // The outer handler catches anything the inner blocks let through, including a
            // deserialization failure on the next lines. It then returns msg_tg, which still holds
            // its initial ALERT9401 value at that point.
            try
            {
                int count = 0;
                // errcount starts at ERROR9402, so the final check only reports a failure if some
                // AddImageData call returns more than that. With an empty Noticevountdata list,
                // errcount stays at its starting value.
                int errcount = GlobalVariable.ERROR9402;
                string strImageName = string.Empty;
                Model.UploadImage MG = new Model.UploadImage();
                BLL.Interface.UploadImageData bllUpdate = new BLL.Interface.UploadImageData();
                Model.UploadImage_list I = null;
                Model.JsonClass.UploadImageRootObject tg = (Model.JsonClass.UploadImageRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.UploadImageRootObject));
                //判断是否为单据上传图片
                if (!string.IsNullOrEmpty(tg.ImageList.FormNumber))
                {
                    //是否通知通用数据 
                    BLL.Interface.SubmitBill submitbill = new BLL.Interface.SubmitBill();
                    // The notice is raised for every request that has a FormNumber, before the
                    // image itself is stored, and whether or not the storing below succeeds.
                    bool boolSubmitRweS = submitbill.NoticeCommonData(tg.DepartmentID, tg.PAD_Serial_number, tg.ImageList.FormNumber, GlobalVariable.Notice9407, tg.ImageList.ImageName);
                }
                // An exception in this block is swallowed and leaves count at 0, which the final
                // check then reports as ERROR9402forthan.
                try
                {
                    strImageName = tg.ImageList.ImageName;
                    MG.ImageName = strImageName;
                    //检查上传图片是否冲突
                    if (bllUpdate.GetPadNumberCheckPassed(tg.DepartmentID, tg.PAD_Serial_number, strImageName))
                    {
                        // An earlier record of the same image name for this department and device
                        // is deleted first, so a re-upload replaces it. If the delete fails, the
                        // method returns at once with msg_tg's initial value and adds no image
                        // row.
                        if (!bllUpdate.DeleteImageData(tg.DepartmentID, tg.PAD_Serial_number, strImageName))
                        {
                            returnValue.Add(new AndroidWebSevice.ReturnValue() { IsSuccess = msg_tg });
                            return Newtonsoft.Json.JsonConvert.SerializeObject(returnValue);
                        }
                    }
                    if (bllUpdate.GetUploadImageConflict(tg.DepartmentID, tg.PAD_Serial_number, strImageName))
                    {
                        // The conflict record for this image name gets the same
                        // delete-then-continue treatment as the earlier record above.
                        if (!bllUpdate.DeleteImageConflict(tg.DepartmentID, tg.PAD_Serial_number, strImageName))
                        {
                            returnValue.Add(new AndroidWebSevice.ReturnValue() { IsSuccess = msg_tg });
                            return Newtonsoft.Json.JsonConvert.SerializeObject(returnValue);
                        }
                    }
                    MG.ImageName = strImageName;
                    MG.ImageType = tg.ImageList.ImageType;
                    MG.AddTime = DateTime.Now.ToString(GlobalVariable.DateTimeFormat);
                    //图片负责人写入
                    MG.AddWho = tg.ImageList.AddWho;
                    MG.New_Picturebelong = tg.ImageList.Order_ID;
                    MG.New_RFID = tg.ImageList.RFID;
                    MG.FormType = tg.ImageList.FormType;
                    MG.Remark = tg.ImageList.Remark;

                    // count receives AddImageDataInfo's result; 0 is what the final check treats
                    // as a failed add.
                    count = bllUpdate.AddImageDataInfo(tg.DepartmentID, tg.PAD_Serial_number, MG);
                }
                catch
                {
                }
                try
                {
                    string strsql = "";
                    // iUpdateIndex grows by 400 per entry. With IndexPrefix "P", the first entry
                    // gets "P9407", the second "P9807" and the third "P10207".
                    int iUpdateIndex = 9407;
                    DBUtility.pubCls PB = new DBUtility.pubCls();
                    DataTable dtSql = new DataTable();

                    // A null Noticevountdata throws on this line, and the catch below turns that
                    // into an early response.
                    foreach (Model.JsonClass.UploadImageBillindexList ILM in tg.Noticevountdata)
                    {
                        dtSql = bllUpdate.ProcGetImageBill_new(tg.DepartmentID, tg.PAD_Serial_number, ILM.BillType);
                        // strsql is replaced only when the lookup returns exactly Status1 rows.
                        // Otherwise it keeps the previous entry's value, or "" on the first entry.
                        if (dtSql.Rows.Count == GlobalVariable.Status1)
                        {
                            strsql = dtSql.Rows[GlobalVariable.Status3]["sql1"].ToString();
                        }
                        // getSql builds the statement from the entry's Actioncode, strsql and the
                        // prefixed index, and the element at index Status2 of its result is stored
                        // as this entry's Actioncode.
                        string sql1 = PB.getSql(ILM.Actioncode, strsql, tg.ImageList.IndexPrefix + iUpdateIndex.ToString(), tg.PAD_Serial_number)[GlobalVariable.Status2].ToString();
                        iUpdateIndex = iUpdateIndex + 400;
                        I = new Model.UploadImage_list();
                        I.ImageName = strImageName;
                        I.Actioncode = sql1;
                        I.FormNumber = ILM.BillNumber;
                        I.FormType = ILM.BillType;
                        I.RFID = ILM.Rfid;
                        I.iCount = ILM.iCount;
                        // errcount is overwritten on each pass, so only the last entry's
                        // AddImageData result reaches the final check.
                        errcount = bllUpdate.AddImageData(tg.DepartmentID, tg.PAD_Serial_number, I);
                    }
                }
                catch
                {
                    // A failure in any notice entry stops the loop. Entries already added stay
                    // added, and the response carries msg_tg's initial value.
                    returnValue.Add(new AndroidWebSevice.ReturnValue() { IsSuccess = msg_tg });
                    return Newtonsoft.Json.JsonConvert.SerializeObject(returnValue);
                }
                // This is a failure if the image row was not added (count 0) or if the last notice
                // add returned more than ERROR9402. Otherwise the response gets ALERT9401.
                if (count == 0 || errcount > GlobalVariable.ERROR9402)
                {
                    //返回值结果
                    msg_tg = GlobalVariable.ERROR9402forthan;
                }
                else
                {
                    msg_tg = GlobalVariable.ALERT9401;
                }
                returnValue.Add(new AndroidWebSevice.ReturnValue() { IsSuccess = msg_tg });
                return Newtonsoft.Json.JsonConvert.SerializeObject(returnValue);
            }
            catch (Exception)
            {
                returnValue.Add(new AndroidWebSevice.ReturnValue() { IsSuccess = msg_tg });
                return Newtonsoft.Json.JsonConvert.SerializeObject(returnValue);
            }
        }
        #region gg 通知公告
        /// <summary>
        /// The notice methods in this region all share one UploadImageData BLL class. Only
        /// GetComNotice applies a version check.
        /// </summary>
        [WebMethod(Description = "通知公告")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetComNotice(string BelratorValue)
        {
            //定义返回值参数
            Model.JsonClass.GetComNoticeRootObject tg = (Model.JsonClass.GetComNoticeRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetComNoticeRootObject));
            BLL.Interface.UploadImageData bllUpdate = new BLL.Interface.UploadImageData();
            // Unlike the product queries, this gate compares VersionNumber only with ApkVersion. A
            // mismatch returns ERROR9405 serialized as a JSON string.
            if (tg.VersionNumber.Trim() != tg.ApkVersion)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(GlobalVariable.ERROR9405);
            }

            return Newtonsoft.Json.JsonConvert.SerializeObject(bllUpdate.GetComNotice(tg));
        }

        /// <summary>
        /// 通知消息更改为已读
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "通知消息更改为已读")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string NoticeRead(string BelratorValue)
        {
            Model.JsonClass.NoticeRead tg = (Model.JsonClass.NoticeRead)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.NoticeRead));
            BLL.Interface.UploadImageData bllUpdate = new BLL.Interface.UploadImageData();
            // The result of NoticeMessageIsRead goes straight to the serializer. No version or
            // field check runs first.
            return Newtonsoft.Json.JsonConvert.SerializeObject(bllUpdate.NoticeMessageIsRead(tg));
        }

        [WebMethod(Description = "获取手机桌面未操作数据消息数")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDesktopUndoneMessage(string BelratorValue)
        {
            Model.JsonClass.GetDesktopUndoneMessage tg = (Model.JsonClass.GetDesktopUndoneMessage)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetDesktopUndoneMessage));
            BLL.Interface.UploadImageData bllUpdate = new BLL.Interface.UploadImageData();
            // This unread-data count for the desktop comes from the same BLL class as the notice
            // counts, with no version gate.
            return Newtonsoft.Json.JsonConvert.SerializeObject(bllUpdate.GetDesktopUndoneMessage(tg));
        }


        [WebMethod(Description = "通知消息：获取通知消息数目接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetNoticeMessageCount(string BelratorValue)
        {
            Model.JsonClass.GetNoticeMessageCount tg = (Model.JsonClass.GetNoticeMessageCount)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetNoticeMessageCount));
            BLL.Interface.UploadImageData bllUpdate = new BLL.Interface.UploadImageData();
            // The method returns the serialized result of GetNoticeMessageCount, with no version
            // gate.
            return Newtonsoft.Json.JsonConvert.SerializeObject(bllUpdate.GetNoticeMessageCount(tg));
        }



        #endregion gg[End]
        #region 帐套唯一性 
        /// <summary>
        /// 帐套唯一性
        /// </summary>
        /// <param name="BelratorValue">
        /// PC端输入的帐套唯一性
        /// </param>
        /// <returns></returns>
        [WebMethod(Description = "帐套唯一性")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string ZtUnique(string BelratorValue)
        {
            //定义返回值参数
            Model.JsonClass.ZtUniqueRootObject tg = (Model.JsonClass.ZtUniqueRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.ZtUniqueRootObject));
            // Mismatched versions return before the BLL is used. The uniqueness check receives
            // ApkVersion, which has just been confirmed equal to the trimmed VersionNumber.
            BLL.Interface.UploadImageData bllUpdate = new BLL.Interface.UploadImageData();
            //ApkVersion  String ， 是   ","Apk版本号判断是否要更新apk
            if (tg.VersionNumber.Trim() != tg.ApkVersion)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(GlobalVariable.ERROR9405);
            }
            // Only DepartmentID and ApkVersion from the request are passed on; any other request
            // fields are ignored.
            return Newtonsoft.Json.JsonConvert.SerializeObject(bllUpdate.ZtUnique(tg.DepartmentID, tg.ApkVersion));
        }
        #endregion 帐套唯一性
    }
}
