// Stand-in for Lierda.WPFHelper's LierdaCracker as ZenraRo calls it: a start-up progress counter.
// It touches no licence, trial or registry state.
using System;

namespace Lierda.WPFHelper
{
    public class LierdaCracker
    {
        /// <summary>Start-up progress in percent, 0 to 100.</summary>
        public int Progress { get; private set; }

        public event EventHandler ProgressChanged;

        public void IncrementProgress(int step)
        {
            Progress = Math.Max(0, Math.Min(100, Progress + step));
            ProgressChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
