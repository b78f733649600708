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
            string TableName = HazelMarker.Resolve( this , InstanceHolder0665.GetValue( Model ) );
            string UPD_Dictionary = StringResources.GetString( 1393674 );
            if( ( Sentinel0052.IsNullOrEmpty( InstanceHolder0436.GetValue( Model ) ) ? 1 : 0 ) == IntConstants.Get( 314068 ) )
            {
                UPD_Dictionary = SingletonHolder0655.Replace( UPD_Dictionary , StringResources.GetString( 5371720 ) , InstanceHolder0436.GetValue( Model )?.Replace( "'" , "''" ) , StringResources.GetString( 18361 ) );
            }
            string GetOrderOfBillBody_SQL = SlotHolder079.Hash( StringResources.GetString( 7560025 ) , UPD_Dictionary , TableName );
            return InstanceHolder1158.Convert( Sentinel90.Transform( Supplier.Select2( VesperMarker.Serialize( InstanceHolder1066.Create( ) , InstanceHolder0665.GetValue( Model ) ) , InstanceHolder0247.Format( GetOrderOfBillBody_SQL ) ) ) , IntConstants.Get( 314072 ) );
        }
        public override DataTable KHTGetOrderProductionBillList( Model.OrderClassModel.KHTGetOrderProductionBillListModel Model, ref string ResCode, ref string ResMessage )
        {
            return InstanceHolder034.Create( );
        }
        public override Dictionary< string , object > KHTGetOrderProductionData( Model.OrderClassModel.KHTGetOrderProductionDataModel Model, ref string ResCode, ref string ResMessage )
        {
            return SingletonHolder1217.Create( );
        }
        public override DataTable KHTGetAPARCheckReport( Model.GetAPARStrModel.KHTGetAPARCheckReport Model, ref string ResCode, ref string ResMessage, ref string BeforeApArTotal, ref string SumApArTotal )
        {
            string getDate_SQL = "";
            if( ( Sentinel0052.IsNullOrEmpty( Inventory.GetValue( Model ) ) ? IntConstants.Get( 314080 ) : ( ( Sentinel0052.IsNullOrEmpty( InstanceHolder0786.GetValue( Model ) ) ? 1 : 0 ) == IntConstants.Get( 314076 ) ? 1 : 0 ) ) != 0 )
            {
                string[] getDateSQl = StringArrayFactory.CreateArray( IntConstants.Get( 314084 ) );
                getDateSQl[ IntConstants.Get( 314088 ) ] = getDate_SQL;
                getDateSQl[ IntConstants.Get( 314092 ) ] = StringResources.GetString( 5374241 );
                getDateSQl[ IntConstants.Get( 314096 ) ] = Inventory.GetValue( Model )?.Replace( "'" , "''" );
                getDateSQl[ IntConstants.Get( 314100 ) ] = StringResources.GetString( 5374336 );
                getDateSQl[ IntConstants.Get( 314104 ) ] = InstanceHolder0786.GetValue( Model )?.Replace( "'" , "''" );
                getDateSQl[ IntConstants.Get( 314108 ) ] = StringResources.GetString( 28787 );
                getDate_SQL = SelfHolder034.Build( getDateSQl );
            }
            if( ( Sentinel0052.IsNullOrEmpty( SingletonHolder13.GetValue( Model ) ) ? 1 : 0 ) == IntConstants.Get( 314112 ) )
            {
                getDate_SQL = SingletonHolder0655.Replace( getDate_SQL , StringResources.GetString( 5374435 ) , SingletonHolder13.GetValue( Model )?.Replace( "'" , "''" ) , StringResources.GetString( 28787 ) );
            }
            if( ( Sentinel0052.IsNullOrEmpty( SingletonHolder1447.GetValue( Model ) ) ? 1 : 0 ) == IntConstants.Get( 314116 ) )
            {
                getDate_SQL = SingletonHolder0655.Replace( getDate_SQL , StringResources.GetString( 5374484 ) , SingletonHolder1447.GetValue( Model )?.Replace( "'" , "''" ) , StringResources.GetString( 28787 ) );
            }
            if( StringEqualityChecker.Matches( InstanceHolder0082.GetValue( Model ) , StringResources.GetString( 22588 ) ) )
            {
                getDate_SQL = SingletonHolder0746.Join( getDate_SQL , StringResources.GetString( 7562503 ) );
            }
            else if( StringEqualityChecker.Matches( InstanceHolder0082.GetValue( Model ) , StringResources.GetString( 114708 ) ) )
            {
                getDate_SQL = SingletonHolder0746.Join( getDate_SQL , StringResources.GetString( 5374632 ) );
            }
            else if( StringEqualityChecker.Matches( InstanceHolder0082.GetValue( Model ) , StringResources.GetString( 114722 ) ) )
            {
                getDate_SQL = SingletonHolder0746.Join( getDate_SQL , StringResources.GetString( 5374908 ) );
            }
            string GetAPARCheckReport_SQL = SingletonHolder80.Apply( StringResources.GetString( 7562598 ) , getDate_SQL );

            DataTable DT = InstanceHolder1158.Convert( Sentinel90.Transform( Supplier.Select2( VesperMarker.Serialize( InstanceHolder1066.Create( ) , InstanceHolder0665.GetValue( Model ) ) , InstanceHolder0247.Format( GetAPARCheckReport_SQL ) ) ) , IntConstants.Get( 314120 ) );
            decimal BeforeApArTotalCount = SingletonHolder0904.Compute( this , InstanceHolder0665.GetValue( Model ) , Inventory.GetValue( Model ) , SingletonHolder13.GetValue( Model ) );
            BeforeApArTotal = EmptyHolder006.ToText( ref BeforeApArTotalCount );

            if( !Sentinel0052.IsNullOrEmpty( InstanceHolder0786.GetValue( Model ) ) )
            {
                DateTime CheckDate = SingletonHolder0624.Parse( InstanceHolder0786.GetValue( Model ) );
                CheckDate = EmptyHolder104.Shift( ref CheckDate , IntConstants.GetDouble( 314124 ) );
                decimal SumApArTotalCount = SingletonHolder0904.Compute( this , InstanceHolder0665.GetValue( Model ) , InstanceHolder12.ToDateString( ref CheckDate ) , SingletonHolder13.GetValue( Model ) );
                SumApArTotal = EmptyHolder006.ToText( ref SumApArTotalCount );
            }

            return DT;
        }
    }
}
