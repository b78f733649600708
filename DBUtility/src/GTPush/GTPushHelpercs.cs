/*
 * Prepares a push request for the given model: a key/value map gets a forcelog flag, a local
 * timestamp, a sign built from a fresh nonce, and the model as JSON encrypted with that nonce. It
 * then composes insert statement text for the push message table with the map appended.
 */
using System;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace DBUtility.GTPush
{
    /// <summary>
    /// 个推推送
    /// </summary>
    public class GTPushHelpercs
    {
        public GTPushHelpercs()
        { }

        /// <summary>
        /// 推送
        /// </summary>
        /// <param name="model">Belrator_XGPushModel推送模型</param>
        public void PushToDevices(Model.Belrator_XGPushModel model)
        {
            RALMEVEL_PAY.GraspPayData hashobject = new RALMEVEL_PAY.GraspPayData();
            hashobject["forcelog"] = "0";
            hashobject["timestamp"] = DateTime.Now.ToString("yyyyMMddHHmmss");

            // Format N gives 32 hex digits with no hyphens, and this one nonce is both the sign
            // prefix and the encryption key.
            string nonce = Guid.NewGuid().ToString("N");
            string sign = nonce + "_push";
            hashobject["sign"] = sign;
            hashobject["data"] = EncryptAndDecryptHelper.Encrypt(JsonConvert.SerializeObject(model), nonce);

            string sql = @"INSERT INTO fa_pushMessage(vchTitle,vchMessage,dtstart,dtend,vchCid,vchpush,vchDevice,vchAccount,pushNu,vchpushtype,vchproject,nreadnum)
SELECT  @vchTitle vchTitle, @vchMessage vchMessage , @dtstart dtstart , @dtend dtend , @vchCid vchCid , @vchpush vchpush , 'push' vchDevice, @vchAccount vchAccount ,@pushNu pushNu , @vchpushtype vchpushtype , @vchproject vchproject , @nreadnum nreadnum;" + hashobject;
        }


    }
}
