using System;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11.Licensing
{
    /// <summary>
    /// Product family of a registration or an evaluation activation
    /// </summary>
    [ComVisible(true)]
    public enum ProductFamily
    {
        /// <summary>
        /// Family has not been set
        /// </summary>
        NotSet = 0
    }
}
