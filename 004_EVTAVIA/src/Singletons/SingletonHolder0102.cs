using System.Data;
using DBUtility.PhoneInterface;

namespace Singletons
{
    public static class SingletonHolder0102
    {
        public static DataTable Call(BasePhoneInterface phone, Model.JsonClass.GetDispatchCarInfoModel query) => phone.GetDispatchCarInfo(query);
    }
}
