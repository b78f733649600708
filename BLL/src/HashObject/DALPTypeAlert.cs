namespace RALMEVEL.HashObject
{
    /// <summary>Keys of the reply of a product insert (BasePhoneInterface.InsertPtype).</summary>
    public static class DALPTypeAlert
    {
        /// <summary>The scale code of the new product.</summary>
        public const string CONST_INPUT_MAKENAPPER = "MakeNapper";
    }
}
