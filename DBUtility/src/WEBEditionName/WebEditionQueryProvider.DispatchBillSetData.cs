/*
 * Builds and runs a paged dispatch-bill search against the database named by DBName. The request
 * model is turned into two SQL fragment strings, driverContent and flatbedContent, plus a judgeStr
 * chosen by bill type. Each optional filter appends a resource-held fragment when its field is set
 * or its state matches a constant. Request values are sent as SqlParameters, while the fragments,
 * page size, row offset and judgeStr are formatted into a resource-held query template. One cell
 * of the result supplies Total, and another table is returned as the page of rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider
    {
        /// <summary>
        /// 获取调度派车（查询货单）数据集
        /// </summary>
        public override DataTable GetDispatchBillSetData(GetDispatchBillSetDataModel data, ref int Total, string DBName)
        {
            string judgeStr = "";//司机所属公司  不是司机所属公司

            // Both accumulators start empty, so a filter that never fires leaves an empty string
            // in its template placeholder.
            string driverContent = "";
            string flatbedContent = "";
            string driverType = data.DispatchBillType;
            // Maps the bill type to a case: equal to the first resource string gives 0, equal to
            // the second gives 1, and anything else, including null, falls to case 2. Every case
            // sets judgeStr.
            switch ((driverType == Holders.StringResources.GetString(209635)) ? 0 : ((driverType == Holders.StringResources.GetString(209579)) ? 1 : 2))
            {
                case 0:
                    judgeStr = Holders.StringResources.GetString(1534682);
                    driverContent = driverContent + Holders.StringResources.GetString(1209892);
                    driverContent = driverContent + Holders.StringResources.GetString(2223796);
                    driverContent = driverContent + Holders.StringResources.GetString(2223839);

                    break;
                case 1:
                    judgeStr = Holders.StringResources.GetString(1534682);
                    driverContent = driverContent + Holders.StringResources.GetString(2223926);
                    driverContent = driverContent + Holders.StringResources.GetString(2223796);
                    driverContent = driverContent + Holders.StringResources.GetString(2223839);
                    break;
                case 2:
                    judgeStr = Holders.StringResources.GetString(1530230);
                    driverContent = driverContent + Holders.StringResources.GetString(2223963);
                    break;
            }

            // The emptiness test becomes 1 or 0 and is compared with a constant, so the constant
            // decides whether a blank or a filled field adds the fragment.
            if ((string.IsNullOrEmpty(data.DispatchGraspBeginDate) ? 1 : 0) == Holders.IntConstants.Get(117672))
            {
                flatbedContent = flatbedContent + Holders.StringResources.GetString(2224008);
            }
            // Parsed as begin-empty ? constant : (end-empty flag == constant ? 1 : 0). When
            // BillDate_Begin is empty, the constant alone decides; otherwise the emptiness of
            // BillDate_End decides.
            if ((string.IsNullOrEmpty(data.BillDate_Begin) ? Holders.IntConstants.Get(117680) : (string.IsNullOrEmpty(data.BillDate_End) ? 1 : 0) == Holders.IntConstants.Get(117676) ? 1 : 0) != 0)
            {
                driverContent = driverContent + Holders.StringResources.GetString(2224198);
            }
            if ((string.IsNullOrEmpty(data.BillDate_Begin) ? Holders.IntConstants.Get(117688) : (string.IsNullOrEmpty(data.DispatchDate_End) ? 1 : 0) == Holders.IntConstants.Get(117684) ? 1 : 0) != 0)
            {
                flatbedContent = flatbedContent + Holders.StringResources.GetString(1211344);
            }
            // DispathState and, below, DistributionState each add at most one fragment; a value
            // matching neither constant adds no filter.
            if (data.DispathState == Holders.IntConstants.Get(117692))
            {
                flatbedContent = flatbedContent + Holders.StringResources.GetString(2224364);
            }
            else if (data.DispathState == Holders.IntConstants.Get(117696))
            {
                flatbedContent = flatbedContent + Holders.StringResources.GetString(2224429);
            }
            if (data.DistributionState == Holders.IntConstants.Get(117700))
            {
                flatbedContent = flatbedContent + Holders.StringResources.GetString(1211490);
            }
            else if (data.DistributionState == Holders.IntConstants.Get(117704))
            {
                flatbedContent = flatbedContent + Holders.StringResources.GetString(1211553);
            }
            if (data.OverdueState == Holders.IntConstants.Get(117708))
            {
                // The argument array is created with only a length, so its elements are null and
                // each placeholder formats as empty. A template index at or past that length
                // throws FormatException.
                flatbedContent = flatbedContent + string.Format(Holders.StringResources.GetString(1211616), new object[Holders.IntConstants.Get(117712)]);
            }
            else if (data.OverdueState == Holders.IntConstants.Get(117716))
            {
                // For the second overdue state, an empty OverdueDay selects one template and a
                // filled one the other.
                if ((string.IsNullOrEmpty(data.OverdueDay) ? 1 : 0) == Holders.IntConstants.Get(117720))
                {
                    flatbedContent = flatbedContent + string.Format(Holders.StringResources.GetString(1213588), new object[Holders.IntConstants.Get(117724)]);
                }
                else
                {
                    flatbedContent = flatbedContent + string.Format(Holders.StringResources.GetString(1215580), new object[Holders.IntConstants.Get(117728)]);
                }
            }

            // The BtypeID, EtypeID and KtypeID lists go through the ID-list builder into
            // driverContent, while DispatchUserID goes through the other builder into
            // flatbedContent.
            driverContent = driverContent + Holders.IdListWhereClauseBuilder.Build(this, Holders.IntConstants.Get(117732) != 0, Holders.StringResources.GetString(1217550), Holders.StringResources.GetString(1465255), data.BtypeID);
            driverContent = driverContent + Holders.IdListWhereClauseBuilder.Build(this, Holders.IntConstants.Get(117736) != 0, Holders.StringResources.GetString(119805), Holders.StringResources.GetString(2224496), data.EtypeID);
            driverContent = driverContent + Holders.IdListWhereClauseBuilder.Build(this, Holders.IntConstants.Get(117740) != 0, Holders.StringResources.GetString(119805), Holders.StringResources.GetString(2125496), data.KtypeID);
            flatbedContent = flatbedContent + Holders.WhereClauseBuilder.Build(this, Holders.IntConstants.Get(117744) != 0, Holders.StringResources.GetString(119805), Holders.StringResources.GetString(1217624), data.DispatchUserID);
            if ((string.IsNullOrEmpty(data.BillCode) ? 1 : 0) == Holders.IntConstants.Get(117748))
            {
                driverContent = driverContent + Holders.StringResources.GetString(2224517);
            }
            // Every parameter is created whether or not its filter fired. Slot indexes come from
            // constants and must be distinct and below the array length, or
            // IndexOutOfRangeException is thrown.
            SqlParameter[] parameters = new SqlParameter[Holders.IntConstants.Get(117752)];
            parameters[Holders.IntConstants.Get(117756)] = new SqlParameter(Holders.StringResources.GetString(1217708), data.DispatchBillType);
            parameters[Holders.IntConstants.Get(117760)] = new SqlParameter(Holders.StringResources.GetString(1217743), data.DispatchGraspBeginDate);
            parameters[Holders.IntConstants.Get(117764)] = new SqlParameter(Holders.StringResources.GetString(1217790), data.BillDate_Begin);
            parameters[Holders.IntConstants.Get(117768)] = new SqlParameter(Holders.StringResources.GetString(1217821), data.BillDate_End);
            // These date values carry an appended resource suffix, and BillCode below is wrapped
            // on both sides by one resource string, so the bound text differs from the raw input.
            parameters[Holders.IntConstants.Get(117772)] = new SqlParameter(Holders.StringResources.GetString(1217848), data.BillDate_Begin + Holders.StringResources.GetString(1217887));
            parameters[Holders.IntConstants.Get(117776)] = new SqlParameter(Holders.StringResources.GetString(1217900), data.DispatchDate_End + Holders.StringResources.GetString(1217935));
            parameters[Holders.IntConstants.Get(117780)] = new SqlParameter(Holders.StringResources.GetString(1217948), data.OverdueDay);
            parameters[Holders.IntConstants.Get(117784)] = new SqlParameter(Holders.StringResources.GetString(1217971), Holders.StringResources.GetString(139251) + data.BillCode + Holders.StringResources.GetString(139251));

            object[] formatArgs = new object[Holders.IntConstants.Get(117788)];
            formatArgs[Holders.IntConstants.Get(117792)] = driverContent;
            formatArgs[Holders.IntConstants.Get(117796)] = flatbedContent;
            formatArgs[Holders.IntConstants.Get(117800)] = data.PageSize;
            // Each step from one page to the next moves the offset by PageSize rows; page 4 of
            // size 20 starts 20 rows after page 3.
            formatArgs[Holders.IntConstants.Get(117804)] = (data.Page - Holders.IntConstants.Get(117808)) * data.PageSize;
            formatArgs[Holders.IntConstants.Get(117812)] = judgeStr;
            // Placeholders are filled by position from formatArgs, so the constant slot indexes
            // above must match the numbered placeholders in the template.
            string searchSql = string.Format(Holders.StringResources.GetString(2224578), formatArgs);

            DataSet resultSet = Holders.DtHelper.GetWebSQLHelper(DBName).Query(searchSql, parameters);
            DataTable dt = resultSet.Tables[Holders.IntConstants.Get(117816)];

            // The (int) cast unboxes the cell, so it must hold an Int32; a long or DBNull value
            // throws InvalidCastException, and a table with no rows throws on the row index.
            Total = (int)dt.Rows[Holders.IntConstants.Get(117820)][Holders.IntConstants.Get(117824)];  //获取查询出来的总条数

            // Total is assigned before this return, so the caller's ref value changes only after
            // the query and the count read succeed.
            return resultSet.Tables[Holders.IntConstants.Get(117828)];//根据条件获取查询集结果集
        }
    }
}
