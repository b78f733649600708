/*
 * Checks whether an edition name belongs to the fixed list kept for a series key ("U9ERP", "CGM"
 * or "ERP"). Each static array holds one series' allowed names, and GetEditionnamebool picks the
 * array by switch and tests membership with exact, case-sensitive string equality.
 */
using System;
using System.Linq;

namespace WELRENIX
{
    class Belrator_EditionName
    {
        //U9ERP
        static string[] HH = { "U9V2资产管理",
        "客户化U9","U9V3"};
        //CGM
        static string[] CGM = { "CGMSRM","CGMWMS",
        "CGMOA","CGMCRM","CGMHR","CGMERPV33","CGMWMSV33","CGMOAV33","CGMCRMV33","CGMSRMV33","CGMHRV33","CGMRPT",
        "CRMCS","CRM1","CGMERP"};
        //ERP
        static string[] ERP = { "汎普PlusV7.0","汎普MVC版 V8.0","汎普WPF版 V8.0","汎普WPF版 V9.0","汎普ERP V10.0","金蝶K38个人免费","金蝶K38免费版2015","金蝶K38加强版初级",
        "金蝶K38加强版中级","金蝶K38加强版高级","金蝶K38旗舰版中级","金蝶K38旗舰版高级","金蝶K38企业版","金蝶K38集团版","U8ERP产品","汎硕管理软件" };
        public static bool GetEditionnamebool(string Ser, string Editionname)
        {
            bool Ischeck = false;
            // Any other Ser value, null included, matches no case and leaves the result false.
            switch (Ser)
            {
                case "U9ERP":
                    // Each series checks only its own array: ("U9ERP", "U9V3") gives true, but
                    // ("CGM", "U9V3") gives false.
                    if (HH.Contains(Editionname))
                    {
                        Ischeck =true;
                    }
                    break;
                case "CGM":
                    if (CGM.Contains(Editionname))
                    {
                        Ischeck = true;
                    }
                    break;
                case "ERP":
                    if (ERP.Contains(Editionname))
                    {
                        Ischeck = true;
                    }
                    break;
            }
            return Ischeck;
        }
    }
}
