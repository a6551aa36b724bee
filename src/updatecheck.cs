/*
 * Checks an XML feed for a newer release of the running assembly. Both methods read version, url
 * and about under an appinfo root and compare the feed version with
 * Assembly.GetExecutingAssembly's version. When the feed is newer, they offer to open url with the
 * default handler. update reports errors and up-to-date results in message boxes; updatesilent
 * shows nothing unless it finds a newer version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;

namespace test
{
    public static class updatecheck
    {
        public static void update()
        {
            string url="";
            Version newVersion=null;
            string about = "";
            string xmlUrl = "http://link.example/?l=s-bubbles-update-check";
            

                XmlTextReader textReader = null;

                try
                {
                    textReader = new XmlTextReader(xmlUrl);
                    // The DTD is skipped rather than processed, so a DOCTYPE in the feed is not
                    // expanded.
                    textReader.DtdProcessing = DtdProcessing.Ignore;

                    // Move to the first element.
                    textReader.MoveToContent();

                    // Read the entire document.
                    string sNodeSet = "";
                    if (textReader.NodeType == XmlNodeType.Element && textReader.Name == "appinfo")
                    {
                        while (textReader.Read())
                        {
                            if (textReader.NodeType == XmlNodeType.Element)
                            {
                                sNodeSet = textReader.Name;
                            }
                            else if (textReader.NodeType == XmlNodeType.Text && textReader.HasValue)
                            {
                                switch (sNodeSet)
                                {
                                    case "version":
                                        // The Version constructor throws on text it cannot parse,
                                        // which sends control to the catch below, where the
                                        // message is shown.
                                        newVersion = new Version(textReader.Value);
                                        break;
                                    case "url":
                                        url = textReader.Value;
                                        break;
                                    case "about":
                                        about = textReader.Value;
                                        break;
                                }
                            }
                        }
                    }
                    // A feed with no version element is treated as an error, so newVersion is
                    // never null at the comparison.
                    if (newVersion == null)
                        throw new FormatException("The update feed holds no version.");

                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                    return;
                }
                finally
                {
                    // Runs even after the return in the catch, so the reader is closed on every
                    // path.
                    if (textReader != null)
                        textReader.Close();
                }


                Version localV = Assembly.GetExecutingAssembly().GetName().Version;
                if (localV.CompareTo(newVersion) < 0) // test if local version is smaller then online version
                {
                    String str = String.Format("New version found!\nYour version: {0}.\nNewest version: {1}. \nAdded in this version: {2}. ",localV, newVersion, about);
                    if (DialogResult.Yes == MessageBox.Show(str + "\nWould you like to download this update?", "Check for updates", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        try
                        {
                            // Only http and https links are passed to Process.Start, and a failure
                            // to launch is swallowed.
                            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                                System.Diagnostics.Process.Start(url);
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Your version: " + localV.ToString() + "  is up to date.", "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.None);
                }

        }
        /// <summary>
        /// Same check as update, but any read or parse failure returns with no message, and an
        /// up-to-date result shows nothing.
        /// </summary>
        public static void updatesilent()
        {
            string url = "";
            Version newVersion = null;
            string about = "";
            string xmlUrl = "http://link.example/?l=s-bubbles-update-check";


            XmlTextReader textReader = null;

            try
            {
                textReader = new XmlTextReader(xmlUrl);
                textReader.DtdProcessing = DtdProcessing.Ignore;

                // Move to the first element.
                textReader.MoveToContent();

                // Read the entire document.
                string sNodeSet = "";
                if (textReader.NodeType == XmlNodeType.Element && textReader.Name == "appinfo")
                {
                    while (textReader.Read())
                    {
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            sNodeSet = textReader.Name;
                        }
                        else if (textReader.NodeType == XmlNodeType.Text && textReader.HasValue)
                        {
                            switch (sNodeSet)
                            {
                                case "version":
                                    // An unparsable version throws here and ends the check
                                    // silently in the catch.
                                    newVersion = new Version(textReader.Value);
                                    break;
                                case "url":
                                    url = textReader.Value;
                                    break;
                                case "about":
                                    about = textReader.Value;
                                    break;
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {

                return;
            }
            finally
            {
                if (textReader != null)
                    textReader.Close();
            }


            Version    localV = Assembly.GetExecutingAssembly().GetName().Version;
            // If the feed had no version element, newVersion is null here; Version.CompareTo ranks
            // any version above null, so no prompt appears.
            if (localV.CompareTo(newVersion) < 0) // test if local version is smaller then online version
            {
                String str = String.Format("New version found!\nYour version: {0}.\nNewest version: {1}. \nAdded in this version: {2}. ", localV, newVersion, about);
                if (DialogResult.Yes == MessageBox.Show(str + "\nWould you like to download this update?", "Check for updates", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    try
                    {
                        if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                            System.Diagnostics.Process.Start(url);
                    }
                    catch
                    {
                    }
                }
            }

        }

    }
}
