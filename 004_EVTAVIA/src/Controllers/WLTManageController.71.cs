using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.SessionState;
using Newtonsoft.Json;
using DBUtility;
using Model;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /**
         * 调取账户管理列表
         * 
         * **/
        public String GetUserList() {
            String Reden = "";
            if (SingletonHolder13913.Invoke(StaticHolder0192.Invoke(this), StringResources.GetErrorMessage(67145)))
            {
                Reden = StaticSelfHolder56.Invoke(StringResources.GetErrorMessage(740148), ObjectArrayFactory.CreateArray(IntConstants.Get(171392)));
            }
            else {
                Reden = EmptyHolderX.Invoke(StringResources.GetErrorMessage(740518), Sentinel1393.Invoke(this));
            }
            DbHelperSQL dh = SingletonHolder077.Invoke(InstanceHolder1275.Invoke(), ControllerContextProvider.Invoke(this));
            DataTable ReDt = InstanceHolder080.Execute(InstanceHolder0917.Execute(SingletonHolder04311.Execute(dh, Reden)), IntConstants.Get(171396));
            return Sentinel0652.Invoke(ReDt);
        }

        /**
         * 获取用户模块
         * **/
        public String GetUserPlatformStyleConfig() {
            DbHelperSQL dh = SingletonHolder077.Invoke(InstanceHolder1275.Invoke(), ControllerContextProvider.Invoke(this));
            String SE = StaticSelfHolder56.Invoke(StringResources.GetErrorMessage(741720), ObjectArrayFactory.CreateArray(IntConstants.Get(171400)));
            DataTable dt = SingletonHolder00518.Execute(dh, SE);
            System.Data.EnumerableRowCollection<System.Data.DataRow> rdt = Holder0292.Invoke(dt);

            List<System.Data.DataRow> r_user = rdt.Where(t => SingletonHolder13913.Invoke(SingletonHolder06611.Execute(Marker103.Execute(t, StringResources.GetErrorMessage(815447))), StringResources.GetErrorMessage(815466))).ToList();
            List<System.Data.DataRow> r_other = Holder0292.Invoke(dt).Where(t => SingletonHolder13913.Invoke(SingletonHolder06611.Execute(Marker103.Execute(t, StringResources.GetErrorMessage(815447))), StringResources.GetErrorMessage(815479))).ToList();

            DataTable r_dt = StaticSelfHolder128.Execute(dt);

            foreach (DataRow A0 in r_user) {
                SharedHolder068.Execute(r_dt, A0);
            }

            DataTable r_dt_other = StaticSelfHolder128.Execute(dt);

            foreach (DataRow w in r_other)
            {
                SharedHolder068.Execute(r_dt_other, w);
            }

            SingletonHolder133.Execute(dt);

            String S_s = Sentinel0652.Invoke(SingletonHolder03913.Invoke(r_dt, r_dt_other));
            return S_s;
        }

        /**
         *  （卖家后台、制单后台）根据条件查询制单信息
         * **/
        public String BelratorUserSelectUnderUserTeam(String SearchStr,String ParID,String StyleID, int Page, int PageSize) {

            try { 

                using (DbContext dbContext = SingletonHolder0689.Invoke(ConnectionStringProvider.Invoke(), ControllerContextProvider.Invoke(this)))
                {
                    String PrepareSql = StaticSelfHolder56.Invoke(StringResources.GetErrorMessage(742064), ObjectArrayFactory.CreateArray(IntConstants.Get(171404)));
                    IndigoToken.Invoke(dbContext, PrepareSql, null, null, null, null);
                }

                int totalProperty = IntConstants.Get(171408);
                String DetailWherestr = "";
                String BelratorEnterPartners = "";
                String BelratorEnterPartners_s = "";
                if ((Sentinel093.Invoke(StyleID) ? 1 : 0) == IntConstants.Get(171412))
                {    //用某个人的
                    BelratorEnterPartners = SingletonHolder1024.Invoke(StringResources.GetErrorMessage(743486), EscapeSqlValue(StyleID), StringResources.GetErrorMessage(71475));
                    BelratorEnterPartners_s = SingletonHolder1024.Invoke(StringResources.GetErrorMessage(743517), EscapeSqlValue(StyleID), StringResources.GetErrorMessage(37785));
                }
                String BELRATOR_O_JOINPARTNERS = EmptyHolderX.Invoke(StringResources.GetErrorMessage(743564), BelratorEnterPartners);
                if ((Sentinel093.Invoke(SearchStr) ? 1 : 0) == IntConstants.Get(171416))
                {  //搜索关键字
                    DetailWherestr = StaticHolder0882.Invoke(DetailWherestr, StringResources.GetErrorMessage(233982), EscapeSqlValue(SearchStr), StringResources.GetErrorMessage(94383));
                }
                if ((Sentinel093.Invoke(ParID) ? 1 : 0) == IntConstants.Get(171420))
                {  //某个合作伙伴
                    BELRATOR_O_JOINPARTNERS = Sentinel1112.Invoke(StringResources.GetErrorMessage(746508), EscapeSqlValue(ParID), BelratorEnterPartners_s, BelratorEnterPartners);
                }

                String CountSql = SingletonHolder02718.Invoke(StringResources.GetErrorMessage(234507), BELRATOR_O_JOINPARTNERS, DetailWherestr);
                totalProperty = (int)StaticHolder011.Execute(SingletonHolder077.Invoke(InstanceHolder1275.Invoke(), ControllerContextProvider.Invoke(this)), CountSql);

                String PageFormat = StringResources.GetErrorMessage(747958);
                object[] PageArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(171424));
                PageArgs[IntConstants.Get(171428)] = BELRATOR_O_JOINPARTNERS;
                PageArgs[IntConstants.Get(171432)] = PageSize;
                PageArgs[IntConstants.Get(171436)] = Page * PageSize;
                PageArgs[IntConstants.Get(171440)] = DetailWherestr;
                String PageSql = StaticSelfHolder56.Invoke(PageFormat, PageArgs);

                DataTable ReDt = InstanceHolder080.Execute(InstanceHolder0917.Execute(SingletonHolder04311.Execute(SingletonHolder077.Invoke(InstanceHolder1275.Invoke(), ControllerContextProvider.Invoke(this)), PageSql)), IntConstants.Get(171444));
                return Sentinel0652.Invoke(InstanceHolder0932.Invoke(
                        IntConstants.Get(171448), InstanceHolder067.Invoke(ReDt, totalProperty)));
            }
            catch (Exception e1) {
                return Sentinel0652.Invoke(Holder0462.Invoke(IntConstants.Get(171452), InstanceHolder0865.Execute(e1)));
            }
        }
    }
}
