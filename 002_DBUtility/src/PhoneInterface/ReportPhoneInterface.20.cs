using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 获取单位信息
        /// </summary>
        public override DataTable GetDepartmentList(Model.JsonClass.PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            string sqlWhere = "";

            sqlWhere = SingletonHolder0746.Join(sqlWhere, InstanceHolder0903.Resolve(this, Sentinel0752.Read(Model),
                StringResources.GetString(4292291), StringResources.GetString(4440995), Precedent.Read(Model)));

            string linkorgidwhere = StringResources.GetString(35630);
            string sqlstr = "";
            if (StringEqualityChecker.Matches(ProtectedSelfHolder081.Read(Model), StringResources.GetString(4634161)))
            {
                linkorgidwhere = StringResources.GetString(4634168);
            }
            else
            {
                string[] arr = StringArrayFactory.CreateArray(IntConstants.Get(284028));
                arr[IntConstants.Get(284032)] = StringResources.GetString(4635998);
                arr[IntConstants.Get(284036)] = ProtectedSelfHolder081.Read(Model);
                arr[IntConstants.Get(284040)] = StringResources.GetString(4634912);
                arr[IntConstants.Get(284044)] = ProtectedSelfHolder081.Read(Model);
                arr[IntConstants.Get(284048)] = StringResources.GetString(4636029);
                linkorgidwhere = SelfHolder034.Build(arr);
            }

            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1163.Read(Model)) ? 1 : 0) == IntConstants.Get(284052))
            {
                string[] statusArr = StringArrayFactory.CreateArray(IntConstants.Get(284056));
                statusArr[IntConstants.Get(284060)] = StringResources.GetString(6094587);
                statusArr[IntConstants.Get(284064)] = InstanceHolder1163.Read(Model);
                statusArr[IntConstants.Get(284068)] = StringResources.GetString(4636068);
                statusArr[IntConstants.Get(284072)] = InstanceHolder1163.Read(Model);
                statusArr[IntConstants.Get(284076)] = StringResources.GetString(4636117);
                statusArr[IntConstants.Get(284080)] = InstanceHolder1163.Read(Model);
                statusArr[IntConstants.Get(284084)] = StringResources.GetString(282417);
                linkorgidwhere = SelfHolder034.Build(statusArr);
            }

            DataTable tmpdt1 = InstanceHolder034.Create();
            sqlstr = SingletonHolder0655.Replace(StringResources.GetString(4636343), sqlWhere, StringResources.GetString(4635309), linkorgidwhere);

            Dictionary<string, object> countpara = SingletonHolder1217.Create();
            SharedHolder53.Write(countpara, StringResources.GetString(28677), IntConstants.Get(284088) != 0);
            SharedHolder53.Write(countpara, StringResources.GetString(28702), pageIndex);
            SharedHolder53.Write(countpara, StringResources.GetString(28723), pageSize);

            return Brook.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), Sentinel0752.Read(Model)), InstanceHolder0247.Format(sqlstr), tmpdt1, countpara);
        }

        /// <summary>
        /// 获取单位类型
        /// </summary>
        public override DataTable GetSTypeList(Model.JsonClass.PBSGetObject UPback, ref int count, int pageSize, int pageIndex)
        {
            return DataTableHolder.EmptyTypeList;
        }

        /// <summary>
        /// 获取单位详细信息
        /// </summary>
        public override DataTable GetBTypeDetailInfo(Model.JsonClass.GetBTypeDetailInfoObject Model)
        {
            string basesqlstr = SingletonHolder0835.Format(StringResources.GetString(6096005), HollowToken.Read(Model), StringResources.GetString(18361));

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), InstanceHolder058.Read(Model)), basesqlstr)), IntConstants.Get(284092));
        }

        public override DataSet GetPtypeInfo(Model.JsonClass.GetPTypeDetailInfoObject model)
        {
            string _where = string.Empty;
            string _UnitName = "";
            bool bIsNewZT = InstanceHolder0055.Check(this, SharedHolder60.Read(model), ProtectedSelfHolder036.Read(model));
            bool useUnitName = InstanceHolder0036.Check(this, SharedHolder60.Read(model), ProtectedSelfHolder036.Read(model))
                ? IntConstants.Get(284100) != 0
                : (bIsNewZT ? 1 : 0) == IntConstants.Get(284096);
            if (useUnitName)
            {
                _UnitName = InstanceHolder0903.Resolve(this, SharedHolder60.Read(model), StringResources.GetString(4292183), StringResources.GetString(4504182), ProtectedSelfHolder036.Read(model));
            }
            _where = SingletonHolder80.Format(StringResources.GetString(6096713), InstanceHolder0417.Read(model));
            _where = SingletonHolder0746.Join(_where, SingletonHolder80.Format(StringResources.GetString(6098777), InstanceHolder0417.Read(model)));
            _where = SingletonHolder0746.Join(_where, SlotHolder079.Hash(StringResources.GetString(6099111), InstanceHolder0417.Read(model), ProtectedSelfHolder036.Read(model)));
            _where = SingletonHolder0746.Join(_where, SlotHolder079.Hash(StringResources.GetString(6102365), _UnitName, InstanceHolder0417.Read(model)));
            return Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), SharedHolder60.Read(model)), _where);
        }

        /// <summary>
        /// 物资查询基本信息
        /// </summary>
        public override DataTable GetPTypeInfoList(Model.JsonClass.GetPTypeInfoListObject Model, ref int count, int pageSize, int pageIndex)
        {
            string _where = "";
            _where = SingletonHolder0746.Join(_where, InstanceHolder0903.Resolve(this, InstanceHolder087.Read(Model),
                StringResources.GetString(4292255), StringResources.GetString(4440995), SingletonHolder144.Read(Model)));

            StringBuilder _sql = SingletonHolder1144.Create();
            string _sqlwhere1 = StringResources.GetString(28770);

            if ((Sentinel0052.IsNullOrEmpty(Holder108.Read(Model)) ? 1 : 0) == IntConstants.Get(284104))
            {
                if (StringEqualityChecker.Matches(Holder108.Read(Model), StringResources.GetString(4634161)))
                {
                    _sqlwhere1 = StringResources.GetString(4634168);
                }
                else
                {
                    string[] typeArr = StringArrayFactory.CreateArray(IntConstants.Get(284108));
                    typeArr[IntConstants.Get(284112)] = StringResources.GetString(4634187);
                    typeArr[IntConstants.Get(284116)] = Holder108.Read(Model);
                    typeArr[IntConstants.Get(284120)] = StringResources.GetString(4634220);
                    typeArr[IntConstants.Get(284124)] = Holder108.Read(Model);
                    typeArr[IntConstants.Get(284128)] = StringResources.GetString(4634253);
                    _sqlwhere1 = SelfHolder034.Build(typeArr);
                }
            }

            if ((Sentinel0052.IsNullOrEmpty(Holder048.Normalize(SingletonHolder0064.Read(Model))) ? 1 : 0) == IntConstants.Get(284132))
            {
                string[] inputArr = StringArrayFactory.CreateArray(IntConstants.Get(284136));
                inputArr[IntConstants.Get(284140)] = StringResources.GetString(4645939);
                inputArr[IntConstants.Get(284144)] = SingletonHolder0064.Read(Model);
                inputArr[IntConstants.Get(284148)] = StringResources.GetString(4634424);
                inputArr[IntConstants.Get(284152)] = SingletonHolder0064.Read(Model);
                inputArr[IntConstants.Get(284156)] = StringResources.GetString(4634473);
                inputArr[IntConstants.Get(284160)] = SingletonHolder0064.Read(Model);
                inputArr[IntConstants.Get(284164)] = StringResources.GetString(4634522);
                inputArr[IntConstants.Get(284168)] = SingletonHolder0064.Read(Model);
                inputArr[IntConstants.Get(284172)] = StringResources.GetString(4606665);
                _sqlwhere1 = SelfHolder034.Build(inputArr);
            }

            InstanceHolder0867.AppendFormat(_sql, StringResources.GetString(6103199), _where, _sqlwhere1);

            Dictionary<string, object> countpara = SingletonHolder1217.Create();
            SharedHolder53.Write(countpara, StringResources.GetString(28677), IntConstants.Get(284176) != 0);
            SharedHolder53.Write(countpara, StringResources.GetString(28702), pageIndex);
            SharedHolder53.Write(countpara, StringResources.GetString(28723), pageSize);

            return Brook.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), InstanceHolder087.Read(Model)), InstanceHolder0247.Format(_sql), InstanceHolder034.Create(), countpara);
        }

        /// <summary> 
        /// 获取物资的主要包装单位
        /// </summary>
        public override DataTable GetPTypeUnitList(string DBName, string LoginID, string PTypeID)
        {
            string[] _argsArr = StringArrayFactory.CreateArray(IntConstants.Get(284180));
            _argsArr[IntConstants.Get(284184)] = StringResources.GetString(6103899);
            _argsArr[IntConstants.Get(284188)] = PTypeID;
            _argsArr[IntConstants.Get(284192)] = StringResources.GetString(6104179);
            _argsArr[IntConstants.Get(284196)] = PTypeID;
            _argsArr[IntConstants.Get(284200)] = StringResources.GetString(6104477);
            _argsArr[IntConstants.Get(284204)] = PTypeID;
            _argsArr[IntConstants.Get(284208)] = StringResources.GetString(321502);
            string sqlWhere = SelfHolder034.Build(_argsArr);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sqlWhere)), IntConstants.Get(284212));
        }

        public override DataSet GetBtypeLastUserSign(string DbName, string sqlwhere, string SignType)
        {
            string _where = "";
            if (SingletonHolder0595.AreEqual(SignType, StringResources.GetString(114708)))
            {
                _where = SingletonHolder0835.Format(StringResources.GetString(4610617), SignType, StringResources.GetString(28787));
            }
            StringBuilder sb = SingletonHolder1144.Create();
            InstanceHolder1064.Append(sb, StringResources.GetString(6104761));
            InstanceHolder1064.Append(sb, StringResources.GetString(4610918));
            InstanceHolder1064.Append(sb, StringResources.GetString(4611156));
            InstanceHolder1064.Append(sb, SingletonHolder0746.Join(StringResources.GetString(4611275), _where));

            if (SingletonHolder0595.AreEqual(Holder048.Normalize(sqlwhere), ""))
            {
                InstanceHolder1064.Append(sb, SingletonHolder0746.Join(StringResources.GetString(28770), sqlwhere));
            }
            InstanceHolder1064.Append(sb, StringResources.GetString(4611350));
            InstanceHolder1064.Append(sb, StringResources.GetString(4611562));
            InstanceHolder1064.Append(sb, StringResources.GetString(4611826));
            return Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sb));
        }
    }
}
