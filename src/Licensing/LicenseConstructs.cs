/*
 * Data contracts for licensing, also exposed to COM through AutoDual class interfaces.
 * MainLicenseValidation holds the outcome of validating a main license plus one AgentValidation
 * per attached CAL license. From these it derives the usable CAL count and compares two
 * validations. LicenseConstruct describes a license and its list of LicenseActivationInfo entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace AutoMate.Constructs.v11.Licensing
{
    /// <summary>
    /// Represents a license validation, which stores metadata about a license such 
    /// as the number of CALs.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("CB6F3C8A-2DCD-4CC0-82A6-3F5ABB7B5E83")]
    public class MainLicenseValidation
    {
        [DataMember]
        public string LicenseID { get; set; }

        [DataMember]
        public int ActivationID { get; set; }

        [DataMember]
        public ProductSKU ProductSKU { get; set; }

        [DataMember]
        public LicenseValidationResult ValidationResult { get; set; }

        [DataMember]
        public DateTime TimeStamp { get; set; }

        [DataMember]
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// Hidden from COM because a generic List cannot be exposed there; it is still serialized.
        /// </summary>
        [DataMember]
        [ComVisible(false)]
        public List<AgentValidation> AgentValidations { get; set; }

        [DataMember]
        public int DemoDaysLeft { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string AccountID { get; set; }
        [DataMember]
        public bool IsDemoReady { get; set; }

        /// <summary>
        /// A value below 1 means unset; GetCALNumber then fills in a default for Evaluation and
        /// BPA_Standard.
        /// </summary>
        [DataMember]
        public int MaxCALNumber { get; set; }

        [DataMember]
        public bool IsOffLine { get; set; }

        /// <summary>
        /// Recomputed on every read, and reading it can write MaxCALNumber as a side effect.
        /// </summary>
        public int AvailableCALs
        {
            get
            {
                return GetCALNumber();
            }
        }

        /// <summary>
        /// Compares only SKU, result, expiration date, user, account, demo flag, activation ID and
        /// the derived CAL count. LicenseID, TimeStamp, DemoDaysLeft and IsOffLine are ignored.
        /// String comparisons are ordinal and case-sensitive, and a null argument throws.
        /// </summary>
        public bool IsEqualValidation(MainLicenseValidation machineLicenseValidation) {

            if (ProductSKU != machineLicenseValidation.ProductSKU)
                return false;
            if (ValidationResult != machineLicenseValidation.ValidationResult)
                return false;
            if (ExpirationDate != machineLicenseValidation.ExpirationDate)
                return false;
            if (Username != machineLicenseValidation.Username)
                return false;
            if (AccountID != machineLicenseValidation.AccountID)
                return false;
            if (IsDemoReady != machineLicenseValidation.IsDemoReady)
                return false;
            if (ActivationID != machineLicenseValidation.ActivationID)
                return false;
            // This call runs on both objects, so it can also set MaxCALNumber on the argument.
            if (GetCALNumber() != machineLicenseValidation.GetCALNumber())
                return false;

            return true;
        }

        /// <summary>
        /// Remember new cals might be expired. So the cal number jumps. Therefore license valid up to 
        /// its overall expiration date. 
        /// </summary>
        private int GetCALNumber()
        {
            int totalCALLicenseSize = 0;
            if (AgentValidations != null)
            {
                foreach (AgentValidation valid in AgentValidations)
                {
                    // Counts agents whose result is ExpirationWarningRed, ExpirationWarningYellow,
                    // Success or ConnectionWarning. Agents with any other result add nothing.
                    if (!(valid.ValidationResult != LicenseValidationResult.ExpirationWarningRed && valid.ValidationResult != LicenseValidationResult.ExpirationWarningYellow && valid.ValidationResult != LicenseValidationResult.Success) || valid.ValidationResult == LicenseValidationResult.ConnectionWarning)
                    {
                        totalCALLicenseSize += valid.CALSize;
                    }
                }
            }

            // Example: a BPA_Standard license with MaxCALNumber 0 gets a cap of 10, and an
            // Evaluation license gets 3. Other SKUs keep their value.
            if (MaxCALNumber < 1)
            {
                if (ProductSKU == ProductSKU.Evaluation)
                    MaxCALNumber = 3;
                else if (ProductSKU == ProductSKU.BPA_Standard)
                    MaxCALNumber = 10;
            }

            // Example: Success 5 plus Yellow 10 gives 15. BPA_Standard with a cap of 10 returns
            // 10, BPA_Enterprise returns 15 uncapped, and any other SKU returns 0.
            switch (ProductSKU)
            {
                case ProductSKU.Evaluation:
                case ProductSKU.BPA_Standard:
                    totalCALLicenseSize = totalCALLicenseSize > MaxCALNumber ? MaxCALNumber : totalCALLicenseSize;
                    break;
                case ProductSKU.BPA_Enterprise:
                    break;
                default:
                    totalCALLicenseSize = 0;
                    break;
            }
            return totalCALLicenseSize;
        }

    }

    /// <summary>
    /// Represents an Agent validation result, stored as part of the MainLicenseValidation object
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("5DEC4B27-8E93-403C-BF19-D8DFCC80F957")]
    public class AgentValidation{

        [DataMember]
        public string LicenseID { get; set; }

        [DataMember]
        public int ActivationID { get; set; }
        
        [DataMember]
        public LicenseValidationResult ValidationResult { get; set; }

        /// <summary>
        /// This value is added into the total when the agent's result qualifies.
        /// </summary>
        [DataMember]
        public int CALSize { get; set; }

        [DataMember]
        public DateTime ExpirationDate { get; set; }
    }


    /// <summary>
    /// Represents the Activation information, stored as part of the LicenseConstruct 
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("655E81C6-EA91-4612-B745-A4A652D8DD48")]
    public class LicenseActivationInfo{

        [DataMember]
        public int ActivationID { get; set; }

        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public string ActivationCode { get; set; }
    }


    /// <summary>
    /// Represents a product license. This class encapsulates
    /// SKU information, expiration date information, and activation information.
    /// </summary>
    [DataContract]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("01EC5714-E04F-4D94-AA9B-667B98321C4C")]
    public class LicenseConstruct
    {
        [DataMember]
        public string LicenseID { get; set; }

        [DataMember]
        public ProductSKU ProductSKU { get; set; }

        [DataMember]
        public bool IsOffline { get; set; }

        [DataMember]
        public int TotalSize { get; set; }

        [DataMember]
        public int CALSize { get; set; }

        [DataMember]
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// Hidden from COM like AgentValidations, but still serialized.
        /// </summary>
        [DataMember]
        [ComVisible(false)]
        public List<LicenseActivationInfo> ActivatedList { get; set; }

    }
}
