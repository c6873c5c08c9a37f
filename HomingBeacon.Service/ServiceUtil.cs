/*
 * Fetches the machine's public IP from a lookup URI and sends dynamic DNS updates for a hostname
 * or record set, using settings and credentials from ServiceSettings. Both operations go through
 * PerformHTTPRequest, which sends a GET with a version-bearing user agent and optional headers. It
 * turns every failure into an HTTPResponseException carrying a DNSUpdateResponses value.
 * PerformDNSLookup swallows that exception and returns UNKOWN. PerformDNSUpdate turns it into a
 * log line plus the enum. Helper methods build the request pieces: the hostname or "*set" target,
 * a whitespace-free OS caption and a Basic authorization value.
 */
#region using statements

using System;
using System.Net;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.InteropServices;

using HomingBeacon.Util;
using static HomingBeacon.Util.Exceptions;

#endregion

namespace HomingBeacon.Service
{
    public class ServiceUtil
    {
        #region Constants

        /// <summary>
        /// Fallback text returned by the lookup, user-agent and system-info helpers whenever their
        /// work throws.
        /// </summary>
        public static readonly string UNKOWN = "unknown";

        #endregion

        #region Service Methods

        public static string PerformDNSLookup()
        {
            string resultIP = string.Empty;
            string dnsLookupURI = Properties.Settings.Default.DNSLookupURI;

            try
            {
                // A malformed setting is sent to the catch by the bare throw, so the caller gets
                // UNKOWN rather than an exception.
                bool result = Uri.IsWellFormedUriString(dnsLookupURI, UriKind.Absolute);

                if (!result)
                {
                    throw new Exception();
                }

                resultIP = PerformHTTPRequest(dnsLookupURI);

                string[] results = resultIP.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

                if (results.Length == 0) { throw new Exception("The HTTP response was not split correctly."); }

                resultIP = results[0];
            }
            catch
            {
                // This also catches the HTTPResponseException from PerformHTTPRequest, so no
                // lookup failure, whether network or HTTP status, reaches the caller.
                resultIP = UNKOWN;
            }

            return resultIP;
        }

        /// <summary>
        /// logMessage always gets a readable "Successfully updated ..." or "DNS update failure:
        /// ..." line. The returned enum starts as GEN_ERROR and changes only when a result is
        /// known.
        /// </summary>
        public static DNSUpdateResponses PerformDNSUpdate(ref string logMessage)
        {
            DNSUpdateResponses updateResponse = DNSUpdateResponses.GEN_ERROR;

            //  username:password -> byte[] -> base-64 encoded string
            string encodedCredentials = GetEncodedCredentials();
            // The result is either the configured hostname or "*" plus the set number, and it
            // fills placeholder {0} of the update URI template, with the OS text in {1}.
            string hostnameForUpdate = GetHostnameForUpdate();
            string systemInfo = GetSystemInfo();

            string requestURL = string.Format(Properties.Settings.Default.DNSUpdateURI, hostnameForUpdate, systemInfo);
            Dictionary<string, string> httpHeaders = new Dictionary<string, string>();

            // If encoding failed, GetEncodedCredentials returns ServiceSettings.UNKOWN, and the
            // request still goes out with that as the header value.
            httpHeaders.Add("Authorization", encodedCredentials);

            try
            {
                // The body is discarded; a normal return is taken as success, because
                // PerformHTTPRequest throws for both HTTP errors and a zero RecordsSelected.
                PerformHTTPRequest(requestURL, httpHeaders);
                updateResponse = DNSUpdateResponses.OK;
                string hostnameOrSet = ServiceSettings.IsHostnameUpdate ? string.Format("hostname {0}", ServiceSettings.Hostname) : string.Format("set #{0}", ServiceSettings.SetNumber);
                logMessage = string.Format("Successfully updated {0}.", hostnameOrSet);
            }
            catch (HTTPResponseException ex)
            {
                // PerformHTTPRequest wraps its own failures in HTTPResponseException, so failures
                // of the request itself arrive here with an already mapped enum and message.
                updateResponse = ex.DNSResponse;
                logMessage = ex.Message;
                logMessage = string.Format("DNS update failure: {0}.", logMessage);
            }
            catch (Exception)
            {
                updateResponse = DNSUpdateResponses.GEN_ERROR;
                logMessage = "A system error at ChangeIP.com occurred";
                logMessage = string.Format("DNS update failure: {0}.", logMessage);
            }

            return updateResponse;
        }

        public static string GetUserAgentInfo()
        {
            // A missing or null FileVersion leaves "Homing Beacon " after formatting, and the Trim
            // at the end reduces it to "Homing Beacon".
            string userAgent = "Homing Beacon";
            string appVersion = string.Empty;

            try
            {
                string guiExeFileName = "HomingBeaconGUI.exe";
                string guiExeFullName = Path.Combine(HBUtil.GetInstallPath(), guiExeFileName);
                appVersion = FileVersionInfo.GetVersionInfo(guiExeFullName).FileVersion;
            }
            catch
            {
                appVersion = UNKOWN;
            }

            return string.Format("{0} {1}", userAgent, appVersion).Trim();
        }

        public static string GetSystemInfo()
        {
            string sysInfo = UNKOWN;

            try
            {
                object osCaption;
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher("Select * From Win32_OperatingSystem"))
                using (ManagementObjectCollection osList = mos.Get())
                {
                    // Only the first Win32_OperatingSystem instance's Caption is used; with no
                    // instances, osCaption stays null and sysInfo keeps UNKOWN.
                    osCaption = osList.OfType<ManagementObject>().Select(x => x.GetPropertyValue("Caption")).FirstOrDefault();
                }
                if (osCaption != null)
                {
                    string rawSysInfo = osCaption.ToString().Trim();
                    // Each key maps to an empty value, so the branding words and every space are
                    // meant to be stripped, leaving a compact caption for the URI.
                    Dictionary<string, string> itemsToReplace = new Dictionary<string, string>()
                    {
                        { "Microsoft", string.Empty },
                        { "(R)", string.Empty },
                        { "Edition", string.Empty },
                        { " ", string.Empty }
                    };
                    sysInfo = HBUtil.ReplaceItems(rawSysInfo, itemsToReplace);
                }
            }
            catch
            {
                sysInfo = UNKOWN;
            }

            return sysInfo;
        }

        public static string GetHostnameForUpdate()
        {
            if (ServiceSettings.IsHostnameUpdate)
            {
                return ServiceSettings.Hostname;
            }

            // Set updates are addressed with a leading asterisk, so set number 3 becomes "*3".
            return string.Format("*{0}", ServiceSettings.SetNumber);
        }

        public static string GetFormattedDate(DateTime date)
        {
            // Both parts use the current culture's short patterns, so the output differs between
            // machines with different regional settings.
            return string.Format("{0} {1}", date.ToShortDateString(), date.ToShortTimeString());
        }

        #endregion

        #region Private Methods

        private static string PerformHTTPRequest(string httpRequest)
        {
            return PerformHTTPRequest(httpRequest, null);
        }

        private static string PerformHTTPRequest(string httpRequest, Dictionary<string, string> httpHeaders)
        {
            string response = string.Empty;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(httpRequest);
                request.Method = "GET";
                // The user agent is recomputed on every request, which reads the GUI executable's
                // version each time.
                request.UserAgent = GetUserAgentInfo();

                if (httpHeaders != null)
                {
                    foreach (KeyValuePair<string, string> pair in httpHeaders)
                    {
                        request.Headers.Add(pair.Key, pair.Value);
                    }
                }

                // For non-success statuses GetResponse throws a WebException, so the body below is
                // only read for successful replies and error codes reach the mapping in the
                // general catch.
                using (HttpWebResponse resp = (HttpWebResponse)request.GetResponse())
                {
                    Stream respStrm = resp.GetResponseStream();
                    StreamReader reader = new StreamReader(respStrm);
                    response = reader.ReadToEnd();
                    reader.Close();
                    respStrm.Close();
                }

                //  Per ChangeIP API Docs pg 7.  Valid response returns 
                //  RecordsSelected on success.  If RecordsSelected is 
                //  0 then hostname or set is invalid
                if (response.Contains("RecordsSelected"))
                {
                    // The body must be XML whenever it contains "RecordsSelected". A parse
                    // failure, a missing element or a non-numeric value falls into the general
                    // catch below and maps to GEN_ERROR.
                    XElement responseXML = XElement.Parse(response);
                    // Only the first RecordsSelected element is read, wherever it sits in the XML
                    // tree.
                    string valFromRecordsSelected = responseXML.Descendants("RecordsSelected").FirstOrDefault().Value.Trim();

                    int recordsSelected = int.Parse(valFromRecordsSelected);

                    if (recordsSelected == 0)
                    {
                        string errMsg = "Invalid hostname provided or update set provided has no records";
                        throw new HTTPResponseException(errMsg) { DNSResponse = DNSUpdateResponses.INVALID_HOSTNAME };
                    }
                }
            }
            catch (HTTPResponseException hrEx)
            {
                // This catch has to come before the general one; it lets the INVALID_HOSTNAME
                // exception raised above pass through unchanged instead of being reclassified by
                // message matching.
                throw hrEx;
            }
            catch (Exception ex)
            {
                string httpResponseMsg = string.Empty;
                DNSUpdateResponses dnsUpdateResp = DNSUpdateResponses.GEN_ERROR;

                //  Referencing ChangeIP.com API Documentation to map exceptions
                //  to update responses.
                #region terrible if/else to map exceptions
                {
                    //  No internet access
                    //  The remote name could not be resolved: 'dynamic.changeip.com'
                    string regexString = @"could\snot\sbe\sresolved";
                    Regex regx = new Regex(regexString);
                    // The mapping works on exception message text, so it depends on the wording of
                    // the framework's exception messages.
                    Match regxMatch = regx.Match(ex.Message);

                    if (regxMatch.Success)
                    {
                        dnsUpdateResp = DNSUpdateResponses.NOT_CONNECTED;
                        httpResponseMsg = "Unable to resolve destination address.  Please ensure computer has internet access";
                    }
                    else
                    {
                        //  Response from dynamic.changeip.com most likely
                        //  The remote server returned an error: (502) Bad Gateway.
                        regexString = @"returned\san\serror[:]\s\((?<ErrorCode>(\d)+)\)";
                        regx = new Regex(regexString);
                        regxMatch = regx.Match(ex.Message);

                        if (regxMatch.Success)
                        {
                            string statusCode = regxMatch.Groups["ErrorCode"].ToString();

                            if (statusCode == null)
                            {
                                dnsUpdateResp = DNSUpdateResponses.GEN_ERROR;
                                httpResponseMsg = "A system error at ChangeIP.com occurred";
                            }
                            else if (statusCode.Equals("401"))
                            {
                                dnsUpdateResp = DNSUpdateResponses.INVALID_PASSWORD;
                                httpResponseMsg = "Invalid password provided";
                            }
                            else if (statusCode.Equals("402"))
                            {
                                dnsUpdateResp = DNSUpdateResponses.INVALID_SUBSCRIPTION;
                                httpResponseMsg = "Premium DDNS is required for the provided hostname";
                            }
                            else if (statusCode.Equals("422"))
                            {
                                dnsUpdateResp = DNSUpdateResponses.INVALID_HOSTNAME;
                                httpResponseMsg = "Invalid hostname provided or update set provided has no records";
                            }
                            else if (statusCode.Equals("500"))
                            {
                                dnsUpdateResp = DNSUpdateResponses.INVALID_USERNAME;
                                httpResponseMsg = "Invalid username provided";
                            }
                            else if (statusCode.Equals("502"))
                            {
                                dnsUpdateResp = DNSUpdateResponses.INVALID_IP;
                                httpResponseMsg = "Unable to resolve IP address";
                            }
                            else if (statusCode.Equals("503"))
                            {
                                dnsUpdateResp = DNSUpdateResponses.BLACKLISTED;
                                httpResponseMsg = "Too many updates have been performed. Please submit a request for account unlock at https://www.changeip.com/accounts/submitticket.php";
                            }
                            else if (statusCode.Equals("504"))
                            {
                                // 504 reuses the BLACKLISTED value, so callers cannot
                                // tell maintenance apart from rate limiting by the enum alone.
                                dnsUpdateResp = DNSUpdateResponses.BLACKLISTED;
                                httpResponseMsg = "ChangeIP.com is currently in maintenance mode";
                            }
                            else
                            {
                                //  Undocumented status code.
                                dnsUpdateResp = DNSUpdateResponses.GEN_ERROR;
                                httpResponseMsg = "A system error at ChangeIP.com occurred";
                            }
                        }
                        else
                        {
                            //  Not sure what the actual cause is
                            dnsUpdateResp = DNSUpdateResponses.GEN_ERROR;
                            httpResponseMsg = "A system error at ChangeIP.com occurred";
                        }
                    }//  else block
                }//  brace for terrible if/else
                #endregion

                // Every exception leaving this method is therefore an HTTPResponseException, with
                // GEN_ERROR whenever neither pattern matched.
                throw new HTTPResponseException(httpResponseMsg) { DNSResponse = dnsUpdateResp };
            }

            return response;
        }

        private static string GetEncodedCredentials()
        {
            string credentials = string.Empty;
            string encodedCredentials = string.Empty;
            string username = string.Empty;
            string password = string.Empty;
            IntPtr passPtr = IntPtr.Zero;

            try
            {
                username = ServiceSettings.Username;
                // The SecureString is copied into an unmanaged Unicode buffer so a managed string
                // can be built; the finally block zeroes and frees that buffer whether or not
                // encoding succeeds.
                passPtr = Marshal.SecureStringToGlobalAllocUnicode(ServiceSettings.Password);
                password = Marshal.PtrToStringUni(passPtr);
                credentials = string.Format("{0}:{1}", username, password);

                //  http://www.changeip.com/accounts/knowledgebase.php?reqtype=detail&id=3301&kbid=15

                //  If passwords contain special characters, login credentials must be constructed
                //  using UTF-8 encoding and Base64.  So instead of converting username:password
                //  to Base64, we must use UTF-8 to convert it to a byte array instead of ASCII, then 
                //  convert to Base 64.

                byte[] credentialsEncodedBytes = Encoding.UTF8.GetBytes(credentials);
                // For username "user" and password "pass" the bytes of "user:pass" encode to
                // "dXNlcjpwYXNz", so the header value becomes " Basic dXNlcjpwYXNz".
                encodedCredentials = Convert.ToBase64String(credentialsEncodedBytes);

                //  Precede the Base64 encoded string with a single space, not two!
                encodedCredentials = string.Format(" Basic {0}", encodedCredentials);
            }
            catch
            {
                // The failure marker comes from ServiceSettings rather than this class's constant,
                // and it is sent as the Authorization value by PerformDNSUpdate.
                return ServiceSettings.UNKOWN;
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(passPtr);
            }

            return encodedCredentials;
        }

        #endregion
    }
}
