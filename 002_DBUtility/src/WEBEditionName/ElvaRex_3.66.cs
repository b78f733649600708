using System;
using System.Linq;
using System.Text;
using static Model.Web_Query;
using System.Data.SqlClient;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Builds two condition strings and a variant fragment, formats them into one SQL text and
        /// returns one page, with the match count passed back through Total.
        /// </summary>
        public override DataTable GetDispatchBillSetData(GetDispatchBillSetDataModel data, ref int Total,string DBName)
        {
       
            // Where1 and Where2 fill separate slots of the SQL format, so a condition must be
            // added to the string whose slot it belongs to.
            string VIP_DH = "";
            string Where1 = "";
            string Where2 = "";
            // The same value decides the branch below and is bound again as the first parameter.
            string DHBianHao = ExposedHolder051.Read(data);
            // Each of the three branches sets VIP_DH, so the empty start value never reaches the
            // SQL.
            if (StringEqualityChecker.Matches(DHBianHao, StringResources.GetString(209635)))
            {
                VIP_DH = StringResources.GetString(209560);
                Where1 = SingletonHolder0746.Join(Where1, StringResources.GetString(1209892));
                Where1 = SingletonHolder0746.Join(Where1, StringResources.GetString(1209929));
                Where1 = SingletonHolder0746.Join(Where1, StringResources.GetString(1209974));
            }
            else if (StringEqualityChecker.Matches(DHBianHao, StringResources.GetString(209579)))
            {
                VIP_DH = StringResources.GetString(209560);
                Where1 = SingletonHolder0746.Join(Where1, StringResources.GetString(468106));
                Where1 = SingletonHolder0746.Join(Where1, StringResources.GetString(1209929));
            }
            else
            {
                VIP_DH = StringResources.GetString(209706);
                Where1 = SingletonHolder0746.Join(Where1, StringResources.GetString(1210882));
            }
            // These two conditions are added whichever branch ran.
            Where1 = SingletonHolder0746.Join(Where1, StringResources.GetString(1210929));
            Where1 = SingletonHolder0746.Join(Where1, StringResources.GetString(287593));
            // The null-or-empty test becomes 0 or 1 and is compared with a constant, so a blank
            // field and a filled one give opposite results.
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder91.Read(data)) ? 1 : 0) == IntConstants.Get(180608))
            {
                Where2 = SingletonHolder0746.Join(Where2, StringResources.GetString(1210972));
            }
            // An empty first value lets the constant alone decide; otherwise the test depends on
            // whether the second value is empty.
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1355.Read(data))
                ? IntConstants.Get(180616)
                : ((Sentinel0052.IsNullOrEmpty(Sentinel067.Read(data)) ? 1 : 0) == IntConstants.Get(180612) ? 1 : 0)) != 0)
            {
                Where1 = SingletonHolder0746.Join(Where1, StringResources.GetString(1211170));
            }
            if ((Sentinel0052.IsNullOrEmpty(Osprey.Read(data))
                ? IntConstants.Get(180624)
                : ((Sentinel0052.IsNullOrEmpty(Sentinel055.Read(data)) ? 1 : 0) == IntConstants.Get(180620) ? 1 : 0)) != 0)
            {
                Where2 = SingletonHolder0746.Join(Where2, StringResources.GetString(1211344));
            }
            // Only one of the two values adds a condition; any other value leaves Where2
            // unchanged.
            if (ProtectedSelfHolder098.Read(data) == IntConstants.Get(180628))
            {
                Where2 = SingletonHolder0746.Join(Where2, StringResources.GetString(2224364));
            }
            else if (ProtectedSelfHolder098.Read(data) == IntConstants.Get(180632))
            {
                Where2 = SingletonHolder0746.Join(Where2, StringResources.GetString(2224429));
            }
            if (InstanceHolder1232.Read(data) == IntConstants.Get(180636))
            {
                Where2 = SingletonHolder0746.Join(Where2, StringResources.GetString(1211490));
            }
            else if (InstanceHolder1232.Read(data) == IntConstants.Get(180640))
            {
                Where2 = SingletonHolder0746.Join(Where2, StringResources.GetString(1211553));
            }
            // The approval flag matters only in the second category branch.
            if (BillCategoryReader.Read(data) == IntConstants.Get(180644))
            {
                Where2 = SingletonHolder0746.Join(Where2, SelfHolder020.Format(StringResources.GetString(1211616), ObjectArrayFactory.CreateArray(IntConstants.Get(180648))));
            }
            else if (BillCategoryReader.Read(data) == IntConstants.Get(180652))
            {
                if ((Sentinel0052.IsNullOrEmpty(ApprovalFlagReader.Read(data)) ? 1 : 0) == IntConstants.Get(180656))
                {
                    Where2 = SingletonHolder0746.Join(Where2, SelfHolder020.Format(StringResources.GetString(1213588), ObjectArrayFactory.CreateArray(IntConstants.Get(180660))));
                }
                else
                {
                    Where2 = SingletonHolder0746.Join(Where2, SelfHolder020.Format(StringResources.GetString(1215580), ObjectArrayFactory.CreateArray(IntConstants.Get(180664))));
                }
            }
            Where1 = SingletonHolder0746.Join(Where1, SingletonHolder29.Build(this, IntConstants.Get(180668) != 0, StringResources.GetString(1217550), StringResources.GetString(1217553), InstanceHolder1356.Read(data)));
            Where1 = SingletonHolder0746.Join(Where1, SingletonHolder29.Build(this, IntConstants.Get(180672) != 0, StringResources.GetString(119805), StringResources.GetString(1217582), InstanceHolder0804.Read(data)));
            Where1 = SingletonHolder0746.Join(Where1, SingletonHolder29.Build(this, IntConstants.Get(180676) != 0, StringResources.GetString(119805), StringResources.GetString(1217603), Kiln.Read(data)));
            Where2 = SingletonHolder0746.Join(Where2, WhereClauseBuilder.Build(this, IntConstants.Get(180680) != 0, StringResources.GetString(119805), StringResources.GetString(1217624), OperatorIdReader.Read(data)));
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0835.Read(data)) ? 1 : 0) == IntConstants.Get(180684))
            {
                Where1 = SingletonHolder0746.Join(Where1, StringResources.GetString(1217643));
            }
            // User values are bound as parameters; only fixed fragments and the page numbers are
            // formatted into the SQL text.
            SqlParameter[] Parameters = SqlParameterArrayFactory.CreateArray(IntConstants.Get(180688));
            Parameters[IntConstants.Get(180692)] = InstanceHolder0927.Create(StringResources.GetString(1217708), ExposedHolder051.Read(data));
            Parameters[IntConstants.Get(180696)] = InstanceHolder0927.Create(StringResources.GetString(1217743), SingletonHolder91.Read(data));
            Parameters[IntConstants.Get(180700)] = InstanceHolder0927.Create(StringResources.GetString(1217790), SingletonHolder1355.Read(data));
            Parameters[IntConstants.Get(180704)] = InstanceHolder0927.Create(StringResources.GetString(1217821), Sentinel067.Read(data));
            // A fixed suffix is appended to both date values before binding.
            Parameters[IntConstants.Get(180708)] = InstanceHolder0927.Create(StringResources.GetString(1217848), SingletonHolder0746.Join(Osprey.Read(data), StringResources.GetString(1217887)));
            Parameters[IntConstants.Get(180712)] = InstanceHolder0927.Create(StringResources.GetString(1217900), SingletonHolder0746.Join(Sentinel055.Read(data), StringResources.GetString(1217935)));
            Parameters[IntConstants.Get(180716)] = InstanceHolder0927.Create(StringResources.GetString(1217948), ApprovalFlagReader.Read(data));
            // The value is wrapped in the same fixed string on both sides before binding.
            Parameters[IntConstants.Get(180720)] = InstanceHolder0927.Create(StringResources.GetString(1217971), SingletonHolder0835.Format(StringResources.GetString(139251), InstanceHolder0835.Read(data), StringResources.GetString(139251)));
            string sqlFormat = StringResources.GetString(1217990);
            object[] formatArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(180724));
            formatArgs[IntConstants.Get(180728)] = Where1;
            formatArgs[IntConstants.Get(180732)] = Where2;
            formatArgs[IntConstants.Get(180736)] = InstanceHolder1323.Read(data);
            // The offset is (page minus a fixed base) times page size; with a page size of 20,
            // each page step moves it by 20 rows.
            formatArgs[IntConstants.Get(180740)] = (SingletonHolder1177.Read(data) - IntConstants.Get(180744)) * InstanceHolder1323.Read(data);
            formatArgs[IntConstants.Get(180748)] = VIP_DH;
            string sql = SelfHolder020.Format(sqlFormat, formatArgs);
            // One round trip returns every table; the count and the page rows are taken from it by
            // index.
            DataSet mainDataSet = InstanceHolder072.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql, Parameters);
            DataTable dtTotal = InstanceHolder1158.Convert(Sentinel90.Transform(mainDataSet), IntConstants.Get(180752));
            // Total is set before the page is returned and fails if that cell is not numeric.
            Total = (int)SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(dtTotal), IntConstants.Get(180756)), IntConstants.Get(180760));
            return InstanceHolder1158.Convert(Sentinel90.Transform(mainDataSet), IntConstants.Get(180764));
        }
    }
}
