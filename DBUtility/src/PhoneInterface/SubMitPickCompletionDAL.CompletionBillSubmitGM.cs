/*
 * Saves a completion submission in one transaction. A header statement, one statement per
 * pick-bill line and one per header attribute are each built by filling a resource template with
 * values; SqlValues doubles single quotes in the string values. Selected empty text fields are
 * first replaced by a resource default. The three texts run together through ExecuteSqlTran on the
 * connection for Model.contractorCode. The result is returned, except that one result value is
 * mapped to a fixed negative code.
 */
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Ionic.Zip;
using System.Security.Cryptography;
using DBUtility;
using Holders;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 提交订单
    /// </summary>
    public partial class SubMitPickCompletionDAL
    {
        public int SubmitCompletionBillDataGM(SubmitCompletionBillDataByGraspGM Model)
        {
            // Null or empty text in the fields below is replaced by this value, so those fields
            // never reach a template as null.
            string defaultValue = StringResources.GetString(22585);
            BillIndexGM tmpModel = Model.billIndex;

            // The two checks are written in opposite order, but both keep a non-empty value and
            // fill an empty one.
            tmpModel.SourceBillNo = !String.IsNullOrEmpty(tmpModel.SourceBillNo) ? tmpModel.SourceBillNo : defaultValue;
            tmpModel.SourceListNo = String.IsNullOrEmpty(tmpModel.SourceListNo) ? defaultValue : tmpModel.SourceListNo;

            string strSQLBillIndex = StringResources.GetString(9128609);
            // The template's placeholders must match these sixteen values by position. An index
            // past the last value makes String.Format throw FormatException. The sixth value is a
            // fixed resource text rather than a model field.
            string tmpSQLBillIndex = String.Format(strSQLBillIndex, SqlValues(
                tmpModel.PickBillNo,
                tmpModel.ListNo,
                tmpModel.WHCode,
                Model.gsWBillNo,
                Model.pickListNo,
                StringResources.GetString(9115286),
                tmpModel.BillType,
                tmpModel.BillDate,
                tmpModel.SourceBillNo,
                tmpModel.SourceListNo,
                tmpModel.CargoOwnerCode,
                tmpModel.CreateTime,
                tmpModel.CompletionTime,
                tmpModel.PickWorkerIndexCode,
                tmpModel.ContractorCode,
                tmpModel.DeviceCode));

            string resultBillInfoSQL = "";
            // Each line's statement is appended with no separator, so the template text itself
            // must let statements follow one another. With no lines, the text stays empty.
            for (int i = 0; i < Model.pickBillInfos.Count; i++)
            {
                Model.pickBillInfos[i].billType = String.IsNullOrEmpty(Model.pickBillInfos[i].billType) ? defaultValue : Model.pickBillInfos[i].billType;
                Model.pickBillInfos[i].billDate = String.IsNullOrEmpty(Model.pickBillInfos[i].billDate) ? defaultValue : Model.pickBillInfos[i].billDate;
                Model.pickBillInfos[i].sourceBillType = String.IsNullOrEmpty(Model.pickBillInfos[i].sourceBillType) ? defaultValue : Model.pickBillInfos[i].sourceBillType;
                Model.pickBillInfos[i].sourceBillNo = String.IsNullOrEmpty(Model.pickBillInfos[i].sourceBillNo) ? defaultValue : Model.pickBillInfos[i].sourceBillNo;
                Model.pickBillInfos[i].sourceListNo = String.IsNullOrEmpty(Model.pickBillInfos[i].sourceListNo) ? defaultValue : Model.pickBillInfos[i].sourceListNo;

                string strSQLBillInfo = StringResources.GetString(9134265);
                // Fields not defaulted above can still be null. SqlValues passes null through, and
                // String.Format writes it as nothing.
                string tmpSQliQuantity = String.Format(strSQLBillInfo, SqlValues(
                    tmpModel.PickBillNo,
                    Model.pickBillInfos[i].whCode,//仓库编码 
                    Model.pickBillInfos[i].cargoCode,
                    Model.pickBillInfos[i].scCode,
                    Model.pickBillInfos[i].quantity,
                    Model.pickBillInfos[i].unitCode,
                    Model.pickBillInfos[i].produceDate,
                    Model.pickBillInfos[i].validDate,
                    Model.pickBillInfos[i].patchNumber,
                    Model.pickBillInfos[i].billType,
                    Model.pickBillInfos[i].billDate,
                    Model.pickBillInfos[i].sourceBillType,
                    Model.pickBillInfos[i].sourceBillNo,
                    Model.pickBillInfos[i].sourceListNo,
                    Model.pickBillInfos[i].isGift,
                    Model.pickBillInfos[i].contractorCode,
                    Model.pickBillInfos[i].deviceCode));
                resultBillInfoSQL = resultBillInfoSQL + tmpSQliQuantity;
            }

            string resultBillHeaderAttSQL = "";
            // Only six attribute fields get the default. The others go in as they come, 23 values
            // in all.
            for (int i = 0; i < Model.billHeaderAtts.Count; i++)
            {
                Model.billHeaderAtts[i].remark = String.IsNullOrEmpty(Model.billHeaderAtts[i].remark) ? defaultValue : Model.billHeaderAtts[i].remark;
                Model.billHeaderAtts[i].phone = String.IsNullOrEmpty(Model.billHeaderAtts[i].phone) ? defaultValue : Model.billHeaderAtts[i].phone;
                Model.billHeaderAtts[i].mobile = String.IsNullOrEmpty(Model.billHeaderAtts[i].mobile) ? defaultValue : Model.billHeaderAtts[i].mobile;
                Model.billHeaderAtts[i].email = String.IsNullOrEmpty(Model.billHeaderAtts[i].email) ? defaultValue : Model.billHeaderAtts[i].email;
                Model.billHeaderAtts[i].address = String.IsNullOrEmpty(Model.billHeaderAtts[i].address) ? defaultValue : Model.billHeaderAtts[i].address;
                Model.billHeaderAtts[i].expectedDate = String.IsNullOrEmpty(Model.billHeaderAtts[i].expectedDate) ? defaultValue : Model.billHeaderAtts[i].expectedDate;

                string strBillHeaderAtt = StringResources.GetString(9106809);
                string tmpSQLBillHeader = String.Format(strBillHeaderAtt, SqlValues(
                    tmpModel.PickBillNo,
                    Model.billHeaderAtts[i].listNo,
                    Model.billHeaderAtts[i].gsWBillNo,
                    Model.billHeaderAtts[i].billType,
                    Model.billHeaderAtts[i].billDate,
                    Model.billHeaderAtts[i].distributionCode,
                    Model.billHeaderAtts[i].provinceCode,
                    Model.billHeaderAtts[i].cityCode,
                    Model.billHeaderAtts[i].areaCode,
                    Model.billHeaderAtts[i].contact,
                    Model.billHeaderAtts[i].phone,
                    Model.billHeaderAtts[i].mobile,
                    Model.billHeaderAtts[i].email,
                    Model.billHeaderAtts[i].address,
                    Model.billHeaderAtts[i].expectedDate,
                    Model.billHeaderAtts[i].dConfirmDate,
                    Model.billHeaderAtts[i].dConfirmFlag,
                    Model.billHeaderAtts[i].createTime,
                    Model.billHeaderAtts[i].remark,
                    Model.billHeaderAtts[i].mailNo,
                    Model.billHeaderAtts[i].wareHouseCode,
                    Model.billHeaderAtts[i].sourceBillType,
                    Model.billHeaderAtts[i].sourceBillNo));
                resultBillHeaderAttSQL = resultBillHeaderAttSQL + tmpSQLBillHeader;
            }

            // The order is header, then lines, then attributes, and empty strings are passed as
            // well.
            List<string> sqlStrList = new List<string>();
            sqlStrList.Add(tmpSQLBillIndex);
            sqlStrList.Add(resultBillInfoSQL);
            sqlStrList.Add(resultBillHeaderAttSQL);
            // The connection is chosen by Model.contractorCode, not by billIndex.ContractorCode.
            // The result is dynamic, so the comparison below is resolved at run time.
            dynamic result = DBHelperSQT.ExecuteSqlTran(DBHelperSQT.GetInstance().GetConnectionString(Model.contractorCode), sqlStrList);
            // When the result equals IntFalse1, a fixed negative code is returned instead.
            if (result == CommBase.CommConvert.IntFalse1)
            {
                return -222517638;
            }
            else
            {
                // Returning the dynamic result converts it to int at run time, and this throws if
                // it holds a type that cannot convert.
                return (result);
            }


        }


    }
}
