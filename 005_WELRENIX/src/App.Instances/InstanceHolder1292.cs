using System.Text;

namespace App.Instances
{
    public static class InstanceHolder1292
    {
        public static StringBuilder Invoke() => new StringBuilder();
    }
}
