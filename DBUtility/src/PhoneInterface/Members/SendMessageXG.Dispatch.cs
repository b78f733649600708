/*
 * Keeps one process-wide SendMessageXG, the push entry points the dispatch code calls, and
 * SendMessageDispatchModel, the flat bag of values those calls take. Most entry points share the
 * shape of a users DataTable plus a model; the rest take positional strings. Because each throw
 * carries the method's own qualified name, the exception shows which entry point was called.
 */
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The dispatch and message pushes the dispatch code sends through SendMessageXG. How a push
    /// reaches the phones (its queue table or service) is not in this repository, so each send
    /// fails, naming itself; the message model carries every field its callers set.
    /// </summary>
    public partial class SendMessageXG
    {
        /// <summary>
        /// Created once during type initialisation, which the runtime runs on a single thread, so
        /// every read of Singleton returns this same instance without any locking.
        /// </summary>
        private static readonly SendMessageXG singleton = new SendMessageXG();

        /// <summary>One shared sender.</summary>
        public static SendMessageXG Singleton
        {
            get { return singleton; }
        }

        /// <summary>
        /// Eight methods, SendDispatch through UpdateRecanID, take the same users and model pair;
        /// only the name differs, and each throws under its own name.
        /// </summary>
        public void SendDispatch(DataTable users, SendMessageDispatchModel model) { throw NotInRepository.Rule("SendMessageXG.SendDispatch"); }
        public void SendMessageDispatch(DataTable users, SendMessageDispatchModel model) { throw NotInRepository.Rule("SendMessageXG.SendMessageDispatch"); }
        public void SendDispatchMessage(DataTable users, SendMessageDispatchModel model) { throw NotInRepository.Rule("SendMessageXG.SendDispatchMessage"); }
        /// <summary>
        /// This overload takes nine strings by position, three of them named only a, b and c, so
        /// callers must keep the argument order; a call with a DataTable and a model binds to the
        /// overload below instead.
        /// </summary>
        public void SendMessage(string auditer, string loginUser, string a, string describe, string title, string b, string tabName, string userCode, string c) { throw NotInRepository.Rule("SendMessageXG.SendMessage"); }
        public void SendMessage(DataTable users, SendMessageDispatchModel model) { throw NotInRepository.Rule("SendMessageXG.SendMessage"); }
        public void Sendpush(DataTable users, SendMessageDispatchModel model) { throw NotInRepository.Rule("SendMessageXG.Sendpush"); }
        public void sXGMsg(DataTable users, SendMessageDispatchModel model) { throw NotInRepository.Rule("SendMessageXG.sXGMsg"); }
        public void StackingReceiverJPushSpeciality(DataTable users, SendMessageDispatchModel model) { throw NotInRepository.Rule("SendMessageXG.StackingReceiverJPushSpeciality"); }
        public void UpdateRecanID(DataTable users, SendMessageDispatchModel model) { throw NotInRepository.Rule("SendMessageXG.UpdateRecanID"); }
        /// <summary>
        /// Unlike the others, this one takes the model first, then a DataTable of messages and a
        /// kind string.
        /// </summary>
        public void SendMtsgMetioned(SendMessageDispatchModel model, DataTable messages, string kind) { throw NotInRepository.Rule("SendMessageXG.SendMtsgMetioned"); }
        /// <summary>
        /// SendMsg and CloudPush, like the string form of SendMessage, take only positional
        /// strings, several of them named by single letters.
        /// </summary>
        public void SendMsg(string billId, string a, string b, string billCode, string c, string d, string dbName, string userId, string e) { throw NotInRepository.Rule("SendMessageXG.SendMsg"); }
        public void CloudPush(string teamId, string loginId, string a, string b, string c, string state, string d, string e) { throw NotInRepository.Rule("SendMessageXG.CloudPush"); }

        public partial class SendMessageDispatchModel
        {
            /// <summary>
            /// Every property is a plain auto-property: ints default to 0 and strings and objects
            /// to null, and nothing is checked or converted on set.
            /// </summary>
            public int AccessType { get; set; }
            public string Action { get; set; }
            public int AppOpenType { get; set; }
            public int BaseBillState { get; set; }
            public string BID { get; set; }
            public int BillArea { get; set; }
            public string BillBtypeID { get; set; }
            /// <summary>
            /// Properties typed object, such as BillID, ClientId, LoginUser and UMobile, accept any
            /// value, so a reader must cast to whatever type the setter stored.
            /// </summary>
            public object BillID { get; set; }
            public string billType { get; set; }
            /// <summary>
            /// billType (string) and BillType (int) are separate properties because C# names are
            /// case-sensitive; setting one leaves the other at its default.
            /// </summary>
            public int BillType { get; set; }
            public string C_ID { get; set; }
            public string C_Name { get; set; }
            public int CaseID { get; set; }
            public int Category { get; set; }
            public int ChangeType { get; set; }
            public string ChildUnitCode { get; set; }
            public string ClientCode { get; set; }
            public object ClientId { get; set; }
            public string code { get; set; }
            public string CommandType { get; set; }
            /// <summary>
            /// Likewise, CompanyID (int) and CompanyId (string) are independent, so a sender that
            /// fills only one leaves the other at 0 or null.
            /// </summary>
            public int CompanyID { get; set; }
            public string CompanyId { get; set; }
            public string CompanyName { get; set; }
            public string CreateUserId { get; set; }
            public string CreateUserName { get; set; }
            public string CurActivityID { get; set; }
            public string CustomName { get; set; }
            public string CustomType { get; set; }
            public string DanJuBH { get; set; }
            public string DBKey { get; set; }
            public string DbmodelID { get; set; }
            public string DbName { get; set; }
            public int DealType { get; set; }
            public string DeviceType { get; set; }
            public string DispatchCode { get; set; }
            public string doUrl { get; set; }
            public string DownBillState { get; set; }
            public string eid { get; set; }
            public int ETYPE { get; set; }
            public int FinishedState { get; set; }
            public int FuncName { get; set; }
            public string GID { get; set; }
            public string GoodsType { get; set; }
            public int GPSAutomaticBill { get; set; }
            public string GSBH { get; set; }
            public int KeyIDFromBillID { get; set; }
            public int KeyIDFromBillTypeID { get; set; }
            public int KeyIDFromFormID { get; set; }
            public string LoginAccount { get; set; }
            public object LoginInfo { get; set; }
            public object LoginUser { get; set; }
            /// <summary>
            /// The M_ fields stand beside MessageType, MsgType, MesageTYpe and ReadState; none is
            /// derived from another, so each must be set on its own.
            /// </summary>
            public int M_MessageType { get; set; }
            public int M_PushState { get; set; }
            public int M_ReadState { get; set; }
            public string M_SendtPhone { get; set; }
            public string M_SendtUCode { get; set; }
            public string M_SendtUName { get; set; }
            public int M_SendType { get; set; }
            public string MesageTYpe { get; set; }
            public string Message { get; set; }
            public int MessageBasic { get; set; }
            public object MessagePromptTone { get; set; }
            public object MessageShakeTime { get; set; }
            public int MessageType { get; set; }
            public string MID { get; set; }
            public object Mold { get; set; }
            public string MsgDetailFromBillID { get; set; }
            public string MsgDetailFromPhase { get; set; }
            public int MsgType { get; set; }
            public string Name { get; set; }
            public int payfreight { get; set; }
            public int payfreighttype { get; set; }
            public string plat { get; set; }
            public int Platform { get; set; }
            public int Priority { get; set; }
            public int PushType { get; set; }
            public int ReadState { get; set; }
            public int ReceiverType { get; set; }
            public string Remark { get; set; }
            public string SenderAccount { get; set; }
            public string SenderID { get; set; }
            public string SenderName { get; set; }
            public int SendMode { get; set; }
            public int SendType { get; set; }
            public string SID { get; set; }
            public int SmsType { get; set; }
            public string TableCode { get; set; }
            public string Type { get; set; }
            public string UDLiveID { get; set; }
            public string ULevel { get; set; }
            public object UMobile { get; set; }
            public string UnitCode { get; set; }
            public string user { get; set; }
            public string UserAddress { get; set; }
            public string UserCode { get; set; }
            public int UserDatabase { get; set; }
            public string UserID { get; set; }
            public string UserName { get; set; }
            public string UserPhone { get; set; }
            public object ValvoZa { get; set; }
            public string VehicleNo { get; set; }
            public string VehiclePowerPlateNumber { get; set; }
            public string WarehouseID { get; set; }
            public string WorkBenchID { get; set; }
            /// <summary>
            /// A non-ASCII identifier is legal in C#; it is read and written by that exact name
            /// like any other property.
            /// </summary>
            public string 临时DataContext { get; set; }
        }
    }
}
