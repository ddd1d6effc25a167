using System;
using System.Net;
using System.Xml;

namespace PelsaRix.ErrorHandling
{
    /// <summary>
    /// Files reports with the bug tracker through its ScoutSubmit form.
    /// </summary>
    public static class FogBugz
    {
        /// <summary>
        /// Posts a report to the tracker at url. Every string must already be URL-encoded. Returns
        /// the text of the answer's Success element; an Error answer throws.
        /// </summary>
        public static string Submit(string url, string title, string userName, string project, string area,
            string description, string email, string defaultMessage, bool forceNewBug)
        {
            string form = "ScoutUserName=" + userName + "&ScoutProject=" + project + "&ScoutArea=" + area
                + "&Description=" + title + "&Extra=" + description + "&Email=" + email
                + "&ScoutDefaultMessage=" + defaultMessage + "&ForceNewBug=" + (forceNewBug ? "1" : "0");

            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                XmlDocument answer = new XmlDocument();
                answer.LoadXml(client.UploadString(url, form));

                XmlNode error = answer.SelectSingleNode("//Error");
                if (error != null)
                {
                    throw new ApplicationException(error.InnerText);
                }
                return answer.SelectSingleNode("//Success").InnerText;
            }
        }
    }
}
