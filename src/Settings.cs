/*
 * Holds the viewer's saved preferences, the license handling and a stack-trace trimming helper.
 * Settings starts from defaults based on the primary screen and is written to, and read back from,
 * a per-user file with XmlSerializer. IndicatorLevels is a value that Settings deep-copies on
 * Clone. License reads a serialized license file from beside the executing assembly or from a
 * per-user folder, checks its DSA signature against text that includes the current machine name,
 * and calls a registration web service to register a license or fetch a runtime license.
 * DeleteLicense and KillLicense remove the license file; when plain deletion fails they overwrite
 * the file or schedule its deletion at restart.
 */
namespace ZenveNix
{
    using ZenveNix.LicenseRegistration;

    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// XmlSerializer writes and reads back the public read/write properties, so adding one changes
    /// the file format. Deserialization starts from the parameterless constructor, so any value
    /// missing from a saved file keeps the constructor's default.
    /// </summary>
    public class Settings
    {
        public Settings()
        {
            // The window defaults to 90% of the maximized size, offset by 5%, using integer
            // division. For a 1920 x 1040 area this gives 1728 x 936 at Left 96, Top 52.
            Size workingArea = SystemInformation.PrimaryMonitorMaximizedWindowSize;
            LogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "L2SProfiler");
            DetailsTemplate = "l2sp://viewTemplate.xslt";

            WindowWidth = (workingArea.Width * 9) / 10;
            WindowHeight = (workingArea.Height * 9) / 10;
            Left = workingArea.Width / 20;
            Top = workingArea.Height / 20;

            UseWindowPosSize = true;

            // Each indicator takes five thresholds in the order green, yellow, orange, red, black;
            // every default set here is ascending.
            TotalReadsIndicator = new IndicatorLevels(100, 1000, 5000, 10000, 20000);
            TotalLOBReadsIndicator = new IndicatorLevels(100, 1000, 5000, 10000, 20000);
            CompileTimeIndicator = new IndicatorLevels(10, 50, 200, 500, 1000);
            ExecutionTimeIndicator = new IndicatorLevels(10, 100, 500, 1000, 2000);
            RoundTripTimeIndicator = new IndicatorLevels(10, 100, 500, 1000, 2000);
        }

        /// <summary>
        /// The indicator levels are cloned so that edits to the copy do not reach the original.
        /// WindowState is not among the copied values, so the copy keeps the enum's default.
        /// </summary>
        public Settings Clone()
        {
            return new Settings()
            {
                LogPath = this.LogPath,
                DetailsTemplate = this.DetailsTemplate,
                WindowWidth = this.WindowWidth,
                WindowHeight = this.WindowHeight,
                Left = this.Left,
                Top = this.Top,
                UseWindowPosSize = this.UseWindowPosSize,
                TotalReadsIndicator = this.TotalReadsIndicator.Clone(),
                TotalLOBReadsIndicator = this.TotalLOBReadsIndicator.Clone(),
                CompileTimeIndicator = this.CompileTimeIndicator.Clone(),
                ExecutionTimeIndicator = this.ExecutionTimeIndicator.Clone(),
                RoundTripTimeIndicator = this.RoundTripTimeIndicator.Clone(),
            };
        }

        /// <summary>
        /// Accepts a dotted path. For example, CompileTimeIndicator.Red resolves to 500 with the
        /// default settings.
        /// </summary>
        public object GetValue(string propertyName)
        {
            return this.GetPropertyValue(this, propertyName);
        }

        /// <summary>
        /// Splits the path at the first dot, reads that property by reflection, and recurses on the
        /// rest using the value found. An unknown name, a null partway along the path or any other
        /// exception returns an empty string rather than null.
        /// </summary>
        private object GetPropertyValue(object obj, string propertyName)
        {
            try
            {
                string propertyPart = propertyName.Contains(".") ? propertyName.Substring(0, propertyName.IndexOf(".")) : propertyName;
                string remainder = propertyName.Contains(".") ? propertyName.Substring(propertyName.IndexOf(".") + 1) : null;

                PropertyInfo pi = obj.GetType().GetProperty(propertyPart);
                object value = pi.GetValue(obj, null);

                if (remainder != null)
                    return this.GetPropertyValue(value, remainder);
                else
                    return value;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Save and LoadSettings both use this XML namespace. A file written under another
        /// namespace fails to deserialize, so loading falls back to defaults.
        /// </summary>
        private const string _settingsNamespace = "http://www.garbelio.com/l2sprofiler/viewer/settings";

        private string _logPath;
        public string LogPath
        {
            // Each read tries to create the folder if it is missing and ignores any failure, so
            // the returned path may still not exist.
            get { try { if (!Directory.Exists(this._logPath)) Directory.CreateDirectory(this._logPath); } catch { } return this._logPath; }
            set { this._logPath = value; }
        }

        private string _detailsTemplate;
        public string DetailsTemplate
        {
            get { return this._detailsTemplate; }
            set { this._detailsTemplate = value; }
        }
        public int WindowWidth { get; set; }
        public int WindowHeight { get; set; }

        public int Top { get; set; }
        public int Left { get; set; }
        public bool UseWindowPosSize { get; set; }
        public FormWindowState WindowState { get; set; }

        public IndicatorLevels TotalReadsIndicator { get; set; }
        public IndicatorLevels TotalLOBReadsIndicator { get; set; }
        public IndicatorLevels CompileTimeIndicator { get; set; }
        public IndicatorLevels ExecutionTimeIndicator { get; set; }
        public IndicatorLevels RoundTripTimeIndicator { get; set; }

        /// <summary>
        /// FileMode.Create truncates any existing file. Serialization or I/O errors reach the
        /// caller after the stream is flushed and closed.
        /// </summary>
        internal void Save()
        {
            FileStream writer = null;
            try
            {
                var serializer = new XmlSerializer(typeof(Settings), _settingsNamespace);

                writer = new FileStream(GetSettingsFileName(), FileMode.Create, FileAccess.Write);
                serializer.Serialize(writer, this);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// A missing file, or any failure while opening or deserializing it, returns fresh defaults
        /// instead of throwing.
        /// </summary>
        internal static Settings LoadSettings()
        {
            var file = GetSettingsFileName();
            if (File.Exists(file))
            {
                FileStream fs = null;
                try
                {
                    var serializer = new XmlSerializer(typeof(Settings), _settingsNamespace);

                    fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                    return (Settings)serializer.Deserialize(fs);
                }
                catch
                {
                    return GetDefaultSettings();
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
            }
            else
                return GetDefaultSettings();
        }

        /// <summary>
        /// The file name is the executing assembly's file name plus .settings.config. It sits in a
        /// subfolder of the local application data folder, which is created if it is missing.
        /// </summary>
        private static string GetSettingsFileName()
        {
            var thisAssembly = Assembly.GetExecutingAssembly();
            var settingsFileName = Path.GetFileName(thisAssembly.Location) + ".settings.config";
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "garbelio");
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            return Path.Combine(folder, settingsFileName);
        }

        private static Settings GetDefaultSettings()
        {
            return new Settings();
        }
    }

    /// <summary>
    /// Holds five integer thresholds named by colour. XmlSerializer needs the parameterless
    /// constructor when it loads settings.
    /// </summary>
    public class IndicatorLevels
    {
        public IndicatorLevels() { }

        public IndicatorLevels(int green, int yellow, int orange, int red, int black)
        {
            this.Green = green;
            this.Yellow = yellow;
            this.Orange = orange;
            this.Red = red;
            this.Black = black;
        }

        public IndicatorLevels Clone()
        {
            return new IndicatorLevels()
            {
                Green = this.Green,
                Yellow = this.Yellow,
                Orange = this.Orange,
                Red = this.Red,
                Black = this.Black
            };
        }

        public int Green { get; set; }
        public int Yellow { get; set; }
        public int Orange { get; set; }
        public int Red { get; set; }
        public int Black { get; set; }
    }

    /// <summary>
    /// Provides access to the details in the Garbelio L2SProfiler license and authentication
    /// </summary>
    public sealed class License
    {
        /// <summary>
        /// DSA key parameters in the XML form that FromXmlString reads. AuthenticateMessage and
        /// IsValid verify signatures with this key.
        /// </summary>
        private static readonly string _key = "<DSAKeyValue><P>wrjxUnfKvH/1s5cbZ48vuhTjflRT5PjOFnr9GeUPZSIoZhYATYtME4JRKrXBtSkyioRNtE1xgghbGAyvAJ5jOWw88fLBF+P1ilsZyq72G1YcbB+co8ImQhAbWKmdCicO9/66Th2MB+7kms/oY3NaCzKEuR7J3b23dGrFpp4ccMM=</P><Q>xmxoSErIJCth91A3dSMjC6yQCu8=</Q><G>bwOLeEaoJHwSiC3i3qk9symlG/9kfzcgrkhRSWHqWhyPAfzqdV1KxJboMpeRoMoFr2+RqqKHgcdbzOypmTeN4QI/qh4nSsl5iEfVerarBOrFuRdOVcJO0d8WE233XQznd1K66nXa5L8d9SNZrM6umZ1YuBjhVsTFdPlIXKfGYhk=</G><Y>wZnEEdMUsF3U3NBQ8ebWHPOp37QRfiBn+7h5runN3YDee1e9bC7JbJf+Uq0eQmU8zDs+avEgD68NpxTKEHGr4nQ3rW6qqacj5SDbwO7nI6eN3wWrVhvrWcQm0tUO93m64HsEJREohfoL+LjqgrqIjZVT4D1KXE+k/iAb6WKAsIA=</Y><J>+zmcCCNm2kn1EXH9T45UcownEe7JH+gl3Lw2lhVzXuX/dYp5sGCA2lK119iQ+m3ogjOuwABATCVFLo6J66DsSlMd0I8WSD5WKPvypQ7QjY0Iv71J2N0FW0ZXpMlk/CE8zq4Z7arM1N564mNe</J><Seed>QDrZrUFowquY5Uay8YtUFOXnv28=</Seed><PgenCounter>Gg==</PgenCounter></DSAKeyValue>";

        /// <summary>
        /// RSA key in the same XML form; EncryptRequestKey encrypts the registration request key
        /// with it.
        /// </summary>
        private static readonly string _key2 = "<RSAKeyValue><Modulus>u7JaSyo1T+4QdzhgY36/aAFswPMV8c6ddW/oEjiOXiwKY50SNu/1gKb9cy5pCxPjjLD2pJOJz+6arFQMC9p9mQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// Passed unchanged to the registration service in RegisterLicenseEx.
        /// </summary>
        private static readonly string _secretKey = "<secret-key>";

        public decimal? Version { get; set; }
        public string LicenseeName { get; set; }
        public string LicenseeEmail { get; set; }
        public string LicenseKey { get; set; }
        public int LicenseLevel { get; set; }
        public DateTime? ExpiryDate { get; set; }
        /// <summary>
        /// Base64 DSA signature over the license fields. IsValid rejects any license whose
        /// LicenseData is null.
        /// </summary>
        public string LicenseData { get; set; }


        /// <summary>
        /// Load the license from the default file, and returns a License instance containing the details if sucessfull, otherwise an unknown license
        /// </summary>
        /// <returns>License</returns>
        internal static License GetLicense()
        {
            // A file beside the assembly is used when it exists. Otherwise the path moves to the
            // per-user folder, which is created even when no license turns out to be there.
            var thisAssembly = Assembly.GetExecutingAssembly();
            var licenseFile = thisAssembly.Location + ".lic";
            if (!File.Exists(licenseFile))
            {
                var licenseFileName = Path.GetFileName(thisAssembly.Location) + ".lic";
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "garbelio");
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                licenseFile = Path.Combine(folder, licenseFileName);
            }

            if (File.Exists(licenseFile))
            {
                FileStream fs = null;
                try
                {
                    XmlSerializer s = new XmlSerializer(typeof(License));
                    fs = new FileStream(licenseFile, FileMode.Open, FileAccess.Read);
                    var retval = (License)s.Deserialize(fs);

                    fs.Close();
                    return retval;
                }
                catch
                {
                    // A parse failure is shown to the user. A missing file returns the same
                    // level-0 Unknown license without any message.
                    MessageBox.Show("Parsing the license file failed.\r\nThe file may be in an incorrect format.", Application.ProductName);
                    return new License()
                    {
                        LicenseeName = "Unknown",
                        LicenseeEmail = "Unknown",
                        LicenseLevel = 0
                    };
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
            }
            else
                return new License()
                {
                    LicenseeName = "Unknown",
                    LicenseeEmail = "Unknown",
                    LicenseLevel = 0
                };
        }

        /// <summary>
        /// Flag for MoveFileEx. With a null destination, it schedules the source file for deletion
        /// at the next Windows restart instead of deleting it now.
        /// </summary>
        private const int MOVEFILE_DELAY_UNTIL_REBOOT = 0x4;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, int dwFlags);

        /// <summary>
        /// Deletes the license and schedules the runtime assembly for deletion on the next reboot
        /// </summary>
        internal static void KillLicense()
        {
            DeleteLicense();

            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            // The running assembly is scheduled for removal at restart. The error code from a
            // failed call is read but not used, and the message box appears either way.
            if (!MoveFileEx(thisAssembly.Location, null, MOVEFILE_DELAY_UNTIL_REBOOT))
            {
                Marshal.GetLastWin32Error();
            }
            MessageBox.Show("Your license appears to be invalid or expired.\r\n\r\nPlease visit http://www.garbelio.com/L2SProfiler/ to review the licensing options, or send an email to licensing@garbelio.com if you have any questions.", Application.ProductName);
        }

        /// <summary>
        /// Deletes a previously present license file.
        /// </summary>
        internal static void DeleteLicense()
        {
            var thisAssembly = Assembly.GetExecutingAssembly();
            var licenseFile = thisAssembly.Location + ".lic";
            // Uses the same lookup as GetLicense, so the file removed is the one GetLicense would
            // load.
            if (!File.Exists(licenseFile))
            {
                var licenseFileName = Path.GetFileName(thisAssembly.Location) + ".lic";
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "garbelio");
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                licenseFile = Path.Combine(folder, licenseFileName);
            }

            FileInfo fi = new FileInfo(licenseFile);
            if (fi.Exists)
            {
                // clear file attributes in case the file is hidden or read-only
                try
                {
                    // Attributes are reset to Normal before deleting. Any error here is ignored
                    // and deletion is still attempted.
                    var attr = File.GetAttributes(licenseFile);
                    if ((attr & FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System) != 0)
                        File.SetAttributes(licenseFile, FileAttributes.Normal);
                }
                catch { }

                try
                {
                    fi.Delete();
                }
                catch
                {
                    // If deletion fails, the file is overwritten in place with a level-0 license
                    // that has no LicenseData, which IsValid always rejects.
                    try
                    {
                        using (FileStream fs = fi.Open(FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                        {
                            XmlSerializer s = new XmlSerializer(typeof(License));
                            License l = new License()
                            {
                                LicenseeName = "Expired",
                                LicenseeEmail = "expired@expired.com",
                                ExpiryDate = DateTime.Now,
                                LicenseLevel = 0,
                                Version = 1.1M
                            };

                            s.Serialize(fs, l);
                            fs.Flush();
                            fs.Close();
                        }
                    }
                    catch
                    {
                        // Last resort when the file can be neither deleted nor rewritten: its
                        // deletion is scheduled for the next restart.
                        if (!MoveFileEx(licenseFile, null, MOVEFILE_DELAY_UNTIL_REBOOT))
                        {
                            Marshal.GetLastWin32Error();
                        }
                    }
                }
            }
        }

        internal string GetRuntimeLicense(string assemblyName)
        {
            // Only a valid license at level 10000 or above asks the registration service for a
            // runtime license, through the system proxy; any other license gets null without a
            // network call.
            if (this.IsValid() && this.LicenseLevel >= 10000)
            {
                var client = new LicenseRegistration.LicenseRegistration();
                client.Url = "https://apps.garbelio.com/l2sp/licensing/licenseregistration.asmx";
                client.Proxy = WebRequest.GetSystemWebProxy();
                string license = client.GetRuntimeLicense(this.LicenseeName, this.LicenseeEmail, this.LicenseKey, assemblyName);
                return license;
            }
            else
                return null;
        }

        internal static bool RegisterLicense(string licenseName, string emailAddress, string licenseKey, out string requestKey)
        {
            // IsValid rebuilds the signed text with this same prefix and the current machine name.
            // A stored license therefore verifies only where that name matches the one sent here.
            string machineName = "L2SP:" + Environment.MachineName;
            string domainName = Environment.UserDomainName;
            string userName = Environment.UserName;
            try
            {
                // If composing or encrypting the request key fails, registration still goes ahead
                // with the text CSP failure as the request key.
                requestKey = EncryptRequestKey(ComposeRequestKey(licenseName, emailAddress, licenseKey, machineName, domainName, userName));
            }
            catch { requestKey = "CSP failure"; }

            try
            {
                var client = new LicenseRegistration.LicenseRegistration();
                client.Url = "https://apps.garbelio.com/l2sp/licensing/licenseregistration.asmx";
                client.Proxy = WebRequest.GetSystemWebProxy();
                var result = client.RegisterLicenseEx(1.1M, licenseName, emailAddress, licenseKey, machineName, domainName, userName, requestKey, _secretKey);

                if (result.RegistrationSuccessful)
                {
                    // The license combines the caller's name, email and key with the server's
                    // level, expiry, version and signature. IsValid needs every one of these
                    // fields to rebuild the signed text.
                    License l = new License()
                    {
                        LicenseeName = licenseName,
                        LicenseeEmail = emailAddress,
                        LicenseData = result.LicenseData,
                        LicenseKey = licenseKey,
                        LicenseLevel = result.LicenseLevel,
                        ExpiryDate = result.ExpiryDate,
                        Version = result.Version
                    };

                    Assembly thisAssembly = Assembly.GetExecutingAssembly();
                    var licenseFile = thisAssembly.Location + ".lic";
                    // A file beside the assembly is reused only if one already exists; otherwise
                    // the license is written to the per-user folder. Any existing file is deleted
                    // first, and errors from that deletion are ignored.
                    if (!File.Exists(licenseFile))
                    {
                        var licenseFileName = Path.GetFileName(thisAssembly.Location) + ".lic";
                        var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "garbelio");
                        if (!Directory.Exists(folder))
                            Directory.CreateDirectory(folder);

                        licenseFile = Path.Combine(folder, licenseFileName);
                    }

                    if (File.Exists(licenseFile))
                    {
                        try
                        {
                            FileInfo fi = new FileInfo(licenseFile);
                            fi.Delete();
                        }
                        catch { }
                    }

                    try
                    {
                        // The attributes returned by MakeFileWriteable are restored after the new
                        // file is written. Any failure while writing turns the result into an
                        // unsuccessful registration, even though the server accepted it.
                        FileAttributes? attrs = IOExtensions.MakeFileWriteable(licenseFile);
                        var serializer = new XmlSerializer(typeof(License));
                        FileStream writer = new FileStream(licenseFile, FileMode.Create, FileAccess.Write);
                        serializer.Serialize(writer, l);
                        writer.Flush();
                        writer.Close();

                        IOExtensions.SetAttributes(licenseFile, attrs);
                    }
                    catch
                    {
                        result.RegistrationSuccessful = false;
                    }
                }

                return result.RegistrationSuccessful;
            }
            catch
            {
                // Any exception from the service call or its setup returns false rather than
                // propagating.
                return false;
            }
        }

        /// <summary>
        /// Joins the fields with underscores and crops the result until its UTF-8 form is at most
        /// 50 bytes, then appends ++ if anything was cut. For 70 ASCII characters, the first pass
        /// cuts to 51 and then 50 characters, the loop stops, and the result is 52 characters
        /// ending in ++. Multi-byte characters make the loop drop one more character per pass until
        /// the byte count fits.
        /// </summary>
        private static string ComposeRequestKey(string licenseName, string emailAddress, string licenseKey, string machineName, string domainName, string userName)
        {
            string r = licenseKey + "_" + machineName + "_" + domainName + "_" + userName + "_" + licenseName + "_" + emailAddress;
            bool cropped = false;
            while (Encoding.UTF8.GetBytes(r).Length > 50)
            {
                cropped = true;
                if (r.Length > 50)
                    r = r.Substring(0, 51);
                r = r.Substring(0, r.Length - 1);
            }
            if (cropped)
                r = r + "++";

            return r;
        }

        /// <summary>
        /// Encrypts with PKCS#1 v1.5 padding, selected by the false argument, and returns Base64.
        /// Input longer than the key allows makes Encrypt throw, and RegisterLicense catches that.
        /// </summary>
        private static string EncryptRequestKey(string requestKey)
        {
            RSACryptoServiceProvider rsaEncrypt = new RSACryptoServiceProvider();
            rsaEncrypt.FromXmlString(_key2);
            return Convert.ToBase64String(rsaEncrypt.Encrypt(Encoding.UTF8.GetBytes(requestKey), false));
        }

        /// <summary>
        /// Checks a Base64 DSA signature over the UTF-8 bytes of the message. Malformed Base64
        /// throws FormatException instead of returning false.
        /// </summary>
        public static bool AuthenticateMessage(string message, string signature)
        {
            DSACryptoServiceProvider rsapub = new DSACryptoServiceProvider();
            rsapub.FromXmlString(_key);

            return rsapub.VerifyData(Encoding.UTF8.GetBytes(message), Convert.FromBase64String(signature));
        }

        /// <summary>
        /// Rebuilds the exact text the license was signed over and checks LicenseData against it.
        /// Every field, its order and its formatting must stay exactly as written here, or existing
        /// licenses stop verifying.
        /// </summary>
        internal bool IsValid()
        {
            bool verified = true;
            if (this.LicenseData == null)
                verified = false;
            else
            {
                //Retrieve the original license, and try and verify it:
                if (this.Version == null || this.Version == 1.0M)
                {
                    DSACryptoServiceProvider legacyrsapub = new DSACryptoServiceProvider();
                    legacyrsapub.FromXmlString(_key);

                    string originalMessage = this.LicenseeName + "_" + this.LicenseeEmail + "_L2SP:" + Environment.MachineName + "_" + this.LicenseLevel.ToString() + "_" + this.LicenseKey;
                    verified = legacyrsapub.VerifyData(Encoding.UTF8.GetBytes(originalMessage), Convert.FromBase64String(this.LicenseData));
                }
                else
                {
                    DSACryptoServiceProvider rsapub = new DSACryptoServiceProvider();
                    rsapub.FromXmlString(_key);

                    // The newer layout starts with the version formatted as 0.0 in en-US, so 2
                    // becomes 2.0, followed by the expiry in UTC as dd MMM yyyy HH:mm:ss.
                    // ExpiryDate must be set here, or Value throws.
                    string originalMessage = this.Version.Value.ToString("0.0", new CultureInfo("en-us").NumberFormat) + "_" +
                        this.ExpiryDate.Value.ToUniversalTime().ToString("dd MMM yyyy HH:mm:ss", new CultureInfo("en-us").DateTimeFormat) + "_" +
                        this.LicenseKey + "_" + this.LicenseLevel.ToString() + "_" + this.LicenseeName + "_" + this.LicenseeEmail + "_L2SP:" + Environment.MachineName;
                    verified = rsapub.VerifyData(Encoding.UTF8.GetBytes(originalMessage), Convert.FromBase64String(this.LicenseData));

                    // Even a valid signature is refused once the expiry time has passed in UTC.
                    if (verified)
                        verified = this.ExpiryDate.Value > DateTime.Now.ToUniversalTime();
                }
            }

            // Keys in this list are refused even when the signature checks out.
            if (_terminatedLicenses.Contains(this.LicenseKey))
                verified = false;

            return verified;
        }

        static readonly string[] _terminatedLicenses = new string[]
        {
            "zzz"
        };
    }

    /// <summary>
    /// Within this namespace, the name StackTrace refers to this class rather than
    /// System.Diagnostics.StackTrace.
    /// </summary>
    internal class StackTrace
    {
        /// <summary>
        /// Returns the trace starting from the first of two consecutive lines that both fail to
        /// start, after trimming, with "at " plus one of the given namespaces. With returnTrimmed,
        /// it returns the lines before that point instead. For lines A and B that match and C and D
        /// that do not, it returns C and D, or A and B when trimmed. If no such pair exists, the
        /// input comes back unchanged; otherwise lines are rejoined with CR LF and blank lines are
        /// dropped.
        /// </summary>
        internal static string TrimStackTrace(string stackTrace, bool returnTrimmed, params string[] namespacesToRemove)
        {
            var items = stackTrace.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            bool first = true;
            for (int i = 0; i <= items.Length - 1; i++)
            {
                bool remove = false;
                foreach (var ns in namespacesToRemove)
                {
                    if (items[i].Trim().StartsWith("at " + ns))
                    {
                        remove = true;
                        break;
                    }
                }

                if (!remove && !first)
                {
                    if (!returnTrimmed)
                        stackTrace = string.Join("\r\n", items, i - 1, items.Length - i + 1);
                    else
                        stackTrace = string.Join("\r\n", items, 0, i - 1);
                    break;
                }

                // The flag records whether the previous line matched, so a stop needs two
                // non-matching lines in a row, and the first line can never be the second of a
                // pair.
                first = remove;
            }

            return stackTrace;
        }
    }
}
