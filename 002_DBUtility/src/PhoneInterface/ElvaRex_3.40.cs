using System;
using System.Collections.Generic;
using Holders;
namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override System.Data.DataTable GetStatsBoardOfSaleReport(Model.JsonClass.GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
        {
            string text = "";
            System.Text.StringBuilder stringBuilder = SingletonHolder1144.Create();
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder018.GetText(model)) ? 1 : 0) == IntConstants.Get(309708))
            {
                string[] array = StringArrayFactory.Create(IntConstants.Get(309712));
                array[IntConstants.Get(309716)] = StringResources.GetString(4909899);
                array[IntConstants.Get(309720)] = EndTime;
                array[IntConstants.Get(309724)] = StringResources.GetString(4909946);
                array[IntConstants.Get(309728)] = BeginTime;
                array[IntConstants.Get(309732)] = StringResources.GetString(28787);
                text = SelfHolder034.Build(array);
            }
            System.Text.StringBuilder stringBuilder2 = InstanceHolder1064.Append(stringBuilder, StringResources.GetString(6263292));
            System.Text.StringBuilder stringBuilder3 = InstanceHolder1064.Append(stringBuilder, StringResources.GetString(4916940));
            System.Text.StringBuilder stringBuilder4 = InstanceHolder1064.Append(stringBuilder, StringResources.GetString(4917190));
            System.Text.StringBuilder stringBuilder5 = InstanceHolder1064.Append(stringBuilder, SingletonHolder0746.Join(StringResources.GetString(4917410), text));
            System.Text.StringBuilder stringBuilder6 = InstanceHolder1064.Append(stringBuilder, SingletonHolder0746.Join(StringResources.GetString(7332480), Sentinel0052.IsNullOrEmpty(SingletonHolder018.GetText(model)) ? "" : SingletonHolder0835.Format(StringResources.GetString(4917840), BeginTime, StringResources.GetString(18361))));
            System.Text.StringBuilder stringBuilder7 = InstanceHolder1064.Append(stringBuilder, StringResources.GetString(4917881));
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetConnection(model)), InstanceHolder0247.Format(stringBuilder))), IntConstants.Get(309736));
        }
        public override Dictionary<string, object> GetStatsBoardOfARAPTotalReport(Model.JsonClass.GetStatsBoardOfInstantSumReportsObject model)
        {
            System.Data.DataSet dataSet = SlotHolder098.Create();
            Dictionary<string, object> dictionary = SingletonHolder1217.Create();
            Dictionary<string, object> dictionary2 = SingletonHolder1217.Create();
            Dictionary<string, object> dictionary3 = SingletonHolder1217.Create();
            string fMID = SelfHolder020.Format(StringResources.GetString(7332722), ObjectArrayFactory.Create(IntConstants.Get(309740)));
            dataSet = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetConnection(model)), fMID);
            InstanceHolder0146.Add(dictionary2, StringResources.GetString(4556207), InstanceHolder0247.Format(SelfInstanceHolder057.GetValue(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(dataSet), IntConstants.Get(309744))), IntConstants.Get(309748)), IntConstants.Get(309752))));
            InstanceHolder0146.Add(dictionary2, StringResources.GetString(4916767), InstanceHolder1158.Convert(Sentinel90.Transform(dataSet), IntConstants.Get(309756)));
            InstanceHolder0146.Add(dictionary3, StringResources.GetString(4556207), InstanceHolder0247.Format(SelfInstanceHolder057.GetValue(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(dataSet), IntConstants.Get(309760))), IntConstants.Get(309764)), IntConstants.Get(309768))));
            InstanceHolder0146.Add(dictionary3, StringResources.GetString(4916767), InstanceHolder1158.Convert(Sentinel90.Transform(dataSet), IntConstants.Get(309772)));
            InstanceHolder0146.Add(dictionary, StringResources.GetString(4920909), dictionary2);
            InstanceHolder0146.Add(dictionary, StringResources.GetString(4920936), dictionary3);
            return dictionary;
        }
        public override System.Data.DataTable GetStatsBoardOfBTypeSaleTopReport(Model.JsonClass.GetStatsBoardOfInstantSumReportsObject model, string EndTime)
        {
            string info = SingletonHolder80.Concat(StringResources.GetString(7334982), EndTime);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetConnection(model)), info)), IntConstants.Get(309776));
        }
        public override System.Data.DataTable GetStatsBoardOfPTypeSaleTopReport(Model.JsonClass.GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
        {
            string info = "";
            info = SlotHolder079.Hash(StringResources.GetString(7336556), EndTime, BeginTime);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetConnection(model)), info)), IntConstants.Get(309780));
        }
    }
}
