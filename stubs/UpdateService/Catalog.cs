// Stands in for the product's update service: its catalog of programs and releases, read from a
// plain XML file (see catalog.xml) instead of the real service's database.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace WellaVio.UpdateService
{
    public class CatalogRelease
    {
        public int FileId { get; set; }

        public string Version { get; set; }

        public bool IsBeta { get; set; }

        /// <summary>
        /// UTC.
        /// </summary>
        public DateTime Published { get; set; }

        public string File { get; set; }
    }

    public class CatalogProgram
    {
        public int Id { get; set; }

        public string Title { get; set; }

        public string DetectionXml { get; set; }

        public List<CatalogRelease> Releases { get; set; }
    }

    public class Catalog
    {
        public string AppVersion { get; set; }

        public string AppSetup { get; set; }

        public List<CatalogProgram> Programs { get; set; }

        /// <summary>
        /// Reads the catalog (appSetup defaults to WellaVioAppManagerSetup.exe); throws with a
        /// message naming the problem when the file is missing or malformed.
        /// </summary>
        public static Catalog Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            if (root.Name.LocalName != "catalog")
            {
                throw new FormatException("catalog: the root element is <" + root.Name.LocalName + ">, not <catalog>");
            }

            Catalog catalog = new Catalog();
            catalog.AppVersion = Required(root, "appVersion");
            CheckVersion(catalog.AppVersion, "appVersion");
            catalog.AppSetup = (string)root.Attribute("appSetup");
            if (string.IsNullOrEmpty(catalog.AppSetup))
            {
                catalog.AppSetup = "WellaVioAppManagerSetup.exe";
            }
            catalog.Programs = new List<CatalogProgram>();

            foreach (XElement p in root.Elements("program"))
            {
                CatalogProgram program = new CatalogProgram();
                program.Id = ParseInt(Required(p, "id"), "program id");
                program.Title = Required(p, "title");
                XElement detection = p.Element("detection");
                if (detection == null)
                {
                    throw new FormatException("catalog: program " + program.Id + " has no <detection>");
                }
                program.DetectionXml = detection.Value.Trim();
                program.Releases = new List<CatalogRelease>();

                foreach (XElement r in p.Elements("release"))
                {
                    string what = "program " + program.Id + " release";
                    CatalogRelease release = new CatalogRelease();
                    release.FileId = ParseInt(Required(r, "fileId"), what + " fileId");
                    release.Version = Required(r, "version");
                    CheckVersion(release.Version, what + " version");
                    release.IsBeta = string.Equals((string)r.Attribute("beta"), "true", StringComparison.OrdinalIgnoreCase);
                    string published = Required(r, "published");
                    DateTime date;
                    if (!DateTime.TryParse(published, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out date))
                    {
                        throw new FormatException("catalog: " + what + " published \"" + published + "\" is not a date");
                    }
                    release.Published = date;
                    release.File = Required(r, "file");
                    program.Releases.Add(release);
                }
                catalog.Programs.Add(program);
            }
            return catalog;
        }

        public CatalogProgram Find(int id)
        {
            return this.Programs.Find(p => p.Id == id);
        }

        /// <summary>
        /// Parses "1", "1.2", "1.2.3" or "1.2.3.4" (surrounding blanks allowed) with the missing parts
        /// as 0, so that "1.5" equals "1.5.0.0". Anything else gives null.
        /// </summary>
        public static Version ParseVersion(string text)
        {
            if (text == null)
            {
                return null;
            }
            string[] parts = text.Trim().Split('.');
            if (parts.Length > 4)
            {
                return null;
            }
            int[] numbers = new int[4];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!int.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out numbers[i]))
                {
                    return null;
                }
            }
            return new Version(numbers[0], numbers[1], numbers[2], numbers[3]);
        }

        private static void CheckVersion(string text, string what)
        {
            if (ParseVersion(text) == null)
            {
                throw new FormatException("catalog: " + what + " \"" + text + "\" is not a version");
            }
        }

        private static string Required(XElement element, string attribute)
        {
            string value = (string)element.Attribute(attribute);
            if (string.IsNullOrEmpty(value))
            {
                throw new FormatException("catalog: <" + element.Name.LocalName + "> without " + attribute);
            }
            return value;
        }

        private static int ParseInt(string text, string what)
        {
            int value;
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw new FormatException("catalog: " + what + " \"" + text + "\" is not a number");
            }
            return value;
        }
    }
}
