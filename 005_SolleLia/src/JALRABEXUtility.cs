/*
 * Static helpers for a self-updating desktop client: recursive folder delete and move, reading
 * local XML settings (update switch, proxy, stored PC ID, last-check date), building a machine
 * identifier from the operating system, querying a web service over HTTP and checking files
 * against an MD5 list. getAppWebVersion builds a query URL that includes getComputerID, passes it
 * to getServerResponse, which applies getProxyInfo's proxy and returns the text of every span
 * element in the reply. Most methods write progress markers into the shared
 * CurrentAccess.sTraceFlag, so an error report can show how far a method got. Config.xml,
 * LastAppUpdate.xml and the checksum list are found under CurrentAccess.sAppPath, while the PC ID
 * file sits under the common application data folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Text;
using System.Xml;
using System.Net;
using System.Diagnostics;
using System.Security.Principal;
using System.Security.Cryptography;

namespace SolleLia
{
    /// <summary>
    /// Holds no state of its own: every member is static and shares state only through
    /// CurrentAccess fields.
    /// </summary>
    public class JALRABEXUtility
    {
        #region Delete Directory
        /// <summary>
        /// Deletes depth-first: files are stripped of attributes such as read-only so File.Delete
        /// accepts them, subfolders are emptied by recursion, and only then is the emptied folder
        /// removed. Nothing is caught, so any IO error stops the walk and reaches the caller with
        /// part of the tree already gone.
        /// </summary>
        public static void deleteDirectory(string sDirectory)
        {
            // The caller's flag is kept as a base and each step overwrites the shared flag with
            // base plus a step suffix. Recursive calls build on the suffixed value, e.g. base A
            // becomes Ax07, then Ax07x01 inside the subfolder, and Ax07 again for the next
            // sibling.
            string sTraceFlag = CurrentAccess.sTraceFlag;
            CurrentAccess.sTraceFlag = sTraceFlag + "x01";
            string[] sFiles = System.IO.Directory.GetFiles(sDirectory);
            CurrentAccess.sTraceFlag = sTraceFlag + "x02";
            string[] sSubDirectorys = System.IO.Directory.GetDirectories(sDirectory);

            CurrentAccess.sTraceFlag = sTraceFlag + "x03";
            foreach (string sFile in sFiles)
            {
                CurrentAccess.sTraceFlag = sTraceFlag + "x04";
                System.IO.File.SetAttributes(sFile, System.IO.FileAttributes.Normal);
                CurrentAccess.sTraceFlag = sTraceFlag + "x05";
                System.IO.File.Delete(sFile);
            }

            CurrentAccess.sTraceFlag = sTraceFlag + "x06";
            foreach (string sSubDirectory in sSubDirectorys)
            {
                CurrentAccess.sTraceFlag = sTraceFlag + "x07";
                deleteDirectory(sSubDirectory);
            }

            CurrentAccess.sTraceFlag = sTraceFlag + "x08";
            // Non-recursive delete is enough because files and subfolders are already gone; it
            // throws if the folder is not empty.
            System.IO.Directory.Delete(sDirectory, false);
        }
        #endregion

        #region Move Directory (copy, paste & delete)
        /// <summary>
        /// Moves a tree by relocating each file, recursing into subfolders and then deleting the
        /// emptied source, creating the target first if needed. Target paths come from replacing
        /// the source root text with the target root, e.g. from C:\A to D:\B turns C:\A\x.txt into
        /// D:\B\x.txt.
        /// </summary>
        public static void moveDirectory(string sDirectoryFrom, string sDirectoryTo)
        {
            string sTraceFlag = CurrentAccess.sTraceFlag;
            CurrentAccess.sTraceFlag = sTraceFlag + "x01";
            string[] sFiles = System.IO.Directory.GetFiles(sDirectoryFrom);
            CurrentAccess.sTraceFlag = sTraceFlag + "x02";
            string[] sSubDirectorys = System.IO.Directory.GetDirectories(sDirectoryFrom);

            CurrentAccess.sTraceFlag = sTraceFlag + "x03";
            if (!System.IO.Directory.Exists(sDirectoryTo))
            {
                CurrentAccess.sTraceFlag = sTraceFlag + "x04";
                System.IO.Directory.CreateDirectory(sDirectoryTo);
            }

            CurrentAccess.sTraceFlag = sTraceFlag + "x05";
            foreach (string sFile in sFiles)
            {
                CurrentAccess.sTraceFlag = sTraceFlag + "x06";
                System.IO.File.SetAttributes(sFile, System.IO.FileAttributes.Normal);
                CurrentAccess.sTraceFlag = sTraceFlag + "x07";
                // File.Move throws if a file with that name already exists at the target, which
                // ends the whole move at that file.
                System.IO.File.Move(sFile, sFile.Replace(sDirectoryFrom, sDirectoryTo));
            }

            CurrentAccess.sTraceFlag = sTraceFlag + "x08";
            foreach (string sSubDirectory in sSubDirectorys)
            {
                CurrentAccess.sTraceFlag = sTraceFlag + "x09";
                moveDirectory(sSubDirectory, sSubDirectory.Replace(sDirectoryFrom, sDirectoryTo));
            }
            CurrentAccess.sTraceFlag = sTraceFlag + "x10";
            // Reached only after every file and subfolder has been moved out, so the non-recursive
            // delete finds the source empty.
            System.IO.Directory.Delete(sDirectoryFrom, false);
        }
        #endregion

        #region Get App Web Version
        public static void getAppWebVersion(string sUserID, out string sStatus, out string sWebAppVersion)
        {
            try
            {
                sStatus = "";
                sWebAppVersion = "0.0.0.0";

                //send enquiry string
                string sWebServiceURL = CurrentAccess.sWebServiceOnlineUrl;
                //add pdt, job & datas
                sWebServiceURL += "?pdt=AC10R2";
                sWebServiceURL += "&job=APU";//= app updata

                //Is used for Users because apps has no logs
                sWebServiceURL += "&info=" + removeUnwantedChar("U" + System.Windows.Forms.Application.ProductVersion + "|" + sUserID);

                //Is used for Dev Log to check client's pc id
                sWebServiceURL += "&pc=" + getComputerID();

                //results are in Data1=>Status, Data2=>BatchNo, Data3=>Version, Data4=>Date&TimeUpdated                
                List<string> sWeLoadAppsVersion = getServerResponse(sWebServiceURL);

                // The first span holds the status text; the === markers and the fixed prefix are
                // removed so only the bare status remains.
                sStatus = sWeLoadAppsVersion[0].Replace("===", "").Replace("NORSAVEX-AC10R2-", "");
                // Index 2 is the third span, the version, in the order noted above; the batch
                // number and date spans are not read.
                sWebAppVersion = sWeLoadAppsVersion[2];
            }
            catch
            {
                sStatus = "";
                sWebAppVersion = "0.0.0.0";
            }
        }
        
        /// <summary>
        /// Strips spaces, apostrophes and ampersands so the info value cannot start a new query
        /// parameter at an ampersand; other characters are appended as they are.
        /// </summary>
        private static string removeUnwantedChar(string sInput)
        {
            return sInput.Replace(" ", "").Replace("'", "").Replace("&", "");
        }
        #endregion

        #region Get Computer ID
        /// <summary>
        /// Joins the first Win32_OperatingSystem instance's serial number, the first 14 characters
        /// of its WMI install date (yyyyMMddHHmmss) and the machine name with hyphens, upper-cases
        /// the result and appends the profile argument. E.g. serial ABC, machine pc01 and profile
        /// -P01 give ABC-&lt;14 date digits&gt;-PC01-P01. WMI errors are not caught and reach the
        /// caller.
        /// </summary>
        public static string getComputerID()
        {
            string sTraceFlag = CurrentAccess.sTraceFlag;
            CurrentAccess.sTraceFlag = sTraceFlag + "x01";
            string sComputerID = string.Empty;

            //Mac Address => To much security, when OS update or new App then will make a mess

            //Use Operation System SerialNumber | InstallDate | MachineName (Desc: means if wants to change have to reinstall plus change PC Name)
            CurrentAccess.sTraceFlag = sTraceFlag + "x02";
            ManagementClass objMC = new ManagementClass("Win32_OperatingSystem");
            CurrentAccess.sTraceFlag = sTraceFlag + "x03";
            ManagementObjectCollection objMOC = objMC.GetInstances();
            CurrentAccess.sTraceFlag = sTraceFlag + "x04";
            foreach (ManagementObject objMO in objMOC)
            {
                CurrentAccess.sTraceFlag = sTraceFlag + "x05";
                sComputerID = (objMO.Properties["SerialNumber"].Value.ToString() + '-' +
                         objMO.Properties["InstallDate"].Value.ToString().Substring(0, 14) + '-' +
                         Environment.MachineName);
                // Only the first instance is used; with none, the result is just the profile
                // argument.
                break;
            }

            CurrentAccess.sTraceFlag = sTraceFlag + "x06";
            // The profile suffix keeps the ID different for each -Pnn profile on the same machine.
            return sComputerID.Trim().ToUpper() + CurrentAccess.sProfileArgs;
        }
        #endregion

        #region Get PC Config
        /// <summary>
        /// Reads the stored PC ID from PCID.config, found in a subfolder named by the two digits of
        /// the -Pnn profile when one is set (e.g. -P01 uses subfolder 01). The text is returned
        /// decrypted; a missing file, a missing PCID element or any decrypt exception gives an
        /// empty string.
        /// </summary>
        public static string getPCConfig()
        {
            try
            {
                string sDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\NorsaVexSystem\AC10";
                string sFile = sDirectory + "\\PCID.config";

                //Where Args is not Null mean is Special => -P00, -P01, -P02, ....
                if (CurrentAccess.sProfileArgs != "")
                    sFile = sDirectory + @"\" + CurrentAccess.sProfileArgs.Substring(2, 2) + "\\PCID.config";

                //Load file                
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(sFile);

                XmlNodeList xNodeList = xDoc.GetElementsByTagName("PCID");

                // Only the first PCID element is read.
                string sPCID = JALRABEXEncrypt.Decrypt(xNodeList[0].InnerText);

                return sPCID;
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region Update App
        /// <summary>
        /// Returns false only when the first UpdateApp element holds exactly 0. A missing
        /// Config.xml, a missing element (the null node throws) or any other text such as false or
        /// " 0" returns true.
        /// </summary>
        public static bool bUpdateApp()
        {
            string sFile = CurrentAccess.sAppPath + @"\Config.xml";

            try
            {
                //Load file                
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(sFile);

                XmlNodeList xNodeList = xDoc.GetElementsByTagName("UpdateApp");

                if (xNodeList[0].InnerText == "0")
                    return false;

                return true;
            }
            catch
            {
                return true;
            }
        }
        #endregion

        #region Check Whether got setting proxy at Config
        /// <summary>
        /// Builds a proxy from the first Proxy element of Config.xml and returns null when the
        /// file, the element or a non-empty ProxyAddress is missing, or on any exception. Only that
        /// element's direct children are read, and a repeated child name overwrites the earlier
        /// value.
        /// </summary>
        public static WebProxy getProxyInfo()
        {
            string sTraceFlag = CurrentAccess.sTraceFlag;
            CurrentAccess.sTraceFlag = sTraceFlag + "x01";
            string sFile = CurrentAccess.sAppPath + @"\Config.xml";

            CurrentAccess.sTraceFlag = sTraceFlag + "x02";
            if (!System.IO.File.Exists(sFile))
                return null;

            try
            {
                //Load file                
                CurrentAccess.sTraceFlag = sTraceFlag + "x03";
                XmlDocument xDoc = new XmlDocument();
                CurrentAccess.sTraceFlag = sTraceFlag + "x04";
                xDoc.Load(sFile);

                //Read & Assign
                CurrentAccess.sTraceFlag = sTraceFlag + "x05";
                string sProxyAddress = "";
                string sUsername = "";
                string sPassword = "";                

                CurrentAccess.sTraceFlag = sTraceFlag + "x06";
                XmlNodeList xNodeList = xDoc.GetElementsByTagName("Proxy");

                //If havent set, return null first
                CurrentAccess.sTraceFlag = sTraceFlag + "x07";
                if (xNodeList.Count == 0)
                    return null;

                //Get the value
                CurrentAccess.sTraceFlag = sTraceFlag + "x07";
                foreach (XmlNode xNode in xNodeList[0].ChildNodes)
                {
                    CurrentAccess.sTraceFlag = sTraceFlag + "x08";
                    if (xNode.Name == "ProxyAddress")
                        sProxyAddress = xNode.InnerText;
                    else if (xNode.Name == "Username")
                        sUsername = xNode.InnerText;
                    else if (xNode.Name == "Password")
                        sPassword = xNode.InnerText;
                }

                CurrentAccess.sTraceFlag = sTraceFlag + "x09";
                if (sProxyAddress == "")
                    return null;

                //Create Proxy URL
                CurrentAccess.sTraceFlag = sTraceFlag + "x10";
                // An address that is not a valid URI throws here and is turned into null by the
                // catch below.
                WebProxy objWebProxy = new WebProxy(sProxyAddress);

                //Assign the username & password (optional)
                CurrentAccess.sTraceFlag = sTraceFlag + "x11";
                // Credentials are set when either value is non-empty, so a username with a blank
                // password still gets a credential.
                if (sUsername != "" || sPassword != "")
                    objWebProxy.Credentials = new NetworkCredential(sUsername, sPassword);

                CurrentAccess.sTraceFlag = sTraceFlag + "x10";
                return objWebProxy;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Get Server Response
        /// <summary>
        /// Sends a GET to the given URL and returns the inner text of each span element in document
        /// order. On any failure the error is published and null is returned rather than an empty
        /// list, so callers must check for null.
        /// </summary>
        public static List<string> getServerResponse(string sQuestion)
        {
            string sTraceFlag = CurrentAccess.sTraceFlag;
            CurrentAccess.sTraceFlag = sTraceFlag + "x01";
            List<string> sResults = new List<string>();
            HttpWebResponse webResponse = null;
            
            try
            {
                //Create request                
                CurrentAccess.sTraceFlag = sTraceFlag + "x02";
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(sQuestion);
                CurrentAccess.sTraceFlag = sTraceFlag + "x03";
                // A null proxy makes the request go out directly instead of through the system
                // default proxy.
                webRequest.Proxy = (IWebProxy)getProxyInfo();

                //Get Response
                CurrentAccess.sTraceFlag = sTraceFlag + "x04";
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                CurrentAccess.sTraceFlag = sTraceFlag + "x05";
                Stream stream = webResponse.GetResponseStream();

                //Read Response - set to 8k buffer size
                CurrentAccess.sTraceFlag = sTraceFlag + "x06";
                StringBuilder sResultString = new StringBuilder();
                // The stream is read in 8 KB chunks until Read returns 0, which marks the end of
                // the body.
                byte[] buf = new byte[8192];

                string temp = null;
                int count = 0;
                CurrentAccess.sTraceFlag = sTraceFlag + "x07";
                do
                {
                    // fill the buffer with data
                    CurrentAccess.sTraceFlag = sTraceFlag + "x08";
                    count = stream.Read(buf, 0, buf.Length);

                    // make sure we read some data
                    CurrentAccess.sTraceFlag = sTraceFlag + "x09";
                    if (count != 0)
                    {
                        // translate from bytes to ASCII text
                        CurrentAccess.sTraceFlag = sTraceFlag + "x10";
                        // Decoded as ASCII, so any byte above 127 becomes a question mark.
                        temp = System.Text.Encoding.ASCII.GetString(buf, 0, count);

                        // continue building the string                        
                        CurrentAccess.sTraceFlag = sTraceFlag + "x11";
                        sResultString.Append(temp);
                    }
                }
                while (count > 0); // any more data to read?
                // The finally block closes it again, which covers the paths where an exception is
                // thrown before this line.
                webResponse.Close();

                CurrentAccess.sTraceFlag = sTraceFlag + "x12";
                XmlDocument xmldoc = new XmlDocument();
                CurrentAccess.sTraceFlag = sTraceFlag + "x13";
                // Wrapping in a head element lets a reply with several top-level elements parse as
                // one document; a reply that is not well-formed XML throws and gives null.
                xmldoc.LoadXml("<head>" + sResultString.ToString() + "</head>");

                CurrentAccess.sTraceFlag = sTraceFlag + "x14";
                XmlNodeList xNodeList = xmldoc.GetElementsByTagName("span");

                CurrentAccess.sTraceFlag = sTraceFlag + "x15";
                foreach (XmlNode xNode in xNodeList)
                    sResults.Add(xNode.InnerText);
            }
            catch (Exception ex)
            {
                JALRABEXException.Publish("getServerResponse - " + sQuestion, ex, false);
                sResults = null;
                WebException wex = ex as WebException;
                // When GetResponse throws for an HTTP error status, webResponse is still null and
                // the exception carries the response, so it is closed here.
                if (wex != null && wex.Response != null)
                    wex.Response.Close();
            }
            finally
            {
                if (webResponse != null)
                    webResponse.Close();
            }
            
            CurrentAccess.sTraceFlag = sTraceFlag + "x16";
            return sResults;
        }
        #endregion
        
        #region Get File/Application Version
        /// <summary>
        /// Returns the file's version resource string, which can be null when the file has no
        /// version resource; a missing file gives an empty string.
        /// </summary>
        public static string getVersionFromFile(string sFile)
        {
            try
            {
                return FileVersionInfo.GetVersionInfo(sFile).FileVersion;
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region Format Version 
        public static Version getVersion(string sVersion)
        {
            try
            {
                return new Version(sVersion);
            }
            catch
            {
                return new Version("0.0.0.0");
            }
        }
        #endregion

        #region Check CheckSum
        /// <summary>
        /// Each line of the list must be 32 MD5 hex digits, one separator character, then a path
        /// appended directly to sDirectory, e.g. &lt;32 hex digits&gt; \App.exe. Every listed file
        /// is hashed in turn: the first mismatch shows a message and returns false, a missing list,
        /// missing file or short line also returns false, and an empty list returns true.
        /// </summary>
        public static bool isCheckSumCorrect(string sDirectory)
        {
            try
            {
                StreamReader sr = new StreamReader(sDirectory + @"\ocCheckSum.txt");
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();

                    using (MD5 md5 = MD5.Create())
                    {
                        using (FileStream fileStream = File.OpenRead(sDirectory + line.Substring(33)))
                        {
                            // BitConverter gives upper-case hex with hyphens, such as AB-CD;
                            // removing hyphens and lowering it means the list must hold lowercase
                            // digits to match.
                            if (line.Substring(0, 32) != BitConverter.ToString(md5.ComputeHash(fileStream)).Replace("-", "").ToLower())
                            {
                                System.Windows.Forms.MessageBox.Show("CheckSum not match! " + line.Substring(33));
                                return false;
                            }
                        }
                    }
                }
                sr.Close();
                sr.Dispose();
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Update Last App Update Xml
        /// <summary>
        /// Writes today's date as yyyy-MM-dd into the first Date element of LastAppUpdate.xml. If
        /// the file is missing or cannot be loaded or changed, the error is swallowed and the file
        /// is rewritten from scratch with today's date and Frequency 1, losing any other content.
        /// </summary>
        public static void updateLastAppUpdateXml()
        {
            string sFile = CurrentAccess.sAppPath + @"\LastAppUpdate.xml";

            if (System.IO.File.Exists(sFile))
            {
                try
                {
                    //Load file                
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(sFile);

                    XmlNodeList xNodeList = xmldoc.GetElementsByTagName("Date");

                    xNodeList[0].InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    xmldoc.Save(sFile);

                    // Returning here skips the rebuild below, which runs only when the update
                    // above failed or the file was absent.
                    return;
                }
                catch { }
            }

            string sXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";

            sXml += "<LastCheck>";
            sXml += "<Date>" + System.DateTime.Now.ToString("yyyy-MM-dd") + "</Date>";
            sXml += "<Frequency>1</Frequency>";
            sXml += "</LastCheck>";

            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(sXml);

            // Unlike the update above, a save failure here is not caught and reaches the caller.
            xDoc.Save(sFile);
        }
        #endregion

    }
}
