using Model.JsonClass;
using System;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// 更新货品资料
        /// </summary>
        public override string UpdatePTypeInfo(PTypeRootObject UPback)
        {
            #region
            StringBuilder err = new StringBuilder();
            var StandardRange = new StringBuilder();
            try
            {
                SqlParameter[] parameters = new SqlParameter[9];
                parameters[0] = new SqlParameter("@Code", UPback.code);
                parameters[1] = new SqlParameter("@Name", UPback.name);
                parameters[2] = new SqlParameter("@ClassNbr", UPback.classNumber);
                parameters[3] = new SqlParameter("@Stamp", UPback.stamp);
                parameters[4] = new SqlParameter("@Standard", UPback.style);
                parameters[5] = new SqlParameter("@SupplierNbr", UPback.supplierNbr);
                parameters[6] = new SqlParameter("@SupplyTypeName", UPback.supplyTypeName);
                parameters[7] = new SqlParameter("@nbrarticle", UPback.nbrarticle);
                parameters[8] = new SqlParameter("@ArticleNumber", UPback.articleNumber);

                err.Append("if not exists(select nbr from tbArticle where ArticleNumber=@ArticleNumber) begin DECLARE @TEMP INT,@FATHERNBR int exec P_GetTableNbr 2133,1, @TEMP output insert into tbarticle(Nbr,Status,Code,ArticleNumber,Name,Stamp,cTime) values(@TEMP,3274,@Code,@ArticleNumber,@Name,@Stamp,getdate()) end UPDATE tbArticle set tbArticle.Name=@Name,tbArticle.Code=@Code,tbArticle.Style=(select nbr from standardseries where name=@Standard)");
                if (!string.IsNullOrEmpty(UPback.nbrarticle))
                {
                    err.Append(",tbArticle.ClassNbr=(select nbr from tbArticleClass where dynamictype=2000 and name=@nbrarticle)");
                }
                err.Append(",tbArticle.mTime=getdate() where ArticleNumber=@ArticleNumber ");
                new SQLHelper().SetConnection(UPback.connection).ExecuteSql(err.ToString().Replace("''", "'"), parameters);
                err.Clear();
                err.AppendFormat("UPDATE tbArticleFot set tbArticleFot.ClassNbr=tbArticle.classnbr,tbArticleFot.Style=tbArticle.Style,tbArticleFot.mTime=getdate() from tbArticleFot left join tbarticle on tbarticlefot.articlenumber=tbarticle.articlenumber where tbArticleFot.ArticleNumber=N'{0}' and tbArticleFot.PFType in(5981,5568,5550,5571) ", EscapeSql(UPback.articleNumber));
                new SQLHelper().SetConnection(UPback.connection).ExecuteSql(err.ToString());
                err.Clear();
                if (UPback.skus.Count > 0)
                {
                    for (int p = 0; p < UPback.skus.Count; p++)
                    {
                        foreach (BarCodeData item in UPback.skus[p].barCodes)
                        {
                            if (!string.IsNullOrEmpty(item.barCode))
                            {
                                string colorNo = (ObjectUtil.ObjectToInt(UPback.skus[p].colorNo) - 1).ToString();
                                string sizeNo = (ObjectUtil.ObjectToInt(item.sizeNo) - 1).ToString();
                                string[] updateErrorArray = new string[]{
                                    "if not exists(select 1 from tbBarCode where ArticleNumber=N'",
                                    EscapeSql(UPback.articleNumber),
                                    "' and ColorNo='",
                                    colorNo,
                                    "' and BarCode='",
                                    EscapeSql(item.barCode),
                                    "' and SizeNo='",
                                    sizeNo,
                                    "') insert into tbBarCode(ArticleNumber,ColorNo,BarCode,SizeNo) values(N'",
                                    EscapeSql(UPback.articleNumber),
                                    "','",
                                    colorNo,
                                    "','",
                                    EscapeSql(item.barCode),
                                    "','",
                                    sizeNo,
                                    "'); "
                                };
                                err.Append(string.Concat(updateErrorArray));
                            }
                        }
                        var ArticleNumberSQL = string.Format("select count(*) from tbArticleColor where ArticleNumber=N'{0}' and ColorNo={1}", EscapeSql(UPback.articleNumber), p);
                        if (ObjectUtil.ObjectToInt(new SQLHelper().SetConnection(UPback.connection).GetSingle(ArticleNumberSQL)) > 0)
                        {
                            string[] updateErrorArray2 = new string[]{
                                "update tbArticleColor set ColorCode=N'",
                                EscapeSql(UPback.skus[p].colorCode),
                                "',ColorName=N'",
                                EscapeSql(UPback.skus[p].colorName.Trim()),
                                "',Alias=N'",
                                EscapeSql(UPback.skus[p].colorAlias.Trim()),
                                "',mTime=getdate() where ArticleNumber=N'",
                                EscapeSql(UPback.articleNumber),
                                "' and ColorNo=",
                                p.ToString(),
                                "; "
                            };
                            StandardRange.Append(string.Concat(updateErrorArray2));
                        }
                        else
                        {
                            string[] updateErrorArray3 = new string[]{
                                "insert into tbArticleColor(ArticleNumber,ColorCode,ColorName,Alias,ColorNo,cTime) values(N'",
                                EscapeSql(UPback.articleNumber),
                                "',N'",
                                EscapeSql(UPback.skus[p].colorCode),
                                "','",
                                EscapeSql(UPback.skus[p].colorName.Trim()),
                                "','",
                                EscapeSql(UPback.skus[p].colorAlias.Trim()),
                                "',",
                                p.ToString(),
                                ",getdate()); "
                            };
                            StandardRange.Append(string.Concat(updateErrorArray3));
                        }
                        if (UPback.skus[p].picUrl.Length > 0)
                        {
                            this.SaveColorPicture(UPback.connection, UPback.articleNumber, p.ToString(), UPback.skus[p].picUrl, UPback.skus[p].colorName);
                        }
                        if (UPback.skus[p].colorNo == "1")
                        {
                            string[] defaultColorArray = new string[]{
                                "update tbArticle set DefaultColorNo=(select top 1 ColorNo from tbArticleColor where ArticleNumber=N'",
                                EscapeSql(UPback.articleNumber),
                                "' order by ColorNo) where ArticleNumber=N'",
                                EscapeSql(UPback.articleNumber),
                                "'; "
                            };
                            StandardRange.Append(string.Concat(defaultColorArray));
                        }
                    }
                    if (!string.IsNullOrEmpty(err.ToString()))
                    {
                        new SQLHelper().SetConnection(UPback.connection).ExecuteSql(err.ToString());
                    }
                    new SQLHelper().SetConnection(UPback.connection).ExecuteSql(StandardRange.ToString());
                }
                this.InsertIfNotExist(UPback);
                this.SelltSkuDetails(UPback.connection, UPback.articleNumber);
            }
            catch (Exception)
            {
                return "更新货品资料失败";
            }
            return "成功";
            #endregion
        }

#if false // repeat of EscapeSql in IxreDex_12_0.DaySaleStats.cs
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
