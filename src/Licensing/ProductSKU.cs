using System;
using System.Runtime.InteropServices;

namespace AutoMate.Constructs.v11.Licensing
{
    /// <summary>
    /// SKUs for the BP Automation product
    /// </summary>
    [Guid("A9B3300A-ED78-4A66-9382-D6B61937C005")]
    [ComVisible(true)]
    public enum ProductSKU
    {
        /// <summary>
        /// SKU has not been set
        /// </summary>
        NotSet = 0,
        /// <summary>
        /// Evaluation: AM and BPA for 30 days with all functionality and license keyless
        /// </summary>
        Evaluation = 10,
        /// <summary>
        /// OEM: Product SKU specific to OEM partners
        /// </summary>
        OEM = 30,
        /// <summary>
        /// AM Professional
        /// </summary>
        AM_Professional = 110,
        /// <summary>
        /// AM Premium
        /// </summary>
        AM_Premium = 120,
        /// <summary>
        /// AM Runtime
        /// </summary>
        AM_RunTime = 130,
        /// <summary>
        /// BPA 2015 Standard edition
        /// </summary>
        BPA_Standard = 210,
        /// <summary>
        /// BPA 2015 Standard Management Edition
        /// </summary>
        BPA_Standard_Management = 211,
        /// <summary>
        /// BPA 2015 Enterprise edition
        /// </summary>
        BPA_Enterprise = 220,
        /// <summary>
        /// BPA 2015 Enterprise Management Edition
        /// </summary>
        BPA_Enterprise_Management = 221,
        /// <summary>
        /// BPA 2015 Development Edition
        /// </summary>
        BPA_Dev = 230,
        /// <summary>
        /// BPA Agent
        /// </summary>
        BPA_Agent = 240,
        /// <summary>
        /// BPA Web
        /// </summary>
        BPA_Web = 250

    }
}
