using System;

namespace ElraLio
{
    /// <summary>
    /// Weight is text: three decimals, the raw unparsable reply, or empty.
    /// </summary>
    public class WeightEventArgs:EventArgs
    {
        /// <summary>
        /// Get the weight of cubic
        /// </summary>
        public string Weight { get; set; }
    }
}
