using DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {

        public override List<Model.Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
           
            string wechat = "";
            if (Holders.StringEqualityChecker.Matches(dateType, Holders.StringResources.GetString(876494)))
            {

                wechat = Holders.StringResources.GetString(876505);
            }
            else
            {
                wechat = Holders.StringResources.GetString(876580);
            }

            string[] queryParts;
            queryParts = Holders.StringArrayFactory.CreateArray(Holders.IntConstants.Get(113888));
            queryParts[Holders.IntConstants.Get(113892)] = Holders.StringResources.GetString(2034031);
            queryParts[Holders.IntConstants.Get(113896)] = wechat;
            queryParts[Holders.IntConstants.Get(113900)] = Holders.StringResources.GetString(882487);
            queryParts[Holders.IntConstants.Get(113904)] = EscapeSqlLiteral(Date);
            queryParts[Holders.IntConstants.Get(113908)] = Holders.StringResources.GetString(883243);
            string query;
            query = Holders.SelfHolder034.Build(queryParts);
            DataTable sourceTable;
            sourceTable = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), query), Holders.IntConstants.Get(113912)));
            StringBuilder builder;
            builder = Holders.SingletonHolder1144.Create();
            StringBuilder sqlBuilder;
            sqlBuilder = Holders.SingletonHolder1144.Create();
            string checkResult;
            checkResult = Holders.StringResources.GetString(28622);
            string checkSql;
            checkSql = Holders.StringResources.GetString(877693);
            checkResult = Holders.Sentinel0603.GetScalar(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), checkSql, Holders.IntConstants.Get(113916));
            int affected;
            bool executed;
            DataTable resultTable;
            List<Model.Belrator_UpimageModel> result;
            bool finished;
            if (Holders.StringEqualityChecker.Matches(checkResult, Holders.StringResources.GetString(22588)))
            {
                sqlBuilder = Holders.SingletonHolder1144.Create();
                StringBuilder dropAppended;
                dropAppended = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(877827));
                bool dropped;
                dropped = (Holders.InstanceHolder0437.Execute(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), Holders.InstanceHolder0247.Format(sqlBuilder)) > Holders.IntConstants.Get(113920) ? Holders.IntConstants.Get(113928) : Holders.IntConstants.Get(113924)) != 0;
            }
            sqlBuilder = Holders.SingletonHolder1144.Create();
            StringBuilder createStep1;
            createStep1 = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(877896));
            StringBuilder createStep2;
            createStep2 = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(692861));
            StringBuilder createStep3;
            createStep3 = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(877971));
            StringBuilder createStep4;
            createStep4 = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(878022));
            StringBuilder createStep5;
            createStep5 = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(878071));
            StringBuilder createStep6;
            createStep6 = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(878128));
            StringBuilder createStep7;
            createStep7 = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(878183));
            StringBuilder createStep8;
            createStep8 = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(754923));
            StringBuilder createStep9;
            createStep9 = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(878240));
            StringBuilder createStep10;
            createStep10 = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(878291));
            StringBuilder createStep11;
            createStep11 = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(878346));
            StringBuilder createStep12;
            createStep12 = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(878401));
            affected = Holders.InstanceHolder0437.Execute(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), Holders.InstanceHolder0247.Format(sqlBuilder));
            sqlBuilder = Holders.SingletonHolder1144.Create();
            if (Holders.QuiverToken.CountRows(Holders.SingletonHolder130.Count2(sourceTable)) > Holders.IntConstants.Get(113932))
            {
                bool inserted;
                for (int rowIndex = Holders.IntConstants.Get(113936); rowIndex < Holders.QuiverToken.CountRows(Holders.SingletonHolder130.Count2(sourceTable)); rowIndex += Holders.IntConstants.Get(114028))
                {
                    StringBuilder rowAppended;
                    rowAppended = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(878454));
                    StringBuilder target;
                    target = sqlBuilder;
                    string[] rowParts;
                    rowParts = Holders.StringArrayFactory.CreateArray(Holders.IntConstants.Get(113940));
                    rowParts[Holders.IntConstants.Get(113944)] = Holders.StringResources.GetString(878678);
                    rowParts[Holders.IntConstants.Get(113948)] = EscapeSqlLiteral(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(sourceTable), rowIndex), Holders.StringResources.GetString(878701))));
                    rowParts[Holders.IntConstants.Get(113952)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(113956)] = EscapeSqlLiteral(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(sourceTable), rowIndex), Holders.StringResources.GetString(878712))));
                    rowParts[Holders.IntConstants.Get(113960)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(113964)] = EscapeSqlLiteral(Date);
                    rowParts[Holders.IntConstants.Get(113968)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(113972)] = EscapeSqlLiteral(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(sourceTable), rowIndex), Holders.StringResources.GetString(878721))));
                    rowParts[Holders.IntConstants.Get(113976)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(113980)] = EscapeSqlLiteral(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(sourceTable), rowIndex), Holders.StringResources.GetString(878738))));
                    rowParts[Holders.IntConstants.Get(113984)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(113988)] = EscapeSqlLiteral(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(sourceTable), rowIndex), Holders.StringResources.GetString(878753))));
                    rowParts[Holders.IntConstants.Get(113992)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(113996)] = EscapeSqlLiteral(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(sourceTable), rowIndex), Holders.StringResources.GetString(878770))));
                    rowParts[Holders.IntConstants.Get(114000)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(114004)] = EscapeSqlLiteral(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(sourceTable), rowIndex), Holders.StringResources.GetString(692554))));
                    rowParts[Holders.IntConstants.Get(114008)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(114012)] = EscapeSqlLiteral(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(sourceTable), rowIndex), Holders.StringResources.GetString(878721))));
                    rowParts[Holders.IntConstants.Get(114016)] = Holders.StringResources.GetString(64599);
                    rowParts[Holders.IntConstants.Get(114020)] = EscapeSqlLiteral(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(sourceTable), rowIndex), Holders.StringResources.GetString(878721))));
                    rowParts[Holders.IntConstants.Get(114024)] = Holders.StringResources.GetString(64606);
                    StringBuilder insertAppended;
                    insertAppended = Holders.SentinelHolder109.Append(target, Holders.SelfHolder034.Build(rowParts));
                }
                inserted = (Holders.SingletonHolder1033.Execute(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), Holders.InstanceHolder0247.Format(sqlBuilder)) > Holders.IntConstants.Get(114032) ? Holders.IntConstants.Get(114040) : Holders.IntConstants.Get(114036)) != 0;
            }
            sqlBuilder = Holders.SingletonHolder1144.Create();
            StringBuilder updateAppended;
            updateAppended = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(883481));
            executed = (Holders.SingletonHolder1033.Execute(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), Holders.InstanceHolder0247.Format(sqlBuilder)) > Holders.IntConstants.Get(114044) ? Holders.IntConstants.Get(114052) : Holders.IntConstants.Get(114048)) != 0;
            sqlBuilder = Holders.SingletonHolder1144.Create();
            StringBuilder selectAppended;
            selectAppended = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(879261));
            resultTable = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), Holders.InstanceHolder0247.Format(sqlBuilder)), Holders.IntConstants.Get(114056)));
            result = Holders.SingletonHolder32.Create();
            if (resultTable != null && Holders.QuiverToken.CountRows(Holders.SingletonHolder130.Count2(resultTable)) > Holders.IntConstants.Get(114060))
            {
                Model.Belrator_UpimageModel model;
                for (int index = Holders.IntConstants.Get(114068); index < Holders.QuiverToken.CountRows(Holders.SingletonHolder130.Count2(resultTable)); index += Holders.IntConstants.Get(114092))
                {
                    if (Holders.SingletonHolder0595.AreEqual(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(resultTable), index), Holders.StringResources.GetString(878738))), Holders.StringResources.GetString(22588)))
                    {
                        model = Holders.ImageModelFactory.Create();
                        Holders.SharedHolder025.Assign(model, Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(resultTable), index), Holders.StringResources.GetString(879362))));
                        Holders.Sentinel134.Assign(model, Holders.SingletonHolder0835.Format(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(resultTable), index), Holders.StringResources.GetString(878804))), Holders.StringResources.GetString(879373), Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(resultTable), index), Holders.StringResources.GetString(878721)))));
                        Holders.SentinelHolder58.Assign(model, Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(resultTable), index), Holders.StringResources.GetString(878804))));
                        string detailSql;
                        detailSql = Holders.SingletonHolder0835.Format(Holders.StringResources.GetString(879392), EscapeSqlLiteral(Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(resultTable), index), Holders.StringResources.GetString(878721)))), Holders.StringResources.GetString(879497));
                        DataTable detailTable;
                        detailTable = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), detailSql), Holders.IntConstants.Get(114072)));
                        List<Model.Belrator_UpimageDetaModel> details;
                        details = Holders.Mosaic.Create();
                        Model.Belrator_UpimageDetaModel detail;
                        if (detailTable != null && Holders.QuiverToken.CountRows(Holders.SingletonHolder130.Count2(detailTable)) > Holders.IntConstants.Get(114076))
                        {
                            for (int detailIndex = Holders.IntConstants.Get(114084); detailIndex < Holders.QuiverToken.CountRows(Holders.SingletonHolder130.Count2(detailTable)); detailIndex += Holders.IntConstants.Get(114088))
                            {
                                detail = Holders.SingletonHolder59.Create();
                                Holders.SingletonHolder0762.Assign(detail, Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(detailTable), detailIndex), Holders.StringResources.GetString(878701))));
                                Holders.SingletonHolder015.Assign(detail, Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(detailTable), detailIndex), Holders.StringResources.GetString(878753))));
                                Holders.SharedHolder90.Assign(detail, Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(detailTable), detailIndex), Holders.StringResources.GetString(878770))));
                                Holders.Sentinel1434.Assign(detail, Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(detailTable), detailIndex), Holders.StringResources.GetString(692554))));
                                Holders.Sentinel1042.Assign(detail, Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(detailTable), detailIndex), Holders.StringResources.GetString(878789))));
                                Holders.SelfHolder014.Assign(model, Holders.InstanceHolder0247.Format(Holders.Sentinel0053.Round(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(resultTable), index), Holders.StringResources.GetString(878721))));
                                Holders.DateSetter.Assign(detail, Date);
                                Holders.SingletonHolder0843.Assign(detail, pagetype);
                                Holders.InstanceHolder0912.Add(details, detail);
                            }
                        }
                        Holders.Sentinel109.Assign(model, details);
                        Holders.SingletonHolder1104.Add(result, model);
                    }
                }
            }
            sqlBuilder = Holders.SingletonHolder1144.Create();
            StringBuilder cleanupAppended;
            cleanupAppended = Holders.SentinelHolder109.Append(sqlBuilder, Holders.StringResources.GetString(877827));
            finished = (Holders.SingletonHolder1033.Execute(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), Holders.InstanceHolder0247.Format(sqlBuilder)) > Holders.IntConstants.Get(114096) ? Holders.IntConstants.Get(114104) : Holders.IntConstants.Get(114100)) != 0;
            return result;
        }
    }
}
