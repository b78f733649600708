/*
 * Declares two private GMFtpFileUploadGraspGM overloads on SubMitPickCompletionDAL, chosen by
 * whether a pick bill model or a completion bill model is passed; each throws the exception
 * NotInRepository.Rule builds from the shared method name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;
using Model.JsonClass;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    partial class SubMitPickCompletionDAL
    {
        private bool GMFtpFileUploadGraspGM(SubmitPickBillDataByGraspGM model)
        {
            throw NotInRepository.Rule("SubMitPickCompletionDAL.GMFtpFileUploadGraspGM");
        }

        private bool GMFtpFileUploadGraspGM(SubmitCompletionBillDataByGraspGM model)
        {
            throw NotInRepository.Rule("SubMitPickCompletionDAL.GMFtpFileUploadGraspGM");
        }
    }
}
