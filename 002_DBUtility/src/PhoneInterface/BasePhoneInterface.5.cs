using System;
using System.Text;
using Holders;
using Model;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        public bool insertdata(BelratorUpdateCustomerObject cus)
        {
            bool flag = false;
            DateTime now = Clock.Now();
            string timeText = InstanceHolder0206.Format(ref now, StringResources.GetString(115449));
            string sign = "";
            try
            {
                if (StringEqualityChecker.Matches(ProtectedSelfHolder039.Read(cus), StringResources.GetString(114708)))
                {
                    string[] result = StringArrayFactory.Create(69);
                    result[0] = StringResources.GetString(5490386);
                    result[1] = Sentinel143.Read(cus);
                    result[2] = StringResources.GetString(64599);
                    result[3] = SingletonHolder031.Read(cus);
                    result[4] = StringResources.GetString(64599);
                    result[5] = SlotHolder120.Read(cus);
                    result[6] = StringResources.GetString(64599);
                    result[7] = Sentinel0552.Read(cus);
                    result[8] = StringResources.GetString(64599);
                    result[9] = CustomerField06.Read(cus);
                    result[10] = StringResources.GetString(64599);
                    result[11] = SingletonHolder1274.Read(cus);
                    result[12] = StringResources.GetString(64599);
                    result[13] = SingletonHolder126.Read(cus);
                    result[14] = StringResources.GetString(64599);
                    result[15] = SingletonHolder0154.Read(cus);
                    result[16] = StringResources.GetString(64599);
                    result[17] = InstanceHolder075.Read(cus);
                    result[18] = StringResources.GetString(64599);
                    result[19] = timeText;
                    result[20] = StringResources.GetString(64599);
                    result[21] = SharedHolder041.Read(cus);
                    result[22] = StringResources.GetString(64599);
                    result[23] = InstanceHolder0633.Read(cus);
                    result[24] = StringResources.GetString(64599);
                    result[25] = CustomerField13.Read(cus);
                    result[26] = StringResources.GetString(64599);
                    result[27] = SharedHolder44.Read(cus);
                    result[28] = StringResources.GetString(64599);
                    result[29] = SharedHolder93.Read(cus);
                    result[30] = StringResources.GetString(64599);
                    result[31] = SlotHolder086.Read(cus);
                    result[32] = StringResources.GetString(64599);
                    result[33] = SlotHolder013.Read(cus);
                    result[34] = StringResources.GetString(64599);
                    now = Clock.Now();
                    result[35] = InstanceHolder0206.Format(ref now, StringResources.GetString(115449));
                    result[36] = StringResources.GetString(64599);
                    result[37] = InstanceHolder1403.Read(cus);
                    result[38] = StringResources.GetString(64599);
                    result[39] = Sentinel041.Read(cus);
                    result[40] = StringResources.GetString(64599);
                    result[41] = SingletonHolder0632.Read(cus);
                    result[42] = StringResources.GetString(64599);
                    result[43] = Sentinel0763.Read(cus);
                    result[44] = StringResources.GetString(64599);
                    result[45] = Foundry.Read(cus);
                    result[46] = StringResources.GetString(64599);
                    result[47] = CobaltToken.Read(cus);
                    result[48] = StringResources.GetString(64599);
                    result[49] = InstanceHolder0482.Read(cus);
                    result[50] = StringResources.GetString(64599);
                    result[51] = InstanceHolder1223.Read(cus);
                    result[52] = StringResources.GetString(64599);
                    result[53] = Holder122.Read(cus);
                    result[54] = StringResources.GetString(64599);
                    result[55] = ProtectedSelfHolder039.Read(cus);
                    result[56] = StringResources.GetString(64599);
                    result[57] = InstanceHolder1458.Read(cus);
                    result[58] = StringResources.GetString(64599);
                    result[59] = ProtectedSelfHolder015.Read(cus);
                    result[60] = StringResources.GetString(64599);
                    result[61] = SlotHolder002.Read(cus);
                    result[62] = StringResources.GetString(64599);
                    result[63] = SingletonHolder1152.Read(cus);
                    result[64] = StringResources.GetString(64599);
                    result[65] = Sentinel1222.Read(cus);
                    result[66] = StringResources.GetString(64599);
                    result[67] = ExposedHolder064.Read(cus);
                    result[68] = StringResources.GetString(322555);
                    sign = SelfHolder034.Build(result);
                }
                else
                {
                    string[] logtemp = StringArrayFactory.Create(103);
                    logtemp[0] = StringResources.GetString(5491082);
                    logtemp[1] = Sentinel143.Read(cus);
                    logtemp[2] = StringResources.GetString(64599);
                    logtemp[3] = SingletonHolder031.Read(cus);
                    logtemp[4] = StringResources.GetString(64599);
                    logtemp[5] = SlotHolder120.Read(cus);
                    logtemp[6] = StringResources.GetString(64599);
                    logtemp[7] = Sentinel0552.Read(cus);
                    logtemp[8] = StringResources.GetString(64599);
                    logtemp[9] = CustomerField06.Read(cus);
                    logtemp[10] = StringResources.GetString(64599);
                    logtemp[11] = SingletonHolder1274.Read(cus);
                    logtemp[12] = StringResources.GetString(64599);
                    logtemp[13] = SingletonHolder126.Read(cus);
                    logtemp[14] = StringResources.GetString(64599);
                    logtemp[15] = SingletonHolder0154.Read(cus);
                    logtemp[16] = StringResources.GetString(64599);
                    logtemp[17] = InstanceHolder075.Read(cus);
                    logtemp[18] = StringResources.GetString(64599);
                    logtemp[19] = timeText;
                    logtemp[20] = StringResources.GetString(64599);
                    logtemp[21] = SharedHolder041.Read(cus);
                    logtemp[22] = StringResources.GetString(64599);
                    logtemp[23] = InstanceHolder0633.Read(cus);
                    logtemp[24] = StringResources.GetString(64599);
                    logtemp[25] = CustomerField13.Read(cus);
                    logtemp[26] = StringResources.GetString(64599);
                    logtemp[27] = SharedHolder44.Read(cus);
                    logtemp[28] = StringResources.GetString(64599);
                    logtemp[29] = SharedHolder93.Read(cus);
                    logtemp[30] = StringResources.GetString(64599);
                    logtemp[31] = SlotHolder086.Read(cus);
                    logtemp[32] = StringResources.GetString(64599);
                    logtemp[33] = SlotHolder013.Read(cus);
                    logtemp[34] = StringResources.GetString(64599);
                    now = Clock.Now();
                    logtemp[35] = InstanceHolder0206.Format(ref now, StringResources.GetString(115449));
                    logtemp[36] = StringResources.GetString(64599);
                    logtemp[37] = InstanceHolder1403.Read(cus);
                    logtemp[38] = StringResources.GetString(64599);
                    logtemp[39] = InstanceHolder1403.Read(cus);
                    logtemp[40] = StringResources.GetString(64599);
                    logtemp[41] = Sentinel041.Read(cus);
                    logtemp[42] = StringResources.GetString(64599);
                    logtemp[43] = SingletonHolder0632.Read(cus);
                    logtemp[44] = StringResources.GetString(64599);
                    logtemp[45] = Sentinel0763.Read(cus);
                    logtemp[46] = StringResources.GetString(64599);
                    logtemp[47] = Foundry.Read(cus);
                    logtemp[48] = StringResources.GetString(64599);
                    logtemp[49] = CobaltToken.Read(cus);
                    logtemp[50] = StringResources.GetString(64599);
                    logtemp[51] = InstanceHolder0482.Read(cus);
                    logtemp[52] = StringResources.GetString(64599);
                    logtemp[53] = InstanceHolder1223.Read(cus);
                    logtemp[54] = StringResources.GetString(64599);
                    logtemp[55] = Holder122.Read(cus);
                    logtemp[56] = StringResources.GetString(64599);
                    logtemp[57] = ProtectedSelfHolder039.Read(cus);
                    logtemp[58] = StringResources.GetString(64599);
                    logtemp[59] = InstanceHolder1458.Read(cus);
                    logtemp[60] = StringResources.GetString(64599);
                    logtemp[61] = ProtectedSelfHolder015.Read(cus);
                    logtemp[62] = StringResources.GetString(64599);
                    logtemp[63] = SlotHolder002.Read(cus);
                    logtemp[64] = StringResources.GetString(64599);
                    logtemp[65] = SingletonHolder1152.Read(cus);
                    logtemp[66] = StringResources.GetString(64599);
                    logtemp[67] = SlotHolder002.Read(cus);
                    logtemp[68] = StringResources.GetString(64599);
                    logtemp[69] = CustomerField06.Read(cus);
                    logtemp[70] = StringResources.GetString(64599);
                    logtemp[71] = SlotHolder120.Read(cus);
                    logtemp[72] = StringResources.GetString(64599);
                    logtemp[73] = InstanceHolder1458.Read(cus);
                    logtemp[74] = StringResources.GetString(64599);
                    logtemp[75] = Sentinel041.Read(cus);
                    logtemp[76] = StringResources.GetString(64599);
                    logtemp[77] = Sentinel0763.Read(cus);
                    logtemp[78] = StringResources.GetString(64599);
                    logtemp[79] = SingletonHolder0632.Read(cus);
                    logtemp[80] = StringResources.GetString(64599);
                    logtemp[81] = CobaltToken.Read(cus);
                    logtemp[82] = StringResources.GetString(64599);
                    logtemp[83] = SlotHolder086.Read(cus);
                    logtemp[84] = StringResources.GetString(64599);
                    logtemp[85] = Foundry.Read(cus);
                    logtemp[86] = StringResources.GetString(64599);
                    logtemp[87] = InstanceHolder0482.Read(cus);
                    logtemp[88] = StringResources.GetString(64599);
                    logtemp[89] = SharedHolder041.Read(cus);
                    logtemp[90] = StringResources.GetString(64599);
                    logtemp[91] = InstanceHolder0633.Read(cus);
                    logtemp[92] = StringResources.GetString(64599);
                    logtemp[93] = SingletonHolder031.Read(cus);
                    logtemp[94] = StringResources.GetString(64599);
                    logtemp[95] = ProtectedSelfHolder015.Read(cus);
                    logtemp[96] = StringResources.GetString(64599);
                    logtemp[97] = Sentinel1222.Read(cus);
                    logtemp[98] = StringResources.GetString(64599);
                    logtemp[99] = Sentinel1222.Read(cus);
                    logtemp[100] = StringResources.GetString(64599);
                    logtemp[101] = ExposedHolder064.Read(cus);
                    logtemp[102] = StringResources.GetString(322555);
                    sign = SelfHolder034.Build(logtemp);
                }
                flag = InstanceHolder0437.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), SingletonHolder0213.Read(cus)), sign) > 0;
            }
            catch
            {
                flag = false;
            }
         
            return flag;
        }
    }
}
