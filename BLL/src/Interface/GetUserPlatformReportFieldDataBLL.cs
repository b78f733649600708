/*
 * Asks the phone service chosen by PlatformType for report field rows, maps each row to a
 * FieldList entry, and returns the list with a result code through CreateHashObject; any exception
 * turns the result into a failure that carries the exception message.
 */
using DBUtility;
using DBUtility.PhoneInterface;
using Model;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;
using RALMEVEL.HashObject;

namespace BLL.Interface
{
    /// <summary>
    /// 获取平台报表字段数据
    /// </summary>
    public class GetUserPlatformReportFieldDataBLL : BaseInterfaceBLL
    {
        /// <summary>
        /// 获取平台报表字段数据
        /// </summary>
        public HashObject GetUserPlatformReportFieldData(GetUserPlatformReportFieldDataObject JsonModel)
        {
            string return_code = Pub.FAILD;
            string return_info = string.Empty;
            string sub_code = string.Empty;
            List<FieldList> FieldList = new List<FieldList>();
            try
            {
                BasePhoneInterface phoneService = BasePhoneInterface.Instance(JsonModel.PlatformType);

                // Success is set before the service calls, so a later throw is caught and
                // overwritten back to failure.
                return_code = Pub.SUCCESS;
                return_info = "获取平台报表字段数据成功";

                var dt = phoneService.GetUserPlatformReportFieldData(JsonModel);

                foreach (DataRow row in dt.Rows)
                {
                    FieldList field = new FieldList();
                    field.FieldCode = Convert.ToString(row["FieldCode"]);
                    // The stored name is passed through the same service's GetFieldName before it
                    // is returned.
                    field.FieldName = Convert.ToString(phoneService.GetFieldName(Convert.ToString(row["FieldName"])));
                    field.FieldType = Convert.ToString(row["FieldType"]);
                    field.FieldRemark = Convert.ToString(row["FieldRemark"]);

                    FieldList.Add(field);
                }
            }
            catch (Exception ex)
            {
                return_code = Pub.FAILD;
                return_info = "获取平台报表字段数据失败";
                sub_code = "获取平台报表字段数据 错误，" + ex.Message;
            }
            // On failure the list is still passed, holding whatever rows were mapped before the
            // exception, possibly none.
            return CreateHashObject(new HashObject(), return_code, return_info, sub_code, FieldList);
        }
    }
}
