/*
 * Fetches a small XML ad feed and shows it on an adpanel. update reads title, content, imageurl,
 * panelurl and addurl into static fields and falls back to a "No Internet connection?" title when
 * nothing was read. It then applies the result on the panel's UI thread, and ad_Click later opens
 * addurl from the same fields. update2 chooses the thread that update runs on.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace test
{
    class adrotate
    {
        /// <summary>
        /// Shared by update and ad_Click, so a click opens the addurl from the most recent update.
        /// </summary>
        static string title = "", content = "", imageurl = "", panelurl = "", addurl = "";
        static string xmlUrl = "http://link.example/?l=s-winter-ads";
        static bool downloadsucces = false;
        private delegate void process(adpanel t);
        /// <summary>
        /// On a worker thread the feed is read there and update marshals only the panel's changes;
        /// on the UI thread Invoke runs the call directly, and any failure, such as a panel with
        /// no handle, is swallowed there.
        /// </summary>
        public static void update2(adpanel t)
        {
            if (t.InvokeRequired)
            {
                update(t);
            }
            else
            {
                try
                {
                    process p = new process(update);
                    t.Invoke(p, new object[] { t });
                }
                catch { }
            }
        }
        public static void update(adpanel t)
        {
            // Cleared first so a value from an earlier feed never survives when the new feed lacks
            // that element.
            title = "";
            content = "";
            imageurl = "";
            panelurl = "";
            addurl = "";
            //get url xml
            XmlTextReader reader = null;

            try
            {
                reader = new XmlTextReader(xmlUrl);
                reader.DtdProcessing = DtdProcessing.Ignore;

                // Move to the first element.
                reader.MoveToContent();

                // Read the entire document.
                string sNodeSet = "";
                // Only a document whose root element is appinfo is read; any other root leaves
                // downloadsucces false and shows the fallback.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "appinfo")
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // Remembers the latest element name so the next text node is filed
                            // under it; text inside unknown elements is ignored.
                            sNodeSet = reader.Name;
                        }
                        else
                        {
                            if (reader.NodeType == XmlNodeType.Text && reader.HasValue)
                            {
                                switch (sNodeSet)
                                {
                                    case "title":
                                        title = reader.Value;
                                        break;
                                    case "content":
                                        content = reader.Value;
                                        break;
                                    case "imageurl":
                                        imageurl = reader.Value;
                                        break;
                                    case "panelurl":
                                        panelurl = reader.Value;
                                        break;
                                    case "addurl":
                                        addurl = reader.Value;
                                        break;
                                }
                            }
                            // Set by any non-element node inside appinfo, even an end tag. For
                            // example, <appinfo><title>Hi</title></appinfo> counts as success.
                            downloadsucces = true;
                        }
                    }
                }

            }
            catch (Exception)
            {
                downloadsucces = false;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            if (downloadsucces == false)
            {
                title = "No Internet connection?";
                content = "";
                imageurl = "";
                panelurl = "";
                addurl = "";
            }
            // Reset so the next call again starts from failure.
            downloadsucces = false;

            // Runs on the panel's UI thread and blocks until it finishes; Invoke needs the panel's
            // handle to exist.
            t.Invoke((MethodInvoker)delegate
            {
                t.panel2.Visible = true;
                //set defaults
                t.label1.Click -= new EventHandler(ad_Click);
                t.pictureBox1.Click -= new EventHandler(ad_Click);

                //change content
                t.label1.Text = title;
                t.label2.Text = content;
                // With no image the picture panel is hidden, and ImageLocation keeps its previous
                // value.
                if (imageurl == "")
                {
                    t.panel2.Visible = false;
                }
                else
                {
                    t.pictureBox1.ImageLocation = imageurl;
                }
                if (addurl != "")
                {
                    t.label1.Click += new EventHandler(ad_Click);
                    t.pictureBox1.Click += new EventHandler(ad_Click);
                }

                t.panel1.Visible = true;
                t.Visible = true;
            });
        }

        private static void ad_Click(object sender, EventArgs e)
        {
            try
            {
                // Only http and https addresses are opened; anything else, including an empty
                // string, is ignored.
                if (addurl.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || addurl.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    System.Diagnostics.Process.Start(addurl);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }
    }
}
