using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using System;

namespace BLL.Interface
{
    public partial class Belrator_BTypeNoteBLL
    {
        public HashObject FinishBTypeNote(string bTypeRemarkID, string visitLetterCode, string bremarkAddress, string fainshedTime, string bremarkFinishState)
        {
            return Reply(PhoneOf(null).FinishBTypeNote(bTypeRemarkID, visitLetterCode, bremarkAddress, fainshedTime, bremarkFinishState));
        }

    }
}
