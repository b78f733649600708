using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// 获取销售汇总报表
        /// </summary>
        public override System.Data.DataTable GetSaleTotalReport(Model.JsonClass.GetStockARTotalReport m)
        {
            #region 销售数据
            var dbResult = InstanceHolder034.Create();
            StringBuilder sb = SingletonHolder1144.Create();
            string filterSql = string.Empty;
            string[] filterParts = StringArrayFactory.Create(IntConstants.Get(323284));
            filterParts[IntConstants.Get(323288)] = StringResources.GetString(6027343);
            filterParts[IntConstants.Get(323292)] = Latch.Invoke(m);
            filterParts[IntConstants.Get(323296)] = StringResources.GetString(6027376);
            filterParts[IntConstants.Get(323300)] = ModelSerializer4.Invoke(m);
            filterParts[IntConstants.Get(323304)] = StringResources.GetString(18361);
            filterSql = SelfHolder034.Build(filterParts);
            filterSql = SingletonHolder0746.Join(filterSql, SingletonHolder1043.Bind(this, StringResources.GetString(4550172), Sentinel1313.Invoke(m)));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(8208382));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(6027579));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(6027702));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(6027852));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(8208546));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(8208698));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(8208866));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(8209118));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(8209374));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(8209550));
            InstanceHolder1064.AppendText(sb, SingletonHolder0835.Format(StringResources.GetString(33036), filterSql, StringResources.GetString(8209720)));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(6029088));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(6029115));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(8209767));
            InstanceHolder1064.AppendText(sb, SingletonHolder0746.Join(StringResources.GetString(8210385), filterSql));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(6029588));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(8210468));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(8210543));
            InstanceHolder1064.AppendText(sb, SingletonHolder0746.Join(StringResources.GetString(8211051), filterSql));
            InstanceHolder1064.AppendText(sb, StringResources.GetString(6029988));
            #endregion
            return InstanceHolder1158.Convert(
                Sentinel90.Transform(
                    Supplier.Select2(
                        VesperMarker.Serialize(InstanceHolder1066.Create(), ProtectedSelfHolder085.Invoke(m)),
                        InstanceHolder0247.Format(sb))),
                IntConstants.Get(323308));
        }

        /// <summary>
        /// 用于查询员工销售明细
        /// </summary>
        public override System.Data.DataTable GetEmployeeSaleReport(Model.JsonClass.GetEmployeeSaleReportRootObject m)
        {
            var sqlEnd = string.Empty;
            string strWhere = string.Empty;
            string sType = string.Empty;
            var strStockSql = string.Empty;
            string sqlJoinCondition2 = "";
            string sqlJoinCondition = string.Empty;
            var strLSaleAssociatedkuSql2 = string.Empty;
            var strLSaleAssociatedkuSql = string.Empty;
            var strLSaleAssociatedkuSql3 = string.Empty;
            var totalrow = IntConstants.Get(323500);
            var dbResult = InstanceHolder034.Create();

            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0882.Invoke(m)) ? 1 : 0) == IntConstants.Get(323504))
            {
                var param_Code = InstanceHolder0882.Invoke(m);
                if (StringEqualityChecker.Matches(param_Code, StringResources.GetString(31161)))
                    sType = StringResources.GetString(4739011);
                else if (StringEqualityChecker.Matches(param_Code, StringResources.GetString(359825)))
                    sType = StringResources.GetString(4739040);
                else if (StringEqualityChecker.Matches(param_Code, StringResources.GetString(4738987)))
                    sType = StringResources.GetString(4739073);
                else if (StringEqualityChecker.Matches(param_Code, StringResources.GetString(4738998)))
                    sType = StringResources.GetString(4739106);
                else
                    sType = StringResources.GetString(8218450);
            }
            else
            {
                sType = StringResources.GetString(8218450);
            }

            if (!StringEqualityChecker.Matches(InstanceHolder0882.Invoke(m), StringResources.GetString(4560865)))
            {
                if ((Sentinel0052.IsNullOrEmpty(Mulga.Invoke(m)) ? 1 : 0) == IntConstants.Get(323508))
                {
                    if (Sentinel0443.Invoke(Mulga.Invoke(m), StringResources.GetString(22585)))
                        sType = SingletonHolder0746.Join(sType, StringResources.GetString(4739180));
                    else
                        sType = SingletonHolder0746.Join(sType, StringResources.GetString(4739193));
                }
            }

            strLSaleAssociatedkuSql = InstanceHolder0903.Resolve(this, StaticHolder57.Invoke(m), StringResources.GetString(4292325), StringResources.GetString(8218489), InstanceHolder094.Invoke(m));
            strLSaleAssociatedkuSql2 = InstanceHolder0903.Resolve(this, StaticHolder57.Invoke(m), StringResources.GetString(4292255), StringResources.GetString(5804926), InstanceHolder094.Invoke(m));
            strLSaleAssociatedkuSql3 = InstanceHolder0903.Resolve(this, StaticHolder57.Invoke(m), StringResources.GetString(4292183), StringResources.GetString(8218514), InstanceHolder094.Invoke(m));
            sqlJoinCondition = InstanceHolder0903.Resolve(this, StaticHolder57.Invoke(m), StringResources.GetString(4292149), StringResources.GetString(8218539), InstanceHolder094.Invoke(m));
            sqlJoinCondition2 = InstanceHolder0903.Resolve(this, StaticHolder57.Invoke(m), StringResources.GetString(4292291), StringResources.GetString(8211196), InstanceHolder094.Invoke(m));

            strStockSql = SingletonHolder0655.Replace(strLSaleAssociatedkuSql, strLSaleAssociatedkuSql2, strLSaleAssociatedkuSql3, sqlJoinCondition2);

            strWhere = StringResources.GetString(8218558);
            string[] whereParts = StringArrayFactory.Create(IntConstants.Get(323512));
            whereParts[IntConstants.Get(323516)] = strWhere;
            whereParts[IntConstants.Get(323520)] = StringResources.GetString(6016884);
            whereParts[IntConstants.Get(323524)] = SharedHolder36.Invoke(m);
            whereParts[IntConstants.Get(323528)] = StringResources.GetString(6008422);
            whereParts[IntConstants.Get(323532)] = SlotHolder069.Invoke(m);
            whereParts[IntConstants.Get(323536)] = StringResources.GetString(18361);
            strWhere = SelfHolder034.Build(whereParts);
            strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(8218651), InstanceHolder0555.Invoke(m), StringResources.GetString(160663));
            strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(4550347), InstanceHolder1312.Invoke(m), StringResources.GetString(160663));
            strWhere = SingletonHolder0746.Join(strWhere, SingletonHolder1043.Bind(this, StringResources.GetString(8218700), SharedHolder38.Invoke(m)));
            strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(8218725), InstanceHolder1324.Invoke(m), StringResources.GetString(160663));

            var useRows = !SingletonHolder0595.AreEqual(InstanceHolder0527.Invoke(m), StringResources.GetString(151408))
                ? IntConstants.Get(323544) != 0
                : (Sentinel0052.IsNullOrEmpty(InstanceHolder0527.Invoke(m)) ? 1 : 0) == IntConstants.Get(323540);
            if (useRows)
            {
                totalrow = InstanceHolder0575.Count2(InstanceHolder0527.Invoke(m)) + IntConstants.Get(323548);
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(8218772), InstanceHolder0527.Invoke(m), StringResources.GetString(160663));
            }
            else
            {
                SingletonHolder0116.Invoke(m, StringResources.GetString(151408));
            }

            if (FlagHolder.Invoke(m) == IntConstants.Get(323552))
            {
                sType = SingletonHolder0746.Join(StringResources.GetString(8218821), sType);
            }

            string[] sqlParts = StringArrayFactory.Create(IntConstants.Get(323556));
            sqlParts[IntConstants.Get(323560)] = StringResources.GetString(8218922);
            sqlParts[IntConstants.Get(323564)] = sqlJoinCondition;
            sqlParts[IntConstants.Get(323568)] = StringResources.GetString(8223872);
            sqlParts[IntConstants.Get(323572)] = InstanceHolder0527.Invoke(m);
            sqlParts[IntConstants.Get(323576)] = StringResources.GetString(8224016);
            sqlParts[IntConstants.Get(323580)] = InstanceHolder0527.Invoke(m);
            sqlParts[IntConstants.Get(323584)] = StringResources.GetString(8224053);
            sqlEnd = Cornet.Build(SelfHolder034.Build(sqlParts), strStockSql, strWhere, totalrow);

            if (StringEqualityChecker.Matches(InstanceHolder0527.Invoke(m), StringResources.GetString(151408)))
            {
                sqlEnd = SingletonHolder0746.Join(sqlEnd, SlotHolder079.Hash(StringResources.GetString(8224098), strStockSql, strWhere));
            }

            sqlEnd = SelfHolder020.Format(
                SingletonHolder0655.Replace(StringResources.GetString(8228302), sqlEnd, StringResources.GetString(1927940), sType),
                ObjectArrayFactory.Create(IntConstants.Get(323588)));

            dbResult = InstanceHolder1158.Convert(
                Sentinel90.Transform(
                    Supplier.Select2(
                        VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Invoke(m)),
                        sqlEnd)),
                IntConstants.Get(323592));
            return dbResult;
        }

    }
}
