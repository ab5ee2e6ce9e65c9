// Stand-in for the maker's licence server client (VALNEVIK.AF.Licensing): there is no licence server here, so it always refuses.
using System;

namespace VALNEVIK.AF.Licensing
{
    /// <summary>
    /// Every question is answered "not licensed": no product is licensed and no seat is ever
    /// handed out, so nothing gated by a licence can pass.
    /// </summary>
    public class VALNEVIKLicence
    {
        /// <summary>
        /// LicensedKeyUnknown is first so that a status nobody has set is not a licence.
        /// </summary>
        public enum LicenseStatus
        {
            LicensedKeyUnknown,
            NotLicensed,
            LicensedKeyAcquired,
            LicensedKeyUnavailable,
            TemporaryKeyExpired
        }

        public bool IsProductLicensed(string productCode)
        {
            return false;
        }

        /// <summary>Asks for a seat of the product; there is none to give.</summary>
        public LicenseStatus GetLicense(string productCode)
        {
            return LicenseStatus.NotLicensed;
        }

        /// <summary>No seat is ever held, so there is nothing to release.</summary>
        public void ReleaseLicence(string productCode)
        {
            throw new VALNEVIKLicenceException(string.Format("No licence for {0} is held by this process.", productCode));
        }
    }

    [Serializable]
    public class VALNEVIKLicenceException : Exception
    {
        public VALNEVIKLicenceException(string message) : base(message) { }
    }
}
