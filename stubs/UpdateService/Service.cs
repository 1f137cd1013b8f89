// Stands in for the product's update service: answers each call of the app's service client
// (WellaVio.AppManager.Core.WebClient.v1.Client), computing every answer from the request and the
// catalog. Answers are XML as the framework's DataContractSerializer writes and reads it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using WellaVio.Shared.Entities.Service;

namespace WellaVio.UpdateService
{
    public class Service
    {
        // Contract namespaces that DataContractSerializer infers from the classes' CLR namespaces.
        private const string CoreNs = "http://schemas.datacontract.org/2004/07/WellaVio.AppManager.Core.Entities.Service";
        private const string SharedNs = "http://schemas.datacontract.org/2004/07/WellaVio.Shared.Entities.Service";
        private const string InstanceNs = "http://www.w3.org/2001/XMLSchema-instance";

        private readonly string baseUrl;
        private readonly string catalogPath;
        private readonly string installerPath;

        private class Reply
        {
            public int StatusCode = 200;
            public string ContentType = "application/xml; charset=utf-8";
            public byte[] Body;
        }

        public Service(string baseUrl, string catalogPath, string installerPath)
        {
            this.baseUrl = baseUrl;
            this.catalogPath = catalogPath;
            this.installerPath = installerPath;
        }

        /// <summary>
        /// Answers one request and logs "METHOD PATH?QUERY STATUS CLIENTID" for it.
        /// </summary>
        public void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string clientId = request.Headers["ClientId"];
            if (string.IsNullOrEmpty(clientId))
            {
                clientId = "-";
            }

            Reply reply;
            try
            {
                reply = this.Route(request, clientId);
            }
            catch (Exception ex)
            {
                Program.Log("error " + ex.GetType().Name + ": " + OneLine(ex.Message));
                reply = TextReply(500, "error: " + ex.Message);
            }

            string outcome = reply.StatusCode.ToString(CultureInfo.InvariantCulture);
            try
            {
                HttpListenerResponse response = context.Response;
                response.StatusCode = reply.StatusCode;
                response.ContentType = reply.ContentType;
                response.ContentLength64 = reply.Body.Length;
                // Mono's clients fail now and then on a pooled connection the listener kept open.
                response.KeepAlive = false;
                response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                response.Close();
            }
            catch (Exception ex)
            {
                // E.g. a POST without Content-Length, which HttpListener has already answered 411.
                outcome = "- (answer not sent: " + OneLine(ex.Message) + ")";
            }
            Program.Log(request.HttpMethod + " " + request.Url.PathAndQuery + " " + outcome + " " + clientId);
        }

        private static string OneLine(string text)
        {
            return text.Replace("\r", " ").Replace("\n", " ");
        }

        private Reply Route(HttpListenerRequest request, string clientId)
        {
            string path = request.Url.AbsolutePath.TrimStart('/');
            bool get = request.HttpMethod == "GET";
            bool post = request.HttpMethod == "POST";

            if (get && path.Length == 0)
            {
                return TextReply(200, "WellaVio update service stand-in\n");
            }
            if (get && Is(path, "v1/datetime"))
            {
                return this.DateTimeAnswer();
            }
            if (post && Is(path, "v1/callhome"))
            {
                return this.CallHome(ReadBody(request), clientId);
            }
            if (get && Is(path, "v1/appupdate"))
            {
                return this.AppUpdate(request.QueryString["version"]);
            }
            if (get && Is(path, "v1/programs"))
            {
                return this.Programs();
            }
            if (post && Is(path, "v1/scanresults"))
            {
                return this.ScanResults(ReadBody(request));
            }
            if (post && Is(path, "v1/installedprograms"))
            {
                return this.InstalledPrograms(ReadBody(request));
            }
            if (get && path.StartsWith("files/", StringComparison.OrdinalIgnoreCase) && path.Length > "files/".Length)
            {
                return this.InstallerFile();
            }
            return TextReply(404, "not found\n");
        }

        private Reply DateTimeAnswer()
        {
            string now = DateTime.UtcNow.ToString("O", CultureInfo.InvariantCulture);
            return CoreReply("DateTimeResponse", WebServiceStatus.Success, null, "DateTime", now);
        }

        private Reply CallHome(byte[] body, string clientId)
        {
            XDocument document;
            try
            {
                document = ParseXml(body);
            }
            catch (Exception ex)
            {
                Program.Log("callhome " + clientId + " - (unreadable request: " + OneLine(ex.Message) + ")");
                return CoreReply("CallHomeResponse", WebServiceStatus.Failure, "unreadable request: " + ex.Message);
            }
            XElement os = FirstByLocalName(document.Root, "OperatingSystem");
            string osText = (os == null || IsNil(os) || os.Value.Length == 0) ? "-" : os.Value;
            Program.Log("callhome " + clientId + " " + OneLine(osText));
            return CoreReply("CallHomeResponse", WebServiceStatus.Success, null);
        }

        private Reply AppUpdate(string version)
        {
            Catalog catalog;
            try
            {
                catalog = Catalog.Load(this.catalogPath);
            }
            catch (Exception ex)
            {
                return CoreReply("AppUpdateCheckResponse", WebServiceStatus.Failure, ex.Message, "UpdateAvailable", "false", "Url", null);
            }
            Version clientVersion = Catalog.ParseVersion(version);
            if (clientVersion == null)
            {
                string message = "version \"" + version + "\" is not a version";
                return CoreReply("AppUpdateCheckResponse", WebServiceStatus.Failure, message, "UpdateAvailable", "false", "Url", null);
            }
            bool available = clientVersion < Catalog.ParseVersion(catalog.AppVersion);
            string url = available ? this.FileUrl(catalog.AppSetup) : null;
            return CoreReply("AppUpdateCheckResponse", WebServiceStatus.Success, null, "UpdateAvailable", available ? "true" : "false", "Url", url);
        }

        private Reply Programs()
        {
            ProgramDefinitionsResponse answer = new ProgramDefinitionsResponse();
            answer.Definitions = new List<UpdateDetectionDefinition>();
            try
            {
                Catalog catalog = Catalog.Load(this.catalogPath);
                foreach (CatalogProgram program in catalog.Programs)
                {
                    UpdateDetectionDefinition definition = new UpdateDetectionDefinition();
                    definition.ProgramId = program.Id;
                    definition.DetectionXML = program.DetectionXml;
                    answer.Definitions.Add(definition);
                }
                answer.Status = WebServiceStatus.Success;
            }
            catch (Exception ex)
            {
                answer.Status = WebServiceStatus.Failure;
                answer.Message = ex.Message;
            }
            return XmlReply(Serialize(answer));
        }

        private Reply ScanResults(byte[] body)
        {
            ScanResultsResponse answer = new ScanResultsResponse();
            answer.Updates = new List<ApplicationUpdate>();
            answer.TimeStamp = DateTime.UtcNow;
            try
            {
                ScanResultsRequest request;
                try
                {
                    request = (ScanResultsRequest)new DataContractSerializer(typeof(ScanResultsRequest)).ReadObject(new MemoryStream(body));
                }
                catch (Exception ex)
                {
                    throw new InvalidDataException("unreadable ScanResultsRequest: " + ex.Message, ex);
                }
                answer.Updates = this.ComputeUpdates(request, Catalog.Load(this.catalogPath));
                answer.Status = WebServiceStatus.Success;
            }
            catch (Exception ex)
            {
                answer.Status = WebServiceStatus.Failure;
                answer.Message = ex.Message;
            }
            Program.Log("scanresults " + answer.Status + " " + answer.Updates.Count + " updates"
                + (answer.Message == null ? "" : " (" + OneLine(answer.Message) + ")"));
            return XmlReply(Serialize(answer));
        }

        /// <summary>
        /// One ApplicationUpdate per catalog release of every requested program the catalog knows.
        /// </summary>
        private List<ApplicationUpdate> ComputeUpdates(ScanResultsRequest request, Catalog catalog)
        {
            List<ApplicationUpdate> updates = new List<ApplicationUpdate>();
            long size = File.Exists(this.installerPath) ? new FileInfo(this.installerPath).Length : 0;

            foreach (ScanResultsProgram found in request.Programs ?? new List<ScanResultsProgram>())
            {
                CatalogProgram program = found == null ? null : catalog.Find(found.Id);
                if (program == null)
                {
                    continue;
                }

                // The installed version: the first found file's, else the first registry value.
                string installed = "";
                string filePath = "";
                ScanResultsProgramFileResult file = (found.Files ?? new List<ScanResultsProgramFileResult>()).FirstOrDefault(f => f != null);
                if (file != null)
                {
                    installed = !string.IsNullOrEmpty(file.VerFvr) ? file.VerFvr : WebUtility.HtmlDecode(file.VerFv ?? "");
                    filePath = WebUtility.HtmlDecode(file.File ?? "");
                }
                else
                {
                    ScanResultsProgramRegistryResult registry = (found.Registry ?? new List<ScanResultsProgramRegistryResult>()).FirstOrDefault(r => r != null);
                    if (registry != null && registry.Values != null)
                    {
                        installed = registry.Values.Values.FirstOrDefault(v => !string.IsNullOrEmpty(v)) ?? "";
                    }
                }
                Version parsed = Catalog.ParseVersion(installed);
                Version installedVersion = parsed ?? new Version(0, 0, 0, 0);

                DateTime installedDate;
                CatalogRelease same = parsed == null ? null : program.Releases.Find(r => Catalog.ParseVersion(r.Version) == parsed);
                if (same != null)
                {
                    installedDate = same.Published;
                }
                else if (filePath.Length > 0 && File.Exists(filePath))
                {
                    installedDate = File.GetLastWriteTimeUtc(filePath);
                }
                else
                {
                    installedDate = DateTime.UtcNow;
                }

                foreach (CatalogRelease release in program.Releases)
                {
                    ApplicationUpdate update = new ApplicationUpdate();
                    update.ProgramID = program.Id;
                    update.FileID = release.FileId;
                    update.Title = program.Title + " " + release.Version;
                    update.IconURL = "";
                    update.IsBeta = release.IsBeta;
                    update.HasUpdate = Catalog.ParseVersion(release.Version) > installedVersion;
                    update.DatePublished = release.Published;
                    update.InstalledDatePublished = installedDate;
                    update.ApplicationManagerIconData = "";
                    update.Size = size;
                    update.InstalledVersion = installed;
                    update.InstallationPath = FolderOf(filePath);
                    update.DownloadUrl = this.FileUrl(release.File);
                    updates.Add(update);
                }
            }
            return updates;
        }

        private Reply InstalledPrograms(byte[] body)
        {
            XDocument document;
            try
            {
                document = ParseXml(body);
            }
            catch (Exception ex)
            {
                Program.Log("installedprograms - (unreadable request: " + OneLine(ex.Message) + ")");
                return CoreReply("InstallerProgramsResponse", WebServiceStatus.Failure, "unreadable request: " + ex.Message);
            }
            XElement programs = FirstByLocalName(document.Root, "Programs");
            List<string> names = new List<string>();
            if (programs != null)
            {
                foreach (XElement app in programs.Elements())
                {
                    XElement name = app.Elements().FirstOrDefault(e => e.Name.LocalName == "Name");
                    names.Add(name == null || IsNil(name) ? "?" : name.Value);
                }
            }
            Program.Log("installedprograms " + names.Count + string.Concat(names.Select(n => " | " + OneLine(n))));
            return CoreReply("InstallerProgramsResponse", WebServiceStatus.Success, null);
        }

        private Reply InstallerFile()
        {
            if (!File.Exists(this.installerPath))
            {
                return TextReply(500, "the installer stand-in is missing: " + this.installerPath + "\n");
            }
            Reply reply = new Reply();
            reply.ContentType = "application/octet-stream";
            reply.Body = File.ReadAllBytes(this.installerPath);
            return reply;
        }

        private string FileUrl(string name)
        {
            return this.baseUrl + "files/" + Uri.EscapeDataString(name);
        }

        /// <summary>
        /// The folder part of a Windows or Unix path, whatever this machine's separator is.
        /// </summary>
        private static string FolderOf(string path)
        {
            int last = path.LastIndexOfAny(new char[] { '\\', '/' });
            return last < 0 ? "" : path.Substring(0, last == 0 || (last == 2 && path[1] == ':') ? last + 1 : last);
        }

        private static bool Is(string path, string route)
        {
            return string.Equals(path, route, StringComparison.OrdinalIgnoreCase);
        }

        private static byte[] ReadBody(HttpListenerRequest request)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }

        private static XDocument ParseXml(byte[] body)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(new MemoryStream(body), settings))
            {
                return XDocument.Load(reader);
            }
        }

        private static XElement FirstByLocalName(XElement root, string localName)
        {
            return root.DescendantsAndSelf().FirstOrDefault(e => e.Name.LocalName == localName);
        }

        private static bool IsNil(XElement element)
        {
            return (string)element.Attribute(XName.Get("nil", InstanceNs)) == "true";
        }

        private static byte[] Serialize<T>(T value)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                new DataContractSerializer(typeof(T)).WriteObject(buffer, value);
                return buffer.ToArray();
            }
        }

        /// <summary>
        /// Writes an answer of one of the app's own (Core) entity types as DataContractSerializer
        /// would: the root in the Core namespace, then the base class members Message and Status
        /// in the Shared namespace (WebServiceResponseBase lives there), then the type's own
        /// members, given as name/value pairs in alphabetical order; a null value is i:nil.
        /// </summary>
        private static Reply CoreReply(string typeName, WebServiceStatus status, string message, params string[] members)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.OmitXmlDeclaration = true;
            using (MemoryStream buffer = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(buffer, settings))
                {
                    writer.WriteStartElement("", typeName, CoreNs);
                    writer.WriteAttributeString("xmlns", "i", null, InstanceNs);
                    WriteMember(writer, "Message", SharedNs, message);
                    WriteMember(writer, "Status", SharedNs, status.ToString());
                    for (int i = 0; i + 1 < members.Length; i += 2)
                    {
                        WriteMember(writer, members[i], CoreNs, members[i + 1]);
                    }
                    writer.WriteEndElement();
                }
                return XmlReply(buffer.ToArray());
            }
        }

        private static void WriteMember(XmlWriter writer, string name, string ns, string value)
        {
            writer.WriteStartElement("", name, ns);
            if (value == null)
            {
                writer.WriteAttributeString("i", "nil", InstanceNs, "true");
            }
            else
            {
                writer.WriteString(value);
            }
            writer.WriteEndElement();
        }

        private static Reply XmlReply(byte[] body)
        {
            Reply reply = new Reply();
            reply.Body = body;
            return reply;
        }

        private static Reply TextReply(int statusCode, string text)
        {
            Reply reply = new Reply();
            reply.StatusCode = statusCode;
            reply.ContentType = "text/plain; charset=utf-8";
            reply.Body = Encoding.UTF8.GetBytes(text);
            return reply;
        }
    }
}
