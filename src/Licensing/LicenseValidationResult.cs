using System;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11.Licensing
{
    /// <summary>
    /// Outcome of a license validation
    /// </summary>
    [ComVisible(true)]
    public enum LicenseValidationResult
    {
        /// <summary>
        /// No validation has been recorded
        /// </summary>
        NotSet = 0,
        /// <summary>
        /// The license is valid
        /// </summary>
        Success = 1,
        /// <summary>
        /// The license is valid and nears its expiration date
        /// </summary>
        ExpirationWarningYellow = 2,
        /// <summary>
        /// The license is valid and is about to expire
        /// </summary>
        ExpirationWarningRed = 3,
        /// <summary>
        /// The license server could not be reached; the last validation still holds
        /// </summary>
        ConnectionWarning = 4
    }
}
