/*
 * Internal model type with only a parameterless constructor and no members.
 */
namespace DBUtility.ApiModel.WebModel
{
    class WebModel{
        public WebModel()
        {}
    }
}
