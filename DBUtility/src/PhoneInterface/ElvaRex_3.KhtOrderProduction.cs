/*
 * Runs order and receivable reconciliation queries against the database chosen by ProvinceID.
 * KHTGetOrderOfBillBody resolves a table through WebDependentAssemblyAccess, optionally adds an
 * employee filter and runs the formatted query. KHTGetAPARCheckReport assembles its filter from
 * area and date, operation type, bill type and refund range, and runs the report. It then sets the
 * ref totals through GetReceivBeforeData. KHTGetOrderProductionBillList and
 * KHTGetOrderProductionData return empty results without querying.
 */
using Holders;

using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable KHTGetOrderOfBillBody( Model.OrderClassModel.KHTGetOrderOfBillBody Model, ref string ResCode, ref string ResMessage )
        {
            string TableName = WebDependentAssemblyAccess.getTableIDCondition_KHT(this, Model.ProvinceID);
            string UPD_Dictionary = StringResources.GetString( 1393674 );
            // The emptiness of EmployeeID becomes 1 or 0 and is compared with a constant. When
            // they match, the employee fragment is appended with quotes doubled, so O'Brien
            // becomes O''Brien, and a null id adds nothing between the two fragments.
            if( ( string.IsNullOrEmpty(Model.EmployeeID) ? 1 : 0 ) == IntConstants.Get( 314068 ) )
            {
                UPD_Dictionary = UPD_Dictionary + StringResources.GetString( 5371720 ) + (Model.EmployeeID?.Replace( "'" , "''" )) + StringResources.GetString( 18361 );
            }
            string GetOrderOfBillBody_SQL = string.Format(StringResources.GetString( 7560025 ), UPD_Dictionary, TableName);
            // The result is the table at a constant index of the returned data set.
            return DtHelper.GetWebSQLHelper(Model.ProvinceID).Query(ObjectTextFormatter.Format( GetOrderOfBillBody_SQL )).Tables[IntConstants.Get( 314072 )];
        }
        public override DataTable KHTGetOrderProductionBillList( Model.OrderClassModel.KHTGetOrderProductionBillListModel Model, ref string ResCode, ref string ResMessage )
        {
            return new DataTable();
        }
        public override Dictionary< string , object > KHTGetOrderProductionData( Model.OrderClassModel.KHTGetOrderProductionDataModel Model, ref string ResCode, ref string ResMessage )
        {
            return new Dictionary<string, object>();
        }
        public override DataTable KHTGetAPARCheckReport( Model.GetAPARStrModel.KHTGetAPARCheckReport Model, ref string ResCode, ref string ResMessage, ref string BeforeApArTotal, ref string SumApArTotal )
        {
            string getDate_SQL = "";
            // When AreaID is empty the branch depends only on whether a constant is non-zero.
            // Otherwise it depends on whether BeginDataDate's emptiness flag equals another
            // constant.
            if( ( string.IsNullOrEmpty(Model.AreaID) ? IntConstants.Get( 314080 ) : ( ( string.IsNullOrEmpty(Model.BeginDataDate) ? 1 : 0 ) == IntConstants.Get( 314076 ) ? 1 : 0 ) ) != 0 )
            {
                // Text fragments alternate with quote-escaped AreaID and BeginDataDate and are
                // joined in index order; getDate_SQL is still empty here, so its slot adds
                // nothing.
                string[] getDateSQl = new string[IntConstants.Get( 314084 )];
                getDateSQl[ IntConstants.Get( 314088 ) ] = getDate_SQL;
                getDateSQl[ IntConstants.Get( 314092 ) ] = StringResources.GetString( 5374241 );
                getDateSQl[ IntConstants.Get( 314096 ) ] = Model.AreaID?.Replace( "'" , "''" );
                getDateSQl[ IntConstants.Get( 314100 ) ] = StringResources.GetString( 5374336 );
                getDateSQl[ IntConstants.Get( 314104 ) ] = Model.BeginDataDate?.Replace( "'" , "''" );
                getDateSQl[ IntConstants.Get( 314108 ) ] = StringResources.GetString( 28787 );
                getDate_SQL = string.Concat(getDateSQl);
            }
            // Operation type and bill type use the same flag-versus-constant test, and each
            // appends its fragment with the escaped value and a closing piece.
            if( ( string.IsNullOrEmpty(Model.OpType) ? 1 : 0 ) == IntConstants.Get( 314112 ) )
            {
                getDate_SQL = getDate_SQL + StringResources.GetString( 5374435 ) + (Model.OpType?.Replace( "'" , "''" )) + StringResources.GetString( 28787 );
            }
            if( ( string.IsNullOrEmpty(Model.BillType) ? 1 : 0 ) == IntConstants.Get( 314116 ) )
            {
                getDate_SQL = getDate_SQL + StringResources.GetString( 5374484 ) + (Model.BillType?.Replace( "'" , "''" )) + StringResources.GetString( 28787 );
            }
            // RefundRange adds at most one of three fragments, and any other value leaves the
            // filter unchanged.
            if( Model.RefundRange == StringResources.GetString( 22588 ) )
            {
                getDate_SQL = getDate_SQL + StringResources.GetString( 7562503 );
            }
            else if( Model.RefundRange == StringResources.GetString( 114708 ) )
            {
                getDate_SQL = getDate_SQL + StringResources.GetString( 5374632 );
            }
            else if( Model.RefundRange == StringResources.GetString( 114722 ) )
            {
                getDate_SQL = getDate_SQL + StringResources.GetString( 5374908 );
            }
            string GetAPARCheckReport_SQL = string.Format(StringResources.GetString( 7562598 ), getDate_SQL);

            DataTable DT = DtHelper.GetWebSQLHelper(Model.ProvinceID).Query(ObjectTextFormatter.Format( GetAPARCheckReport_SQL )).Tables[IntConstants.Get( 314120 )];
            // The opening total is computed from AreaID and OpType, independent of the report rows
            // just read.
            decimal BeforeApArTotalCount = this.GetReceivBeforeData(Model.ProvinceID, Model.AreaID, Model.OpType);
            BeforeApArTotal = BeforeApArTotalCount.ToString();

            // SumApArTotal is set only when BeginDataDate is non-empty; otherwise the caller's
            // value stays as it was. Convert.ToDateTime throws FormatException on text it cannot
            // parse.
            if( !string.IsNullOrEmpty(Model.BeginDataDate) )
            {
                DateTime CheckDate = Convert.ToDateTime(Model.BeginDataDate);
                // The date is shifted by a constant number of days and passed as a
                // culture-dependent short date string in the argument position where the call
                // above passed AreaID.
                CheckDate = CheckDate.AddDays(IntConstants.GetDouble( 314124 ));
                decimal SumApArTotalCount = this.GetReceivBeforeData(Model.ProvinceID, CheckDate.ToShortDateString(), Model.OpType);
                SumApArTotal = SumApArTotalCount.ToString();
            }

            return DT;
        }
    }
}
