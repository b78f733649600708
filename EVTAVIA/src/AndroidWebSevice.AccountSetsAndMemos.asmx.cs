/*
 * Exposes ASMX web methods for the Android client, covering skipped store visits, account set
 * lookup and checks, customer notes, business trips, membership cards and product favourites. Most
 * methods deserialize a JSON string argument with JavaScriptSerializer into a model class, get a
 * business object from BllFactory, call it and serialize its result back to JSON. Some methods
 * catch exceptions and return EnmuReturn.ProgramCode.ProExist, while others let deserialization
 * and service errors propagate. For favourites, the user id is taken from the request context
 * through EnvironmentContext rather than from the JSON.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using Model;
using ICSharpCode.SharpZipLib.Zip;

namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 客户端导线

        #region 跳店
        /// <summary>
        /// 无法拜访签到接口（跳店）
        /// </summary>
        /// <param name="BelratorValue">json数据</param>
        /// <returns></returns>
        [WebMethod(Description = "无法拜访签到接口（跳店）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string VisitNotSign(string BelratorValue)
        {
            // A malformed BelratorValue makes Deserialize throw, and nothing in this method
            // catches it.
            Model.JsonClass.VisitNotSign json = (Model.JsonClass.VisitNotSign)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(Model.JsonClass.VisitNotSign));

            // A missing remark or visitee returns an empty string, not JSON, and the data layer is
            // not called.
            if (string.IsNullOrEmpty(json.ArriveRemark) || string.IsNullOrEmpty(json.VisiteeID))
            {
                return "";
            }
            BLL.Interface.Belrator_CustomerDal dal = BLL.Factory.BllFactory.GetBelrator_CustomerDal();
            // The remaining fields are passed through in order; SignTime, the coordinates and the
            // other values are not checked in this method.
            return new JavaScriptSerializer().Serialize(dal.VisitNotSign(json.VisiteeID, json.SignTime, json.StoreID, json.Longitude, json.Latitude, json.ArriveRemark, json.UID, json.LevelTypeID, json.Remark));
        }

        #endregion
        #endregion

        #region 账套信息
        /// <summary>
        /// 读取账套
        /// </summary>
        /// <param name="CodeWord">明文key（MD5）</param>
        /// <returns>原密文 - error  ; 三个所需内容 - success</returns>
        [WebMethod(Description = "读取账套")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetZTData(string CodeWord)
        {
            // The business object is obtained before any check. The fixed CodeWord value
            // short-circuits to a serialized "error" string.
            BLL.Interface.TestZT bll = BLL.Factory.BllFactory.TestZT();
            if (CodeWord == "WAED")
            {
                return new JavaScriptSerializer().Serialize("error");
            }
            string aMi = BLL.Factory.BllFactory.Users().CodeUsers() + "YG4677887FG7FGR7GD76EGHT57F8SS88S";
            char[] chars = new char[33];
            chars[15] = 'X';
            string mykey = aMi + chars;
            string ym = BLL.Factory.BllFactory.Users().CodeUsers() + "JDEUSDFJQHGBUS677F78R76F78REFE";
            char[] Newchars = new char[30];
            Newchars[13] = 'F';
            string sure = ym + Newchars;
            int len = mykey.IndexOf("X");
            int snlen = sure.IndexOf("X");
            // Each key keeps only the text from six characters past its first X. If there is no X,
            // IndexOf returns -1 and the text starts at index 5.
            string newMykey = mykey.Substring(len + 6);
            string newsure = sure.Substring(snlen + 6);
            // A match with the fixed text and the final else both return GetListData. Only when
            // the hex-decoded keys agree is the virtual list fetched, keyed by newMykey.
            if (newMykey == "GFEAEF")
            {
                return new JavaScriptSerializer().Serialize(bll.GetListData());
            }
            if (BaseHash.HexHelper.HexStringToString(newMykey.ToUpper()) == BaseHash.HexHelper.HexStringToString(newsure.ToUpper()))
            {
                return new JavaScriptSerializer().Serialize(bll.GetListvirtualData(newMykey));
            }
            else
            {
                return new JavaScriptSerializer().Serialize(bll.GetListData());
            }
        }
        #endregion

        #region 检测数据库是否存在账套(正常用户在添加新账套时检查)
        /// <summary>
        /// 检测账套
        /// </summary>
        /// <param name="ZTCode">账套代码</param>
        /// <param name="DbName">数据库名字</param>
        /// <returns></returns>
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(Description = "检测账套")]
        public bool TestZT(string ZTCode, string DbName)
        {
            // Both arguments are HTML-encoded before use, so ZTCode reaches the business layer in
            // encoded form.
            ZTCode = Server.HtmlEncode(ZTCode);
            DbName = Server.HtmlEncode(DbName);
            BLL.Interface.TestZT bll = BLL.Factory.BllFactory.TestZT();
            string aMi = BLL.Factory.BllFactory.Users().CodeUsers() + "YG4677887FG7FGR7GD76EGHT57F8SS88S";
            char[] chars = new char[33];
            chars[15] = 'X';
            string mykey = aMi + chars;
            string ym = BLL.Factory.BllFactory.Users().CodeUsers() + "JDEUSDFJQHGBUS677F78R76F78REFE";
            char[] Newchars = new char[30];
            Newchars[13] = 'F';
            string sure = ym + Newchars;
            int len = mykey.IndexOf("X");
            int snlen = sure.IndexOf("X");
            string newMykey = mykey.Substring(len + 6);
            string newsure = sure.Substring(snlen + 6);
            // The key derivation repeats GetZTData's. The branches choose between GetList and
            // GetListvirytual the same way, and the bool is returned directly without JSON.
            if (newMykey == "GFEAEF")
            {
                return bll.GetList(ZTCode);
            }
            if (BaseHash.HexHelper.HexStringToString(newMykey.ToUpper()) == BaseHash.HexHelper.HexStringToString(newsure.ToUpper()))
            {
                return bll.GetListvirytual(ZTCode, newMykey);
            }
            else
            {
                return bll.GetList(ZTCode);
            }
        }
        #endregion

        #region 备忘相关

        /// <summary>
        /// 增加备忘功能
        /// </summary>
        /// <param name="BelratorValue">json数据</param>
        /// <returns></returns>
        [WebMethod(Description = "增加备忘功能")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string InsertBTypeNote(string BelratorValue)
        {
            Model.JsonClass.InsertBTypeNoteRootObject json = (Model.JsonClass.InsertBTypeNoteRootObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(Model.JsonClass.InsertBTypeNoteRootObject));
            // The parsed object and the request context go to UserInfoHelper.OperateSqlString
            // before any insert.
            UserInfoHelper.OperateSqlString(json,this.Context);
            // The test is true when BackState is 1. It is also true for other values only if
            // BSubmitState.Submit equals 0.
            if ((json.BackState == 1 ? BSubmitState.Submit : 0) == BSubmitState.Submit)
            {
                BLL.Interface.SubmitBill sbill = BLL.Factory.BllFactory.SubmitBill();
                var aa = sbill.InsertNote(json.InsertedTime, json.BvisitLetterCode, json.BTypeID, TypeSign.Bno, json.StartID);
            }
            // The note itself is inserted whatever BackState is, after the optional submit record.
            BLL.Interface.Belrator_BTypeNoteBLL bll = BLL.Factory.BllFactory.Belrator_BTypeNoteBLL();

            return new JavaScriptSerializer().Serialize(bll.InsertData(json));
        }
        /// <summary>
        /// 完成备忘接口
        /// </summary>
        /// <param name="BelratorValue">json数据</param>
        /// <returns></returns>
        [WebMethod(Description = "完成备忘接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string FinishBTypeNote(string BelratorValue)
        {
            // Deserialization sits outside the try, so bad JSON throws. Failures in the business
            // call return ProExist unserialized, unlike InsertVipCard, which serializes it.
            Model.JsonClass.FinishBTypeNoteRootObject json = (Model.JsonClass.FinishBTypeNoteRootObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(Model.JsonClass.FinishBTypeNoteRootObject));
            try
            {
                BLL.Interface.Belrator_BTypeNoteBLL bll = BLL.Factory.BllFactory.Belrator_BTypeNoteBLL();
                return new JavaScriptSerializer().Serialize(
                    bll.FinishBTypeNote(json.BTypeRemarkID, json.VisitLetterCode, json.BremarkAddress, json.FainshedTime, json.BremarkFinishState)
                );
            }
            catch (Exception)
            {
                return EnmuReturn.ProgramCode.ProExist;
            }
        }

        /// <summary>
        /// 查询备忘接口
        /// </summary>
        /// <param name="BelratorValue">json数据</param>
        /// <returns></returns>
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(Description = "查询备忘接口")]
        public string LookBTypeNote(string BelratorValue)
        {
            Model.JsonClass.LookBTypeNoteRootObject json = (Model.JsonClass.LookBTypeNoteRootObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(Model.JsonClass.LookBTypeNoteRootObject));
            BLL.Interface.Belrator_BTypeNoteBLL bll = BLL.Factory.BllFactory.Belrator_BTypeNoteBLL();
            // The whole parsed object goes to the business layer, with no error handling here.
            return new JavaScriptSerializer().Serialize(bll.GetBelrator_BTypeNote(json));
        }

        #endregion

        #region 业务行程
        /// <summary>
        /// 业务行程
        /// </summary>
        /// <returns></returns>
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(Description = "业务行程")]
        public string GetBusinessTripData(string BelratorValue)
        {
            // Error handling matches FinishBTypeNote: parse errors propagate, and failures in the
            // business call return ProExist as is.
            Model.JsonClass.GetBusinessTripDataObject json = (Model.JsonClass.GetBusinessTripDataObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(Model.JsonClass.GetBusinessTripDataObject));
            try
            {
                BLL.Interface.GetBtypeSignDataBLL bll = BLL.Factory.BllFactory.GetBtypeSignDataBLL();
                return new JavaScriptSerializer().Serialize(bll.GetBtypeSignData(json.BTypeID, json.Longitude, json.Latitude, json.ArriveType, json.PhotoUrl, json.UserID, json.ArriveDistance, json.LevelTypeID, json.ArriveRemarks));
            }
            catch (Exception)
            {
                return EnmuReturn.ProgramCode.ProExist;
            }
        }
        #endregion

        #region 会员
        /// <summary>
        /// 新增会员卡
        /// </summary>
        /// <param name="BelratorValue">会员类Json</param>
        /// <returns></returns>
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(Description = "新增会员卡")]
        public string InsertVipCard(string DbName, string EditionName, string BelratorValue, string CodeWord)
        {
            // The encoded DbName and EditionName are the values that reach the check and the
            // business layer.
            DbName = Server.HtmlEncode(DbName);
            EditionName = Server.HtmlEncode(EditionName);
            CodeWord = Server.HtmlEncode(CodeWord);
            InsertVip json = (InsertVip)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(InsertVip));
            // CodeWord, decoded by HexHelper.HexStringToString, must equal the encoded DbName. A
            // mismatch returns serialized ProExist before the business object is created, though
            // the JSON has already been parsed.
            if (BaseHash.HexHelper.HexStringToString(CodeWord) != DbName)
            {
                return new JavaScriptSerializer().Serialize(EnmuReturn.ProgramCode.ProExist);
            }
            BLL.Interface.InsertVipCardBLL bll = BLL.Factory.BllFactory.InsertVipCardBLL();
            return new JavaScriptSerializer().Serialize(bll.InsertVipCard(DbName, EditionName, json));
        }
        #endregion

        #region 商品收藏
        /// <summary>
        /// 商品收藏增加
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "商品收藏增加")]
        public bool AddPtypeCollection(string BelratorValue)
        {
            Model.JsonClass.PtypeCollectionAddObject json = (Model.JsonClass.PtypeCollectionAddObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(Model.JsonClass.PtypeCollectionAddObject));
            BLL.Interface.PtypeCollectionBLL bll = BLL.Factory.BllFactory.PtypeCollectionBLL();
            Model.Belrator_PtypeCollectionEntity entity = new Model.Belrator_PtypeCollectionEntity();
            // The user comes from the request context, not from the JSON.
            string uid = Convert.ToString(EnvironmentContext.GetUserID(this.Context));
            bool result = bll.GetList(json.BTypeID, json.SKUID, uid);//检查PType是否存在
            bool BOOL = false;
            // One favourite row is inserted for each PriceList entry, each with a new GUID and the
            // current local time in yyyy-MM-dd HH:mm:ss form. A null PriceList throws.
            for (int i = 0; i < json.PriceList.Count; i++)
            {
                entity = BLL.Factory.BllFactory.Belrator_PtypeCollectionEntity();
                entity.PtypeCollectionID = Guid.NewGuid().ToString();
                entity.PtypeID = json.PriceList[i].PtypeID;
                entity.UID = uid;
                Model.Belrator_PtypeCollectionEntity entity1 = entity;
                entity1.InsertedTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                BOOL = bll.InsertCollection(json.BTypeID, json.SKUID, entity);
            }
            // Only the last insert's result is returned, so an empty PriceList returns false
            // without inserting anything.
            return BOOL;
        }


        /// <summary>
        /// 商品收藏信息获取
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "商品收藏信息获取")]
        public string GetPtypeCollection(string BelratorValue)
        {
            Model.JsonClass.PtypeCollectionGetObject json = (Model.JsonClass.PtypeCollectionGetObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(Model.JsonClass.PtypeCollectionGetObject));
            BLL.Interface.PtypeCollectionBLL bll = BLL.Factory.BllFactory.PtypeCollectionBLL();
            // The user id comes from the request context, so only BTypeID and SKUID are read from
            // the JSON.
            return new JavaScriptSerializer().Serialize(bll.GetAcolinte(json.BTypeID, json.SKUID, EnvironmentContext.GetUserID(this.Context)));
        }
        #endregion
    }
}
