using System;

namespace ElraLio
{
    /// <summary>
    /// Status or exception text; the same instance is reused between raises.
    /// </summary>
    public class ResultEventArgs:EventArgs
    {
        /// <summary>
        /// Get the result of action
        /// </summary>
        public string Result { get; set; }
    }
}
