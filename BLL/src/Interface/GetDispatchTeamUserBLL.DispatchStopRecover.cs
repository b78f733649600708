/*
 * Submits dispatch recover and stop requests through PhoneOf and turns the bool and detail text
 * that each returns into a HashObject through HashObject.Fill.
 */
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    public partial class GetDispatchTeamUserBLL
    {
        public HashObject SubmitDispatchRecover(SubmitDispatchRecover model)
        {
            string detail = "";
            bool done = PhoneOf(model).SubmitDispatchRecover(model, ref detail);
            // The first status is always HashObject.成功 and the second follows done; detail fills
            // two slots, so a failure still carries the data class's text.
            return HashObject.Fill(new HashObject(), HashObject.成功, done ? HashObject.成功 : HashObject.失败, detail, detail, "");
        }

        public HashObject SubmitDispatchStop(SubmitDispatchStop dispatchIn)
        {
            string detail = "";
            bool done = PhoneOf(dispatchIn).SubmitDispatchStop(dispatchIn, ref detail);
            return HashObject.Fill(new HashObject(), HashObject.成功, done ? HashObject.成功 : HashObject.失败, detail, detail, "");
        }

    }
}
