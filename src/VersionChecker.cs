/*
 * Checks whether a newer release of the running assembly exists and tells the user about it.
 * CheckForUpdates takes a License as its untyped state argument, finds or creates a
 * ".versionCheck" cache file and reads a cached VersionInfo from it. If there is no usable record,
 * or the record is more than 72 hours old, it queries the server, saves the reply and acts on it.
 * Acting on the reply means applying the expiry and kill flags, comparing versions and showing a
 * message box that may open a download link through DownloadUpdate. Every exception inside
 * CheckForUpdates is swallowed, so a failure at any step ends the check silently.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Web;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Reflection;

namespace ZenveNix
{
    static internal class VersionChecker
    {
        public static string GetVersionNumber()
        {
            Assembly thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();

            return thisAssembly.GetName().Version.ToString();
        }

        public static void CheckForUpdates(object stateInfo)
        {
            try
            {
                // The object parameter lets this method serve as a callback that receives its
                // state untyped; a non-License argument throws here and is silently caught below.
                License license = (License)stateInfo;

                Assembly thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                string currentVersion = thisAssembly.GetName().Version.ToString();
                VersionInfo currentInfo = null;
                // The file next to the assembly is used only if it already exists; otherwise the
                // per-user local application data folder is used, and created if missing.
                string myDataFile = thisAssembly.Location + ".versionCheck";
                if (!File.Exists(myDataFile))
                {
                    string exeName = Path.GetFileName(thisAssembly.Location);
                    string configFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "garbelio");
                    if (!Directory.Exists(configFolder))
                    {
                        Directory.CreateDirectory(configFolder);
                    }
                    myDataFile = Path.Combine(configFolder, exeName + ".versionCheck");
                }

                if (File.Exists(myDataFile))
                {   // use cached settings if possible
                    Stream currentFile = null;
                    try
                    {
                        FileInfo FI = new FileInfo(myDataFile);
                        XmlSerializer xsDeserializer = new XmlSerializer(typeof(VersionInfo), @"http://www.garbelio.com/versioninfo/");

                        currentFile = FI.OpenRead();
                        currentInfo = (VersionInfo)xsDeserializer.Deserialize(currentFile);
                        currentFile.Close();
                        // Nulling the stream after Close keeps the finally block from closing it a
                        // second time.
                        currentFile = null;
                    }
                    catch
                    {
                        // An unreadable or malformed cache file is deleted and currentInfo stays
                        // null, so a fresh request follows.
                        try
                        {
                            FileInfo FI = new FileInfo(myDataFile);
                            FI.Delete();
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        if (currentFile != null)
                        {
                            currentFile.Close();
                        }
                    }
                }

                // Reported is compared with the current time minus 72 hours in UTC: a record
                // reported 80 hours ago triggers a new request, one from 10 hours ago does not.
                // While the cache is fresh, nothing below runs, so no update prompt appears.
                if (currentInfo == null || currentInfo.Reported < DateTime.Now.AddHours(-72).ToUniversalTime())
                {   // we don't have any record at all, or the last record is too old
                    // fetch new published settings file
                    HttpWebRequest request =
                        (HttpWebRequest)System.Net.WebRequest.Create(
                        @"http://apps.profiler.example/l2sp/license/CheckLatestVersion.aspx" +
                        @"?Product=GarbelioL2SProfiler" +
                        @"&CurrentVersion=" + currentVersion +
                        @"&LicenseKey=" + HttpUtility.UrlEncode(license.LicenseKey) +
                        (license.LicenseData != null ?
                        @"&LicenseData=" + HttpUtility.UrlEncode(license.LicenseData) : string.Empty) +
                        @"&RQID=" + HttpUtility.UrlEncode(Guid.NewGuid().ToString()) +
                        @"&Valid=" + license.IsValid().ToString() +
                        @"&SN=" + StrongName.VerifyStrongName().ToString() +
                        (license.ExpiryDate.HasValue ? @"&Expires=" + 
                        HttpUtility.UrlEncode(license.ExpiryDate.Value.ToString(@"yyyy-MM-dd HH:mm:ss", new CultureInfo("en-us"))) : ""));

                    // The query string sends a fresh GUID on each request, and it omits
                    // LicenseData and Expires when they are null. Expires uses a fixed pattern
                    // with en-US culture, so the text does not depend on the user's locale.
                    request.Timeout = 60000;
                    request.Method = "GET";
                    request.UserAgent = "Garbelio VersionChecker " + currentVersion;
                    request.KeepAlive = false;
                    // NoCacheNoStore keeps any HTTP cache from answering, so the 72-hour file
                    // above is the only cache.
                    request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                    request.Proxy = WebRequest.GetSystemWebProxy();

                    // GetResponse throws a WebException for error statuses or a timeout, which the
                    // outer catch absorbs.
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        XmlSerializer xsDeserializer = new XmlSerializer(typeof(VersionInfo), @"http://www.garbelio.com/versioninfo/");
                        currentInfo = (VersionInfo)xsDeserializer.Deserialize(response.GetResponseStream());

                        // cache the current version info
                        FileInfo FI = null;
                        Stream currentFile = null;
                        try
                        {
                            FI = new FileInfo(myDataFile);
                            currentFile = FI.Open(FileMode.Create, FileAccess.Write, FileShare.None);
                            xsDeserializer.Serialize(currentFile, currentInfo);
                            currentFile.Flush();
                            currentFile.Close();
                            currentFile = null;
                        }
                        catch 
                        {
                            // don't care
                        }
                        finally
                        {
                            if (currentFile != null)
                            {
                                currentFile.Close();
                            }
                        }

                        // The flags are nullable, and a missing element leaves them null, which
                        // means no action.
                        if (currentInfo.Expired != null && currentInfo.Expired == true)
                        {
                            License.DeleteLicense();
                        }

                        if (currentInfo.KillBit != null)
                        {
                            if (currentInfo.KillBit == true)
                            {
                                License.KillLicense();
                            }
                        }

                        Version ourVersion = new Version(currentVersion);
                        Version latestVersion = new Version(currentInfo.LatestVersion);
                        if (currentInfo.LatestVersion != currentVersion && ourVersion < latestVersion)
                        {
                            string message = currentInfo.UpdateMessage;
                            string signature = currentInfo.Signature;
                            // The server's message is shown only if its signature verifies;
                            // otherwise a fixed text replaces it.
                            if (License.AuthenticateMessage(message, signature) == false)
                            {
                                message = "An updated version of Garbelio Linq-to-SQL Profiler is now available " +
                                    "for download from http://www.profiler.example/L2SProfiler/.";
                            }

                            // A download is offered only when the URL and its signature are both
                            // present and the signature verifies against the URL; otherwise the
                            // user sees the message alone.
                            if (string.IsNullOrEmpty(currentInfo.UpdateURL) ||
                                string.IsNullOrEmpty(currentInfo.UpdateURLSignature) || // versions w/o updateURLsignature only get the message
                                !License.AuthenticateMessage(currentInfo.UpdateURL, currentInfo.UpdateURLSignature))
                            {
                                MessageBox.Show(message,
                                    @"Update for Garbelio Linq-to-SQL Profiler",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                            else
                            {   // have an updateURL that seems OK; prompt the user
                                message += "\r\n\r\nDo you want download the update now?";
                                // Button2 makes "No" the default, so pressing Enter does not start
                                // a download.
                                if (MessageBox.Show(message,
                                    @"Update for Garbelio Linq-to-SQL Profiler",
                                    MessageBoxButtons.YesNo,
                                    System.Windows.Forms.MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    DownloadUpdate(currentInfo.UpdateURL);
                                }
                            }
                        }
                    }

                    try
                    {
                        // Errors while closing the response are ignored.
                        response.Close();
                    }
                    catch { }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only absolute http or https URIs are passed on; anything else, including a file path,
        /// returns without action. Process.Start hands the URI to the shell, which opens it in the
        /// default browser.
        /// </summary>
        private static void DownloadUpdate(string updateURL)
        {
            Uri updateUri;
            if (!Uri.TryCreate(updateURL, UriKind.Absolute, out updateUri) ||
                (updateUri.Scheme != Uri.UriSchemeHttp && updateUri.Scheme != Uri.UriSchemeHttps))
            {
                return;
            }
            System.Diagnostics.Process.Start(updateUri.AbsoluteUri);
        }

        private static decimal VersionToDecimal(string versionNumber)
        {
            // strip anything after the second . first
            versionNumber = versionNumber.Substring(0, versionNumber.IndexOf(".", versionNumber.IndexOf(".") + 1));
            return decimal.Parse(versionNumber, new CultureInfo("en-us").NumberFormat);
        }
    }
}
