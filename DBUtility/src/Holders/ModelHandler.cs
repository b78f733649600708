/*
 * An empty static class; it has no members to call.
 */
namespace Holders
{
    public static class ModelHandler
    {
    }
}
