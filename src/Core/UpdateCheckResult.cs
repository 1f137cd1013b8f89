/*
 * Turns an update-check XML reply into an UpdateCheckResult carrying the reply's guid, message and
 * list of application updates. As a side effect it stores the reply's image server root on
 * ApplicationManager. FromXML reads the root's attributes first, then each res element in document
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using WellaVio.Shared.Entities.Service;


namespace WellaVio.AppManager.Core
{
    public class UpdateCheckResult
    {
        public string Message { get; set; }
        public string GUID { get; set; }
        public ApplicationUpdate[] Updates { get; set; }
        public DateTime Timestamp { get; set; }


        public static UpdateCheckResult FromXML(string xml)
        {
            var result = new UpdateCheckResult();
            
            var xdoc = new XmlDocument();
            // A null resolver stops LoadXml from fetching external DTDs or entities named in the
            // reply.
            xdoc.XmlResolver = null;
            xdoc.LoadXml(xml);
            var resultsNode = xdoc.SelectSingleNode("/fhresults");
            // A missing fhresults root, guid or image_server attribute, or message child throws
            // NullReferenceException instead of giving a partial result.
            result.GUID = resultsNode.Attributes["guid"].Value;
			// Shared static state: each parse overwrites the value every other reader sees.
			ApplicationManager.ImageServerRootURL = resultsNode.Attributes["image_server"].Value;
            result.Message = resultsNode.SelectSingleNode("message").InnerText;

            var resNodes = resultsNode.SelectNodes("res");
            // With no res elements the loop adds nothing and Updates becomes an empty array.
            if (resNodes != null)
            {
                var updlist = new List<ApplicationUpdate>();
                foreach (XmlNode n in resNodes)
                {
                    var upd = new ApplicationUpdate();
                    // int.Parse throws FormatException on non-numeric pid or fid text.
                    upd.ProgramID = int.Parse(n.SelectSingleNode("pid").InnerText);
                    upd.FileID = int.Parse(n.SelectSingleNode("fid").InnerText);
                    upd.Title = n.SelectSingleNode("title").InnerText;
                    upd.IconURL = n.SelectSingleNode("icon").InnerText;
					// Convert.ToBoolean accepts only "true" or "false" in any letter case, so text
					// such as "1" throws FormatException.
					upd.IsBeta = Convert.ToBoolean(n.SelectSingleNode("beta").InnerText);
                    updlist.Add(upd);
                }

                result.Updates = updlist.ToArray();
            }

            return result;
        }
    }
}
