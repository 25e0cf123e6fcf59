/*
 * Asks the update server for the application's latest version and wraps the answer in an
 * UpdateDownloader. The version XML is fetched with a WebClient, text before its first '<' is
 * dropped, and it is parsed with external resolution disabled. A newer version can trigger a
 * second request for release notes, and a failure there is ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelmeBex.Resources.General;
using System.Net;
using System.Xml;

namespace Dashboard
{
    internal class UpdateFetcher
    {
        /// <summary>
        /// Each request URL is a resource format string filled with this base and the application
        /// title.
        /// </summary>
        private static readonly string BaseUri = Properties_Resources.UpdateBaseUri;

        private static string UpdateUri
        {
            get { return String.Format(Properties_Resources.UpdateUri, BaseUri, MainForm.AppTitle); }
        }

        private static string DownloadUri
        {
            get { return String.Format(Properties_Resources.DownloadUri, BaseUri, MainForm.AppTitle); }
        }

        private static string UpdateRichStatusUri
        {
            get { return String.Format(Properties_Resources.UpdateRichStatusUri, BaseUri, MainForm.AppTitle); }
        }

        // Fetches the latest version information from the update server
        internal static UpdateDownloader Fetch(bool includement = true)
        {
            // These defaults mean no update: the current version and no file name, returned as is
            // when no version node exists.
            bool newversion = false;
            Version latest = MainForm.AppVersion;
            string[] features = null;
            string RichStatus = null;
            String Status = null;
            using (WebClient wc = new WebClient())
            {
                string document = wc.DownloadString(UpdateUri);
                // Text before the first '<' would make LoadXml fail. An index of 0 or -1 leaves
                // the string unchanged, and a string with no '<' then fails to parse.
                int startlocation = document.IndexOf('<');
                if(startlocation > 0)
                {
                    document = document.Remove(0, startlocation);
                }
                XmlDocument xmldocument = new XmlDocument();
                xmldocument.XmlResolver = null;
                xmldocument.LoadXml(document);

                var latestVersionNode = xmldocument.SelectSingleNode("/latest/version");
                if (latestVersionNode != null)
                {
                    latest = new Version(latestVersionNode.InnerText);
                    // Versions compare component by component as numbers, so 1.10 counts as newer
                    // than 1.9.
                    newversion = (latest > MainForm.AppVersion);
                }

                var featuresNode = xmldocument.SelectSingleNode("/latest/features");
                if (featuresNode != null)
                {
                    var features1 = xmldocument.SelectNodes("/latest/features/feature");
                    if (features1 != null)
                    {
                        features = new string[features1.Count];
                        for (int i = 0; i < features1.Count; i++)
                        {
                            features[i] = features1[i].InnerText;
                            // The feature whose app attribute matches the fixed name becomes the
                            // download file name; with several matches the last one wins.
                            if( (features1[i].Attributes["app"] != null) && (features1[i].Attributes["app"].Value.Equals("OBDwiz")))
                            {
                                RichStatus = features[i];
                            }
                        }
                    }
                }
                if(newversion && includement)
                {
                    try
                    {
                        // A failure leaves Status null, which hides the release notes link.
                        Status = wc.DownloadString(UpdateRichStatusUri);
                    }
                    catch
                    {
                    }
                }
            }
            return new UpdateDownloader(newversion, latest, DownloadUri, RichStatus, Status);
        }
    }
}
