// Stand-in for the client of the licence registration web service, whose server cannot be had
// here. It calls no server and always refuses: no registration succeeds and no runtime licence
// is handed out.
using System;
using System.Net;

namespace ZenveNix.LicenseRegistration
{
    public class LicenseRegistration
    {
        public LicenseRegistration()
        {
            Url = global::ZenveNix.Properties.Settings.Default.ZenveNix_LicenseRegistration_LicenseRegistration;
        }

        public string Url { get; set; }
        public IWebProxy Proxy { get; set; }

        public RegistrationResult RegisterLicenseEx(decimal version, string licenseeName, string emailAddress, string licenseKey,
            string machineName, string domainName, string userName, string requestKey, string secretKey)
        {
            return new RegistrationResult() { RegistrationSuccessful = false };
        }

        public string GetRuntimeLicense(string licenseeName, string emailAddress, string licenseKey, string assemblyName)
        {
            return null;
        }
    }

    public class RegistrationResult
    {
        public bool RegistrationSuccessful { get; set; }
        public string LicenseData { get; set; }
        public int LicenseLevel { get; set; }
        public DateTime ExpiryDate { get; set; }
        public decimal Version { get; set; }
    }
}
