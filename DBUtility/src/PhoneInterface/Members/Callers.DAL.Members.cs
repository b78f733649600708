using System;
using System.Collections.Generic;
using System.Data;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    // Members the BLL and the generated helper classes call on the phone data classes. Where a
    // member stands under another name already it hands on to it; the others fail, naming
    // themselves, because their SQL or rule is not in this repository.

    public partial class Belrator_BillIndex
    {
        /// <summary>The salesmen of a customer's card (GetBtypecard).</summary>
        public DataTable Btypecard(string dbName, string btypeId)
        {
            return GetBtypecard(dbName, btypeId);
        }

        /// <summary>Stores a bill's picture (UpdateBill).</summary>
        public int BillUpdate(string dbName, string billNumberId, byte[] imageBytes, string file)
        {
            return UpdateBill(dbName, billNumberId, imageBytes, file);
        }

        public int Add(string dbName, Billndex model, string editionName) { throw NotInRepository.Rule("Belrator_BillIndex.Add"); }
        public int Add(int empNo, RootObject.DataInfo data, string requestType) { throw NotInRepository.Rule("Belrator_BillIndex.Add"); }
        public object UpLoadBtyBcard(HeaderData header, ReportBodyData body) { throw NotInRepository.Rule("Belrator_BillIndex.UpLoadBtyBcard"); }
        public bool Exists(int empNo, string waybillNumber) { throw NotInRepository.Rule("Belrator_BillIndex.Exists(empNo, waybillNumber)"); }
        public bool IsPrinted(int empNo, string waybillNumber) { throw NotInRepository.Rule("Belrator_BillIndex.IsPrinted"); }
        public string GetBillByEntityID_TypeIDAsDate(Guid entityId, string since) { throw NotInRepository.Rule("Belrator_BillIndex.GetBillByEntityID_TypeIDAsDate"); }
    }

    public partial class Belrator_BillIndex_List
    {
        public int Add(string editionName, string dbName, Model.Belrator_BillIndex_List model) { throw NotInRepository.Rule("Belrator_BillIndex_List.Add"); }
        public int Add(string requestType, int empNo, Model.Belrator_BillIndex_List model) { throw NotInRepository.Rule("Belrator_BillIndex_List.Add"); }
        public bool Exists(int empNo, string waybillNumber) { throw NotInRepository.Rule("Belrator_BillIndex_List.Exists(empNo, waybillNumber)"); }
        public bool IsPrinted(int empNo, string waybillNumber) { throw NotInRepository.Rule("Belrator_BillIndex_List.IsPrinted"); }
    }

    public partial class Belrator_CusCard
    {
        public int Add(string dbName, Billndex model) { throw NotInRepository.Rule("Belrator_CusCard.Add"); }
    }

    public partial class Pigeon
    {
        public bool AddPigeon(string dbName, Model.Pigeon model) { throw NotInRepository.Rule("Pigeon.AddPigeon"); }
    }

    public partial class Belrator_UserKaoQin
    {
        public DataTable GetUserKaoQinAuditBillList(GetUserKaoQinAuditBillListObject back, int pageSize, int minRow) { throw NotInRepository.Rule("Belrator_UserKaoQin.GetUserKaoQinAuditBillList"); }
        public bool SubmitAuditUserKaoQinAuditBill(SubmitAuditUserKaoQinAuditBillObject back) { throw NotInRepository.Rule("Belrator_UserKaoQin.SubmitAuditUserKaoQinAuditBill"); }
    }

    public partial class SubMitPickCompletionDAL
    {
        public bool IsSubmitPickBillMaxID(string billCode, int mobileSubmitGuid) { throw NotInRepository.Rule("SubMitPickCompletionDAL.IsSubmitPickBillMaxID"); }
        public bool IsSubmitCompletionBillMaxID(string billCode, int mobileSubmitGuid) { throw NotInRepository.Rule("SubMitPickCompletionDAL.IsSubmitCompletionBillMaxID"); }
        public int GetMaxDataRowId(object model) { throw NotInRepository.Rule("SubMitPickCompletionDAL.GetMaxDataRowId"); }
        public bool ManufactureBillSubmit(object model, out string errorText) { throw NotInRepository.Rule("SubMitPickCompletionDAL.ManufactureBillSubmit"); }
        public bool ManufactureBillSubmitByGraspGM(object model, out string errorText) { throw NotInRepository.Rule("SubMitPickCompletionDAL.ManufactureBillSubmitByGraspGM"); }
    }

    public partial class IxreDex_12_0
    {
        /// <summary>True when the account set uses auxiliary units.</summary>
        public bool HasAuxUnit(string dbName) { throw NotInRepository.Rule("IxreDex_12_0.HasAuxUnit"); }

        /// <summary>Opening balances up to <paramref name="date"/> for all units (GetPayableList calls it and does not use the result); its query is not in this repository.</summary>
        public System.Data.DataTable GetBeforeData(string dbName, string date) { throw NotInRepository.Rule("IxreDex_12_0.GetBeforeData(dbName, date)"); }
    }

    public partial class belrator_cusstock
    {
        /// <summary>Adds the head line of a cigarette stock report to the local store; its columns are not in this repository.</summary>
        public int Add(string DbName, Billndex model) { throw NotInRepository.Rule("belrator_cusstock.Add"); }
    }

    public partial class belrator_cusstock_list
    {
        /// <summary>Adds one line of a cigarette stock report; its table and columns are not in this repository.</summary>
        public int Add(string DbName, BillList model) { throw NotInRepository.Rule("belrator_cusstock_list.Add"); }
    }

    public partial class Belrator_CusCard_list
    {
        /// <summary>Adds one line of a customer card bill; its table and columns are not in this repository.</summary>
        public int Add(string DbName, BillList model) { throw NotInRepository.Rule("Belrator_CusCard_list.Add"); }
    }
}
