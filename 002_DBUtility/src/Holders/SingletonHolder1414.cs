using DBUtility.GTPush;
using Model;

namespace Holders
{
    public static class SingletonHolder1414
    {
        public static void Save(GTPushHelpercs helper, Belrator_XGPushModel m) => helper.PushToDevices(m);

        public static void Add(GTPushHelpercs helper, Belrator_XGPushModel m) => helper.PushToDevices(m);
    }
}
