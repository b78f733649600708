using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class SubMitPickCompletionDAL
    {
        // The checks of a pick and a completion bill before they are written (their rules are not
        // in this repository).
        private bool ControlPickBillData(SubmitPickBillData model) { throw NotInRepository.Rule("SubMitPickCompletionDAL.ControlPickBillData"); }
        private bool ControlCompletionData(SubmitCompletionBillData model) { throw NotInRepository.Rule("SubMitPickCompletionDAL.ControlCompletionData"); }
    }
}
