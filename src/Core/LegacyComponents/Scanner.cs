/*
 * Builds a ScanResultsRequest from a list of detection definitions. DoScan first parses the
 * CustomFolders text into two instance lists, mCustomFolders and mProgramFileFolders. It must fill
 * them before any program is processed, because ProcessProgram and ProcessFile read them. Each
 * definition's detection XML is then wrapped in a p element carrying the program id and handed to
 * ProcessProgram. That method resolves file locations through FindFolders, hashes and versions the
 * matches in ProcessFile, and reads registry values through ProcessReg. Last, OS details, graphics
 * cards found through EnumDisplayDevices and the result-filter flags are attached to the request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using WellaVio.Shared.Entities.Service;
using Microsoft.VisualBasic;

namespace WellaVio.AppManager.Core.LegacyComponents
{
    /// <summary>
    /// One instance can run several scans, because DoScan rebuilds both folder lists on every call.
    /// </summary>
    public class Scanner
    {
        /// <summary>
        /// True when the OS major version is below 5; ProcessProgram then substitutes %SYSTEMDRIVE%
        /// by hand.
        /// </summary>
        private bool bIsOldOS;
        /// <summary>
        /// Detected once from the presence of the ProgramFiles(x86) environment variable; when
        /// true, pfloc entries are also searched under that folder.
        /// </summary>
        private bool bIs64bit;

        /// <summary>
        /// Every existing folder named in CustomFolders, plus all subfolders of lines ending in |R;
        /// ProcessFile searches each of them for every file pattern of every program.
        /// </summary>
        protected ArrayList mCustomFolders;
        /// <summary>
        /// Folders from lines ending in |I; ProcessProgram uses each as an extra root for the
        /// relative paths in pfloc elements.
        /// </summary>
        protected ArrayList mProgramFileFolders;

        /// <summary>
        /// Assigned only in DoScan's XmlException handler, in which case DoScan also returns null.
        /// </summary>
        protected Exception mError;

        /// <summary>
        /// Returns nonzero while a display device exists at index iModeNum; GetGraphicsCards calls
        /// it with rising indexes until it returns 0.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "EnumDisplayDevices", CharSet = CharSet.Ansi)]
        public static extern int EnumDisplayDevices(string lpDevice, int iModeNum, ref DisplayDevice lpDisplayDevice, int dwFlag);

        public Exception ErrorScan
        {
            get { return mError; }
        }

        /// <summary>
        /// Lines are separated by CRLF, and only lines containing '|' are used; the text before the
        /// first '|' is the folder, and the suffix decides recursion, for example 'C:\folder1|R'.
        /// </summary>
        public string CustomFolders { get; set; }

        /// <summary>
        /// When true, access and not-found errors raised while listing the subfolders of |R lines
        /// are shown in a message box.
        /// </summary>
        public bool DebugMode { get; set; }

        public string ApplicationVersion { get; set; }

        public string XmlErrorTranslatedDescription { get; set; }

        /// <summary>
        /// This flag and the next two are copied unchanged into the request by GetScanParameters.
        /// </summary>
        public bool ResultShowAll { get; set; }

        public bool ResultHideBeta { get; set; }

        public bool ResultDetailed { get; set; }

        /// <summary>
        /// When true, GetSystemSpecs reports 999 as the OS major version; every other system field
        /// is still read from the machine.
        /// </summary>
        public bool SkipSystem { get; set; }

        public Scanner()
        {
            bIsOldOS = (Environment.OSVersion.Version.Major < 5);
            bIs64bit = (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ProgramFiles(x86)")) == false);
        }

        /// <summary>
        /// Scans the computer
        /// </summary>
        public ScanResultsRequest DoScan(IList<UpdateDetectionDefinition> definitions, double AddTime, bool bDetailed, CancellationToken cancellationToken)
        {
            // Returns null for an empty list, a request with no programs when cancelled, or a
            // filled request otherwise.
            ScanResultsRequest oResults = new ScanResultsRequest();

            // An empty, non-null list returns null before any folder parsing is done.
            if ((definitions != null) && (definitions.Count == 0))
            {
                return null;
            }

            XmlDocument oXMLScan = new XmlDocument();
            // With no resolver, LoadXml does not fetch external resources such as DTDs referenced
            // by the definition XML.
            oXMLScan.XmlResolver = null;

            try
            {
                // Recreated on each call so folders from an earlier scan do not carry over.
                mCustomFolders = new ArrayList();
                mProgramFileFolders = new ArrayList();

                string[] lines = Strings.Split(this.CustomFolders, "\r\n");

                foreach (string folderLine in lines)
                {
                    string folder = folderLine;

                    // Lines without '|' are skipped entirely, even if they name a real folder.
                    if (folder.Contains("|"))
                    {
                        // For 'C:\folder1|R' the folder part is 'C:\folder1'; it is added when it
                        // exists, followed by all of its subfolders.
                        if (folder.EndsWith("|R"))
                        {
                            folder = folder.Substring(0, folder.IndexOf("|"));
                            if (Directory.Exists(folder))
                            {
                                mCustomFolders.Add(folder);
                                try
                                {
                                    // GetDirectories with AllDirectories throws if any subfolder
                                    // is inaccessible; the AddRange then never runs, so only the
                                    // root stays in the list.
                                    mCustomFolders.AddRange(Directory.GetDirectories(folder, "*.*", SearchOption.AllDirectories));
                                }
                                catch (System.UnauthorizedAccessException ex)
                                {
                                    if (this.DebugMode) Interaction.MsgBox(ex.Message);
                                }
                                catch (DirectoryNotFoundException ex)
                                {
                                    if (this.DebugMode) Interaction.MsgBox(ex.Message);
                                }
                            }
                        }
                        else if (folder.EndsWith("|I"))
                        {
                            folder = folder.Substring(0, folder.IndexOf("|"));
                            if (Directory.Exists(folder))
                            {
                                mCustomFolders.Add(folder);
                                mProgramFileFolders.Add(folder);
                            }
                        }
                        else
                        {
                            folder = folder.Substring(0, folder.IndexOf("|"));
                            if (Directory.Exists(folder))
                            {
                                mCustomFolders.Add(folder);
                            }
                        }
                    }
                }

                oResults.Programs = new List<ScanResultsProgram>();

                foreach (UpdateDetectionDefinition definition in definitions)
                {
                    // Any exception thrown while handling one definition, including malformed XML
                    // or a non-numeric id, skips only that definition.
                    try
                    {
                        // Cancellation discards the partial results and returns a new, empty
                        // request whose Programs list is not set.
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return new ScanResultsRequest();
                        }

                        StringBuilder strData = new StringBuilder();
                        // A ProgramId of 42 yields '<p id="42">…</p>'; ProcessProgram reads the id
                        // back as the element's first attribute.
                        strData.Append(string.Format("<p id=\"" + definition.ProgramId + "\">"));
                        strData.Append(definition.DetectionXML);
                        strData.Append("</p>");

                        // The same document is reused, and each LoadXml replaces its previous
                        // content.
                        oXMLScan.LoadXml(strData.ToString());
                        ScanResultsProgram oProgram = this.ProcessProgram(oXMLScan.SelectSingleNode("/p"));
                        // Programs with neither file nor registry hits are left out of the
                        // request.
                        if ((oProgram.Files.Count != 0) || (oProgram.Registry.Count != 0))
                        {
                            oResults.Programs.Add(oProgram);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                oXMLScan = null;

                oResults.Time = 0;
                oResults.ClientVersion = this.ApplicationVersion.Replace(".0.0", "");
                // "2" marks a detailed result; otherwise the field is empty.
                oResults.ResVersion = (bDetailed ? "2" : "");
                oResults.System = this.GetSystemSpecs();
                oResults.Parameters = this.GetScanParameters();

                return oResults;
            }
            catch (XmlException ex)
            {
                this.mError = new Exception(this.XmlErrorTranslatedDescription);
                return null;
            }
        }

        private ScanResultsProgram ProcessProgram(XmlNode oXML)
        {
            ScanResultsProgram oResults = new ScanResultsProgram();
            // int.Parse throws on a non-numeric id, and DoScan's per-definition catch absorbs it.
            oResults.Id = int.Parse(oXML.Attributes[0].Value);
            oResults.Files = new List<ScanResultsProgramFileResult>();
            oResults.Registry = new List<ScanResultsProgramRegistryResult>();

            // Within each fp group, every fn pattern is searched in every location gathered from
            // its loc and pfloc children.
            foreach (XmlNode oXMLFile in oXML.SelectNodes("fp"))
            {
                List<string> Files = new List<string>();

                foreach (XmlNode File in oXMLFile.SelectNodes("fn"))
                {
                    Files.Add(File.InnerText);
                }

                List<string> Paths = new List<string>();

                string sPath = null;

                foreach (XmlNode FilePath in oXMLFile.SelectNodes("loc"))
                {
                    // loc values may contain environment variables and wildcard segments;
                    // FindFolders later expands the wildcards.
                    sPath = Environment.ExpandEnvironmentVariables(FilePath.InnerText);
                    if ((this.bIsOldOS))
                    {
                        // On such systems %SYSTEMDRIVE% is swapped for the first two characters of
                        // %WINDIR%, so 'C:\WINDOWS' gives 'C:'.
                        sPath = sPath.Replace("%SYSTEMDRIVE%", Environment.ExpandEnvironmentVariables("%WINDIR%").Substring(0, 2));
                    }
                    Paths.Add(sPath);
                }

                foreach (XmlNode FilePath in oXMLFile.SelectNodes("pfloc"))
                {
                    string ProgramFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    // A 32-bit process on 64-bit Windows gets 'C:\Program Files (x86)', which
                    // becomes 'C:\Program Files' so the native folder is searched too.
                    if (ProgramFilesFolder.EndsWith("(x86)"))
                    {
                        ProgramFilesFolder = ProgramFilesFolder.Replace(" (x86)", "");
                    }
                    Paths.Add(Path.Combine(ProgramFilesFolder, FilePath.InnerText));
                    if (bIs64bit)
                    {
                        // On 64-bit systems the same relative path is also tried under the x86
                        // Program Files folder.
                        Paths.Add(Path.Combine(Environment.GetEnvironmentVariable("ProgramFiles(x86)"), FilePath.InnerText));
                    }
                    foreach (string Folder in this.mProgramFileFolders)
                    {
                        Paths.Add(Path.Combine(Folder, FilePath.InnerText));
                    }
                }

                oResults.Files.AddRange(this.ProcessFile(Files.ToArray(), Paths.ToArray()));
            }

            // Each k element gives hive and key attributes, and each of its v children names a
            // value to read.
            foreach (XmlNode oXMLReg in oXML.SelectNodes("reg"))
            {
                foreach (XmlNode key in oXMLReg.SelectNodes("k"))
                {
                    List<string> sValues = new List<string>();
                    foreach (XmlNode value in key.SelectNodes("v"))
                    {
                        sValues.Add(value.Attributes["name"].Value);
                    }
                    ScanResultsProgramRegistryResult res = ProcessReg(key.Attributes["hive"].Value, key.Attributes["key"].Value, sValues.ToArray());
                    // Null means the key could not be opened and is not reported.
                    if (res != null)
                    {
                        oResults.Registry.Add(res);
                    }
                }
            }

            return oResults;
        }

        private ScanResultsProgramRegistryResult ProcessReg(string sHive, string sKey, string[] sValues)
        {
            Microsoft.Win32.RegistryKey hiveKey = null;
            ScanResultsProgramRegistryResult res = new ScanResultsProgramRegistryResult();

            // Hive codes are matched case-insensitively; an unknown hive returns an empty,
            // non-null result, which ProcessProgram still adds.
            switch (sHive.ToLower())
            {
                case "hklm":
                    hiveKey = Microsoft.Win32.Registry.LocalMachine;
                    break;
                case "hkcu":
                    hiveKey = Microsoft.Win32.Registry.CurrentUser;
                    break;
                case "hkcr":
                    hiveKey = Microsoft.Win32.Registry.ClassesRoot;
                    break;
                default:
                    // bad registry hive
                    // Ignore it.
                    return res;
            }

            Microsoft.Win32.RegistryKey reg = null;
            try
            {
                // The key is opened read-only; a missing key or any exception while opening yields
                // null.
                reg = hiveKey.OpenSubKey(sKey, false);
                if (reg == null)
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                return null;
            }

            res.Hive = sHive;
            res.Key = sKey;

            string oValue = null;

            res.Values = new Dictionary<string, string>();

            // Empty names are skipped. A value that is not a string makes the cast throw, a
            // repeated name makes Add throw, and either way that value is left out. A missing
            // value is stored as null.
            foreach (string sValue in sValues)
            {
                if (!string.IsNullOrEmpty(sValue))
                {
                    try
                    {
                        oValue = (string)reg.GetValue(sValue);
                        res.Values.Add(sValue, oValue);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            reg.Close();
            return res;
        }

        private List<ScanResultsProgramFileResult> ProcessFile(string[] oFiles, string[] oPaths)
        {
            List<ScanResultsProgramFileResult> oResults = new List<ScanResultsProgramFileResult>();

            // Collects every concrete folder that the wildcard paths expand to, followed by all
            // custom folders.
            ArrayList oParsedPaths = new ArrayList();

            foreach (string sPath in oPaths)
            {
                try
                {
                    // A path that throws while being expanded is skipped without affecting the
                    // others.
                    string[] foundDirs = this.FindFolders("", sPath);
                    if ((foundDirs != null) && (foundDirs.Length > 0))
                    {
                        oParsedPaths.AddRange(foundDirs);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            oParsedPaths.AddRange(this.mCustomFolders);
            ArrayList oFilesFound = new ArrayList();

            foreach (string sPath in oParsedPaths)
            {
                foreach (string sFile in oFiles)
                {
                    try
                    {
                        // The pattern is matched in this folder only; recursion has already come
                        // from FindFolders or from |R expansion.
                        string[] foundFiles = Directory.GetFiles(sPath, sFile, SearchOption.TopDirectoryOnly);
                        foreach (string sFileFound in foundFiles)
                        {
                            ScanResultsProgramFileResult oFile = new ScanResultsProgramFileResult();
                            FileVersionInfo Version = null;

                            Version = FileVersionInfo.GetVersionInfo(sFileFound);

                            oFile.File = this.CleanPath(Version.FileName);
                            oFile.VerFv = this.CleanData(Version.FileVersion);
                            oFile.VerFvr = Version.FileMajorPart + "." + Version.FileMinorPart + "." + Version.FileBuildPart + "." + Version.FilePrivatePart;

                            oFile.VerPv = this.CleanData(Version.ProductVersion);
                            oFile.VerPvr = Version.ProductMajorPart + "." + Version.ProductMinorPart + "." + Version.ProductBuildPart + "." + Version.ProductPrivatePart;

                            oFile.Len = FileSystem.FileLen(sFileFound);
                            oFile.Md5 = this.MD5(sFileFound);

                            oResults.Add(oFile);
                        }
                    }
                    catch (System.UnauthorizedAccessException ex)
                    {
                        // Possible permissions problem
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                    }
                }
            }

            return oResults;
        }

        /// <summary>
        /// Returns the file's MD5 as 32 uppercase hex characters, or "" when the file cannot be
        /// opened or read.
        /// </summary>
        private string MD5(string strPath)
        {
            byte[] bytMD5 = null;

            MD5CryptoServiceProvider objMD5 = new MD5CryptoServiceProvider();
            FileStream fsIn = null;
            try
            {
                fsIn = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                bytMD5 = objMD5.ComputeHash(fsIn);
                fsIn.Close();
            }
            catch
            {
                //case for if the file being checked is not found (a previously identified version).
                return "";
            }
            finally
            {
                fsIn?.Close();
                objMD5.Dispose();
            }

            StringBuilder objSb = new StringBuilder(32);
            string strHex;

            foreach (byte bytVal in bytMD5)
            {
                // Conversion.Hex drops leading zeros, so byte 0x0A gives "A" and is padded to "0A"
                // to keep two characters per byte.
                strHex = Conversion.Hex(bytVal);
                if (strHex.Length == 1)
                {
                    strHex = "0" + strHex;
                }

                objSb.Append(strHex);
            }

            return objSb.ToString();
        }

        /// <summary>
        /// Turns code units 65535 and 65534 and control characters 0 to 31 into spaces, then
        /// HTML-encodes the path for the XML request.
        /// </summary>
        private string CleanPath(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                s = s.Replace(Strings.ChrW(65535), ' ');
                s = s.Replace(Strings.ChrW(65534), ' ');
                for (int X = 0; X <= 31; X++)
                {
                    s = s.Replace(Strings.ChrW(X), ' ');
                }
                s = System.Net.WebUtility.HtmlEncode(s);
            }
            return s;
        }

        /// <summary>
        /// ASCII encoding turns any non-ASCII character into '?'; bytes below 32 then become spaces
        /// before HTML encoding.
        /// </summary>
        private string CleanData(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                ASCIIEncoding aStr = new ASCIIEncoding();
                byte[] btStr = aStr.GetBytes(s);
                for (int i = 0; i <= btStr.GetUpperBound(0); i++)
                {
                    if (btStr[i] < 32)
                    {
                        btStr[i] = (byte)Strings.Asc(' ');
                    }
                }
                s = System.Net.WebUtility.HtmlEncode(aStr.GetString(btStr));
            }
            return s;
        }

        /// <summary>
        /// Expands a path whose segments may hold wildcards. For 'C:\Prog*\App' the root is 'C:\';
        /// each folder matching 'Prog*' is searched for 'App'. Returns null for an empty path or a
        /// missing directory, and an empty array when nothing matches.
        /// </summary>
        private string[] FindFolders(string sRoot, string sPath)
        {
            if (!string.IsNullOrEmpty(sPath))
            {
                List<string> SearchResults = new List<string>();
                List<string> PathDirs = new List<string>(sPath.Split('\\'));

                if (string.IsNullOrEmpty(sRoot))
                {
                    sRoot = PathDirs[0] + "\\";
                    PathDirs.RemoveAt(0);
                }

                // A path with no segment after the root throws here; the catch in ProcessFile
                // absorbs it.
                string sCurPath = PathDirs[0];
                PathDirs.RemoveAt(0);
                try
                {
                    foreach (string folder in System.IO.Directory.GetDirectories(sRoot, sCurPath, System.IO.SearchOption.TopDirectoryOnly))
                    {
                        if (PathDirs.Count == 0)
                        {
                            SearchResults.Add(folder);
                        }
                        else
                        {
                            // The remaining segments are joined again and matched inside each
                            // folder found at this level.
                            string[] ChildResults = this.FindFolders(folder, Strings.Join(PathDirs.ToArray(), "\\"));
                            if (ChildResults != null)
                            {
                                SearchResults.AddRange(ChildResults);
                            }
                        }
                    }
                }
                catch (DirectoryNotFoundException ex)
                {
                    return null;
                }
                return SearchResults.ToArray();
            }
            else
            {
                return null;
            }
        }

        private ScanResultsParameters GetScanParameters()
        {
            ScanResultsParameters p = new ScanResultsParameters()
            {
                ShowAll = this.ResultShowAll,
                HideBeta = this.ResultHideBeta,
                ShowDetailed = this.ResultDetailed
            };
            return p;
        }

        private ScanResultsSystem GetSystemSpecs()
        {
            ScanResultsSystem oResults = new ScanResultsSystem();

            OperatingSystem oOSVersion = System.Environment.OSVersion;
            bool bIsServer = OsVersionEx.IsServerOs;

            if (this.SkipSystem)
            {
                oResults.VersionMajor = 999;
            }
            else
            {
                oResults.VersionMajor = oOSVersion.Version.Major;
            }

            oResults.VersionMinor = oOSVersion.Version.Minor;
            oResults.Revision = oOSVersion.Version.Revision;
            oResults.ServicePack = oOSVersion.ServicePack;
            // Uses the same ProgramFiles(x86) test as the constructor: 64 when the variable is
            // set, 32 otherwise.
            oResults.Bit = (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ProgramFiles(x86)")) ? (32) : (64));
            oResults.IsServer = bIsServer;
            oResults.VersionString = System.Environment.OSVersion.VersionString;
            oResults.GraphicsCards = GetGraphicsCards();
            return oResults;
        }

        /// <summary>
        /// Field order and fixed string sizes follow the ANSI layout that EnumDisplayDevices fills;
        /// cb must hold the struct's size before each call.
        /// </summary>
        public struct DisplayDevice
        {
            public int cb;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string DeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceString;
            public int StateFlag;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceKey;
        }

        /// <summary>
        /// Sets cb to the marshalled size and pre-sizes the strings to their fixed lengths for the
        /// native call.
        /// </summary>
        public DisplayDevice EmptyDisp()
        {
            DisplayDevice iDevice = new DisplayDevice();

            iDevice.cb = Marshal.SizeOf(iDevice);
            iDevice.DeviceName = new string('\0', 32);
            iDevice.DeviceString = new string('\0', 128);
            iDevice.DeviceID = new string('\0', 128);
            iDevice.DeviceKey = new string('\0', 128);

            return iDevice;
        }

        /// <summary>
        /// Queries devices at index 0, 1, 2 and so on until the call returns 0, keeping the names
        /// of devices with a non-empty DeviceID. The same struct is reused between calls. Any
        /// exception returns null instead of a partial list.
        /// </summary>
        private List<string> GetGraphicsCards()
        {
            try
            {
                List<string> collResults = new List<string>();
                int dev = 0;
                int i = 1;
                DisplayDevice iDevice = EmptyDisp();

                while (i != 0)
                {
                    i = Scanner.EnumDisplayDevices(null, dev, ref iDevice, 0);

                    if ((i != 0))
                    {
                        if (!string.IsNullOrEmpty(iDevice.DeviceID))
                        {
                            collResults.Add(iDevice.DeviceString.Trim());
                        }
                        dev += 1;
                    }
                }
                return collResults;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
