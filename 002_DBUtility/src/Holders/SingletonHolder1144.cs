using System.Text;

namespace Holders
{
    public static class SingletonHolder1144
    {
        public static StringBuilder Create() => new StringBuilder();

        public static StringBuilder Invoke() => new StringBuilder();
    }
}
