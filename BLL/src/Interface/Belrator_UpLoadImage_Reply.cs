/*
 * Passes image-reply calls for a bill straight through to one data-access object and returns its
 * results unchanged. One call submits a reply made of content, a comment and an image type. The
 * other reads the reply list for a bill, login and image type as a DataTable. No checks or
 * conversions are added at this layer.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using DBUtility;

namespace BLL.Interface
{
    /// <summary>
    /// 单据图片批复
    /// </summary>
    public partial class Belrator_UpLoadImage_Reply : BaseInterfaceBLL
    {
        /// <summary>
        /// A single data-access instance is created with each business object and shared by both
        /// methods; being readonly, it is never replaced after construction.
        /// </summary>
        private readonly DBUtility.PhoneInterface.Belrator_UpLoadImage_Reply dal = new DBUtility.PhoneInterface.Belrator_UpLoadImage_Reply(); 
        public Belrator_UpLoadImage_Reply()
        { }
        /// <summary>
        /// 提交图片批复
        /// </summary>
        /// <param name="BillID">单据ID</param>
        /// <param name="LoginID">登录人ID</param>
        /// <param name="LoginName">登录人名称</param>
        /// <param name="Content">内容</param>
        /// <param name="Comment">图片对应的评价</param>
        /// <param name="ImageTypeID">图片类型</param> 
        /// <returns>返回成功失败</returns>
        public List<Model.JsonClass.ReturnList> SubmitPhotoReply(string DbName, string BillID, string LoginID, string LoginName, string Content, string Comment, string ImageTypeID)
        {
            return dal.SubmitPhotoReply(DbName, BillID, LoginID, LoginName, Content, Comment, ImageTypeID);
        }

        /// <summary>
        /// 获取图片批复列表
        /// </summary>
        /// <param name="BillID">单据ID</param>
        /// <param name="LoginID">登录人ID</param>
        /// <returns>返回图片列表</returns>
        public DataTable GetPhotoReplyList(string DbName, string BillID, string LoginID, string ImageTypeID)
        {
            return dal.GetPhotoReplyList(DbName, BillID, LoginID, ImageTypeID);
        }
    }
}
