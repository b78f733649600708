/*
 * Fetches a stock report table through the web SQL helper, then fills extra string columns on
 * every row from two follow-up queries. The first two GetToDate results go into the main post
 * data, YEtland into the begin query and YEland into the end query, so every row carries identical
 * copies of those figures.
 */
using System;
using System.Data;
using System.Text;
using Holders;
namespace DBUtility.PhoneInterface {
	public partial class IxreDex_12_0 : DBUtility.PhoneInterface.BasePhoneInterface {
		public override System.Data.DataTable GetStockARTotalReport(string DbName,string stypeid,string KTypeID_,string Loginid) {
			System.Data.DataTable retds=new System.Data.DataTable();
			System.Text.StringBuilder postStr=new System.Text.StringBuilder();
			string bothendType="";
			string date1="";
			string date2="";
			string YEtland="";
			string YEland="";
			date1=GetToDate(DbName,StringResources.GetString(4292183),StringResources.GetString(4469835),Loginid);
			date2=GetToDate(DbName,StringResources.GetString(4292255),StringResources.GetString(8244341),Loginid);
			YEtland=GetToDate(DbName,StringResources.GetString(4440967),StringResources.GetString(8244362),Loginid);
			YEland=GetToDate(DbName,StringResources.GetString(4292325),StringResources.GetString(8244381),Loginid);
			bothendType=GetStockTypeTopid(StringResources.GetString(6030095),KTypeID_);
			// api refers to the same builder as postStr, so text appended through api is what
			// postStr.ToString() sends.
			System.Text.StringBuilder api=postStr;
			// IntConstants sets both the array length and each slot index, so changing one
			// constant moves where a value lands in BuildPostData's input.
			string[] cmd=new string[IntConstants.Get(323860)];
			cmd[IntConstants.Get(323864)]=StringResources.GetString(8244400);
			cmd[IntConstants.Get(323868)]=date1;
			cmd[IntConstants.Get(323872)]=date2;
			cmd[IntConstants.Get(323876)]=StringResources.GetString(139843);
			cmd[IntConstants.Get(323880)]=bothendType;
			api.Append(BuildPostData(cmd));
			retds=DtHelper.GetWebSQLHelper(DbName).Query(postStr.ToString()).Tables[IntConstants.Get(323884)];
			// The Contains result becomes 1 or 0 and is compared with a constant to decide whether
			// to add the column the loop below writes.
			if((retds.Columns.Contains(StringResources.GetString(4596152))?1:0)==IntConstants.Get(323888)) {
				retds.Columns.Add(StringResources.GetString(4596152),typeof(string));
			}
			postStr=new System.Text.StringBuilder();
			postStr.Append(string.Format(StringResources.GetString(8244519),YEtland,StringResources.GetString(8244628)));
			DataTable beginDt=DtHelper.GetWebSQLHelper(DbName).Query(postStr.ToString()).Tables[IntConstants.Get(323892)];
			// If the row-count check fails, the loop is skipped and a newly added column stays
			// DBNull.
			if(beginDt.Rows.Count>IntConstants.Get(323896)) {
				foreach(DataRow dbrow in retds.Rows) {
					dbrow[StringResources.GetString(4596152)]=beginDt.Rows[IntConstants.Get(323900)][IntConstants.Get(323904)].ToString();
				}
			}
			if((retds.Columns.Contains(StringResources.GetString(4596872))?1:0)==IntConstants.Get(323908)) {
				retds.Columns.Add(StringResources.GetString(4596872),typeof(string));
			}
			if((retds.Columns.Contains(StringResources.GetString(4596887))?1:0)==IntConstants.Get(323912)) {
				retds.Columns.Add(StringResources.GetString(4596887),typeof(string));
			}
			// A fresh builder keeps the begin query text out of the end query.
			postStr=new System.Text.StringBuilder();
			postStr.Append(string.Format(StringResources.GetString(8244764),YEland,StringResources.GetString(8244918)));
			DataTable endDt=DtHelper.GetWebSQLHelper(DbName).Query(postStr.ToString()).Tables[IntConstants.Get(323916)];
			if(endDt.Rows.Count>IntConstants.Get(323920)) {
				foreach(DataRow drow1 in retds.Rows) {
					drow1[StringResources.GetString(4596872)]=endDt.Rows[IntConstants.Get(323924)][IntConstants.Get(323928)].ToString();
					// ToString turns a database null from endDt into an empty string.
					drow1[StringResources.GetString(4596887)]=endDt.Rows[IntConstants.Get(323932)][IntConstants.Get(323936)].ToString();
				}
			}
			return retds;
		}
	}
}
