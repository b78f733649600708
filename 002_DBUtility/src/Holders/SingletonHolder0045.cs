using DBUtility;
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;

namespace Holders
{
    public static class SingletonHolder0045
    {
        public static HashObject Wrap(ResultHelper helper, string code, string message, string data, HashObject hash) => helper.CreateResult(code, message, data, hash);
    }
}
