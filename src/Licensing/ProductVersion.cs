using System;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11.Licensing
{
    /// <summary>
    /// Container for Product versions
    /// </summary>
    [Guid("42D44638-E556-4536-9F25-D60D22AEE79A")]
    [ComVisible(true)]
    public enum ProductVersion
    {
        /// <summary>
        /// invalid
        /// </summary>
        NotSet = 0,
        /// <summary>
        /// Each value equals its major version number, which COM clients see directly.
        /// </summary>
        Version9 = 9,
        Version10 = 10
    }
}
