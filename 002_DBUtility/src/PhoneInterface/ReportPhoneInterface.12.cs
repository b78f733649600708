using System;
using System.Data;
using Holders;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 采购物资统计
        /// </summary>
        public override DataTable GetProcurementGoodsStat(GetProcurementGoodsStatObject back)
        {
            string limitWaitSql = "";
            string waitSql = string.Empty;
            string filterWaitSql = string.Empty;
            string noticeWaitSql = string.Empty;
            string countSql = string.Empty;
            string groupSql = string.Empty;
            waitSql = InstanceHolder0903.Resolve(this, ProcurementGoodsSearchKey.Get(back), StringResources.GetString(4292255), StringResources.GetString(4569967), Sentinel1123.Get(back));
            filterWaitSql = InstanceHolder0903.Resolve(this, ProcurementGoodsSearchKey.Get(back), StringResources.GetString(4292325), StringResources.GetString(5995654), Sentinel1123.Get(back));
            noticeWaitSql = InstanceHolder0903.Resolve(this, ProcurementGoodsSearchKey.Get(back), StringResources.GetString(4292149), StringResources.GetString(4570013), Sentinel1123.Get(back));
            limitWaitSql = InstanceHolder0903.Resolve(this, ProcurementGoodsSearchKey.Get(back), StringResources.GetString(4292291), StringResources.GetString(5995673), Sentinel1123.Get(back));
            //依据返回的SQL语句拼接
            countSql = SingletonHolder0655.Replace(waitSql, filterWaitSql, noticeWaitSql, limitWaitSql);
            int order = IntConstants.Get(281396);
            string orderby = string.Empty;
            if (StringEqualityChecker.Matches(Holder048.TrimText(SharedHolder144.Get(back)), ""))
            {
                SingletonHolder51.Set(back, StringResources.GetString(151408));
            }
            else
            {
                order = IntConstants.Get(281400);
            }
            string startValue = SharedHolder069.Get(back);
            string rangeSql = SingletonHolder1043.Bind(this, StringResources.GetString(4577310), StaticHolder13.Get(back));
            string endValue = ProcurementGoodsEndDate.Get(back);
            string extraValue = SlotHolder085.Get(back);
            orderby = SharedHolder144.Get(back);
            if (StringEqualityChecker.Matches(orderby, ""))
            {
                orderby = StringResources.GetString(151408);
            }
            string orderSql = SingletonHolder0835.Format(StringResources.GetString(5999200), PineMarker.BoxValue(ref order), StringResources.GetString(23163));
            if (!SingletonHolder0595.AreEqual(SelfHolder040.Get(back), ""))
            {
                string[] groupParts = StringArrayFactory.CreateArray(IntConstants.Get(281404));
                groupParts[IntConstants.Get(281408)] = StringResources.GetString(5999275);
                groupParts[IntConstants.Get(281412)] = SelfHolder040.Get(back);
                groupParts[IntConstants.Get(281416)] = StringResources.GetString(5999324);
                groupParts[IntConstants.Get(281420)] = SelfHolder040.Get(back);
                groupParts[IntConstants.Get(281424)] = StringResources.GetString(4471255);
                groupParts[IntConstants.Get(281428)] = SelfHolder040.Get(back);
                groupParts[IntConstants.Get(281432)] = StringResources.GetString(5999371);
                groupParts[IntConstants.Get(281436)] = SelfHolder040.Get(back);
                groupParts[IntConstants.Get(281440)] = StringResources.GetString(5999418);
                groupParts[IntConstants.Get(281444)] = SelfHolder040.Get(back);
                groupParts[IntConstants.Get(281448)] = StringResources.GetString(5999467);
                groupParts[IntConstants.Get(281452)] = SelfHolder040.Get(back);
                groupParts[IntConstants.Get(281456)] = StringResources.GetString(4986083);
                groupSql = SelfHolder034.Build(groupParts);
                startValue = StringResources.GetString(139251);
                endValue = StringResources.GetString(139251);
                extraValue = StringResources.GetString(139251);
                orderby = StringResources.GetString(139251);
                orderSql = StringResources.GetString(4577573);
            }
            string extraCondition = string.Empty;
            if (InstanceHolder0335.Get(back) == IntConstants.Get(281460))
            {
                extraCondition = StringResources.GetString(5999516);
            }
            string[] sqlParts = StringArrayFactory.CreateArray(IntConstants.Get(281464));
            sqlParts[IntConstants.Get(281468)] = StringResources.GetString(5999583);
            sqlParts[IntConstants.Get(281472)] = orderSql;
            sqlParts[IntConstants.Get(281476)] = StringResources.GetString(6001227);
            sqlParts[IntConstants.Get(281480)] = countSql;
            sqlParts[IntConstants.Get(281484)] = StringResources.GetString(6002425);
            sqlParts[IntConstants.Get(281488)] = orderSql;
            sqlParts[IntConstants.Get(281492)] = StringResources.GetString(4581804);
            sqlParts[IntConstants.Get(281496)] = orderSql;
            sqlParts[IntConstants.Get(281500)] = StringResources.GetString(6003669);
            string sqlTemplate = SelfHolder034.Build(sqlParts);
            object[] sqlArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(281504));
            sqlArgs[IntConstants.Get(281508)] = SingletonHolder0384.Get(back);
            sqlArgs[IntConstants.Get(281512)] = ProcurementQuantityField.Get(back);
            sqlArgs[IntConstants.Get(281516)] = startValue;
            sqlArgs[IntConstants.Get(281520)] = rangeSql;
            sqlArgs[IntConstants.Get(281524)] = endValue;
            sqlArgs[IntConstants.Get(281528)] = extraValue;
            sqlArgs[IntConstants.Get(281532)] = orderby;
            sqlArgs[IntConstants.Get(281536)] = extraCondition;
            sqlArgs[IntConstants.Get(281540)] = groupSql;
            string sql = SelfHolder020.Format(sqlTemplate, sqlArgs);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), ProcurementGoodsSearchKey.Get(back)), sql)), IntConstants.Get(281544));
        }

        /// <summary>
        /// 采购供应商统计
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public override DataTable GetProcurementSupplierStat(GetProcurementSupplierStatObject back)
        {
            string limitWaitSql = "";
            string waitSql = string.Empty;
            string filterWaitSql = string.Empty;
            string noticeWaitSql = string.Empty;
            string countSql = string.Empty;
            waitSql = InstanceHolder0903.Resolve(this, Sentinel1383.Get(back), StringResources.GetString(4292255), StringResources.GetString(2787454), ProcurementSupplierStatEndDate.Get(back));
            filterWaitSql = InstanceHolder0903.Resolve(this, Sentinel1383.Get(back), StringResources.GetString(4292325), StringResources.GetString(4583119), ProcurementSupplierStatEndDate.Get(back));
            noticeWaitSql = InstanceHolder0903.Resolve(this, Sentinel1383.Get(back), StringResources.GetString(4292149), StringResources.GetString(4570013), ProcurementSupplierStatEndDate.Get(back));
            limitWaitSql = InstanceHolder0903.Resolve(this, Sentinel1383.Get(back), StringResources.GetString(4292291), StringResources.GetString(5995673), ProcurementSupplierStatEndDate.Get(back));
            //依据返回的SQL语句拼接
            countSql = SingletonHolder0655.Replace(waitSql, filterWaitSql, noticeWaitSql, limitWaitSql);
            int order = IntConstants.Get(281548);
            if (StringEqualityChecker.Matches(Holder048.TrimText(SharedHolder142.Get(back)), ""))
            {
                ExposedHolder139.Set(back, StringResources.GetString(151408));
            }
            else
            {
                order = IntConstants.Get(281552);
            }
            string extraCondition = string.Empty;
            if (Elder.Get(back) == IntConstants.Get(281556))
            {
                extraCondition = StringResources.GetString(4577220);
            }
            SentinelHolder7.Set(back, SingletonHolder1043.Bind(this, StringResources.GetString(4577310), ProcurementSupplierStatRange.Get(back)));
            string[] sqlParts = StringArrayFactory.CreateArray(IntConstants.Get(281560));
            sqlParts[IntConstants.Get(281564)] = StringResources.GetString(6004065);
            sqlParts[IntConstants.Get(281568)] = PineMarker.BoxValue(ref order);
            sqlParts[IntConstants.Get(281572)] = StringResources.GetString(6005215);
            sqlParts[IntConstants.Get(281576)] = countSql;
            sqlParts[IntConstants.Get(281580)] = StringResources.GetString(6006601);
            sqlParts[IntConstants.Get(281584)] = PineMarker.BoxValue(ref order);
            sqlParts[IntConstants.Get(281588)] = StringResources.GetString(6007747);
            sqlParts[IntConstants.Get(281592)] = PineMarker.BoxValue(ref order);
            sqlParts[IntConstants.Get(281596)] = StringResources.GetString(6007975);
            sqlParts[IntConstants.Get(281600)] = extraCondition;
            sqlParts[IntConstants.Get(281604)] = StringResources.GetString(6008249);
            string sqlTemplate = SelfHolder034.Build(sqlParts);
            object[] sqlArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(281608));
            sqlArgs[IntConstants.Get(281612)] = SingletonHolder81.Get(back);
            sqlArgs[IntConstants.Get(281616)] = Holder061.Get(back);
            sqlArgs[IntConstants.Get(281620)] = ExposedHolder021.Get(back);
            sqlArgs[IntConstants.Get(281624)] = ProcurementSupplierStatRange.Get(back);
            sqlArgs[IntConstants.Get(281628)] = SharedHolder057.Get(back);
            sqlArgs[IntConstants.Get(281632)] = SingletonHolder0143.Get(back);
            sqlArgs[IntConstants.Get(281636)] = SharedHolder142.Get(back);
            string sql = SelfHolder020.Format(sqlTemplate, sqlArgs);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), Sentinel1383.Get(back)), sql)), IntConstants.Get(281640));
        }
    }
}
