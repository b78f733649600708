/*
 * Ends a customer note through FinishData and replies success with its bool.
 */
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using System;

namespace BLL.Interface
{
    public partial class Belrator_BTypeNoteBLL
    {
        public HashObject FinishBTypeNote(string bTypeRemarkID, string visitLetterCode, string bremarkAddress, string fainshedTime, string bremarkFinishState)
        {
            // DbNameOf(null) reads the DbName app setting, and visitLetterCode is passed as the
            // login id.
            return Reply(FinishData(DbNameOf(null), "", visitLetterCode, bTypeRemarkID, bremarkAddress));
        }

    }
}
