/*
 * Tests adpanel and updatecheck against files under the folder named by the FEEDS variable. Each
 * case writes or deletes a feed file, shows the panel or calls the check, then reads back labels,
 * visibility, or the texts gathered by Ui.Answer. A local TcpListener, set as the default web
 * proxy, holds one feed reply for a second. Meanwhile a WinForms timer counts ticks, to show the
 * UI thread keeps running while the feed is read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace test.Tests
{
    /// <summary>The advert panel and the update check, against feeds written to the stand-in's folder.</summary>
    public class FeedTests
    {
        /// <summary>
        /// Read once when the type loads; if FEEDS is unset, Path.Combine throws and every test in
        /// the class fails.
        /// </summary>
        static readonly string Feeds = Environment.GetEnvironmentVariable("FEEDS");
        static readonly string Adverts = Path.Combine(Feeds, "s-winter-ads");
        static readonly string Updates = Path.Combine(Feeds, "s-bubbles-update-check");

        /// <summary>
        /// Adds a new adpanel to a new form, hides panel1, shows the form, and waits in Ui.Loaded
        /// for the panel's load, which starts the feed read.
        /// </summary>
        static adpanel ShowAdvert()
        {
            Form host = new Form();
            adpanel panel = new adpanel();
            host.Controls.Add(panel);
            panel.panel1.Visible = false;
            host.Show();
            Ui.Loaded(panel);
            return panel;
        }

        [Fact]
        public void Advert_shows_the_feed_and_only_an_addurl_makes_it_clickable()
        {
            Ui.Run(() =>
            {
                // texts gathers the dialogs shown, answered with OK, and the Process.Start calls;
                // exactly one entry after the click shows the click opened the link.
                List<string> texts = Ui.Answer("OK");
                new Bitmap(8, 8).Save(Path.Combine(Feeds, "ad.png"), ImageFormat.Png);
                File.WriteAllText(Adverts, "<appinfo><title>Winter sale</title><content>Half price</content><imageurl>http://link.example/ad.png</imageurl><addurl>http://link.example/?l=s-sale</addurl></appinfo>");
                adpanel panel = ShowAdvert();
                Assert.Equal("Winter sale", panel.label1.Text);
                Assert.Equal("Half price", panel.label2.Text);
                Assert.True(panel.panel2.Visible);
                Assert.True(Ui.Pump(() => panel.pictureBox1.Image != null));
                Ui.Call(panel.pictureBox1, "OnClick", EventArgs.Empty);
                Assert.True(Ui.Pump(() => texts.Count == 1), "the click did not reach Process.Start");

                File.WriteAllText(Adverts, "<appinfo><title>Spring</title><content>Soon</content></appinfo>");
                panel = ShowAdvert();
                Assert.Equal("Soon", panel.label2.Text);
                // Without an addurl the picture side stays hidden, and a click on the title adds
                // nothing to texts even after 300 ms.
                Assert.False(panel.panel2.Visible);
                Ui.Call(panel.label1, "OnClick", EventArgs.Empty);
                Ui.Pump(300);
                Assert.Single(texts);

                File.Delete(Adverts);
                panel = ShowAdvert();
                Assert.Equal("No Internet connection?", panel.label1.Text);
                Assert.Equal("", panel.label2.Text);
                Assert.False(panel.panel2.Visible);

                // The panel's work reads the feed off the UI thread, which goes on meanwhile.
                TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
                proxy.Start();
                // held stays -1 until the proxy task finishes. ticks is bumped by the UI timer and
                // read from that task, so held counts the 50 ms ticks run during the one-second
                // hold, about 20 when the UI stays free.
                int ticks = 0, held = -1;
                Task.Run(() =>
                {
                    using (TcpClient client = proxy.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        stream.Read(new byte[4096], 0, 4096);
                        int at = ticks;
                        Thread.Sleep(1000);
                        held = ticks - at;
                        byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\n\r\n<appinfo><title>Slow</title></appinfo>");
                        stream.Write(reply, 0, reply.Length);
                    }
                });
                IWebProxy proxied = WebRequest.DefaultWebProxy;
                // Pointing the default web proxy at the listener routes a WebRequest fetch there;
                // the finally block restores the old proxy so later requests are not sent to it.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => ticks++;
                timer.Start();
                try
                {
                    // DoWork is called on a new plain thread, so the pump below keeps serving the
                    // timer while the request waits.
                    new Thread(() => Ui.Call(panel, "backgroundWorker1_DoWork", null, null)).Start();
                    Assert.True(Ui.Pump(() => panel.label1.Text == "Slow"));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxied;
                    timer.Stop();
                    proxy.Stop();
                }
                Assert.True(held > 0, "the UI stopped while the feed was read");
            });
        }

        [Fact]
        public void Update_check_reports_a_newer_version_the_same_version_and_a_failure()
        {
            Ui.Run(() =>
            {
                List<string> texts = Ui.Answer("No");
                try
                {
                    File.WriteAllText(Updates, "<appinfo><version>3.1</version><url>http://link.example/?l=s-new</url><about>snow</about></appinfo>");
                    updatecheck.update();
                    File.WriteAllText(Updates, "<appinfo><version>3.0</version></appinfo>");
                    updatecheck.update();
                    updatecheck.updatesilent();
                    File.Delete(Updates);
                    updatecheck.update();
                    updatecheck.updatesilent();
                    // Five calls give three messages: update reports newer, same and 404, while
                    // updatesilent stays quiet at 3.0 and on a missing file. At 4.0 it does
                    // report.
                    Assert.Equal(3, texts.Count);
                    Assert.StartsWith("New version found!\nYour version: 3.0.0.0.\nNewest version: 3.1.", texts[0]);
                    Assert.Contains("snow", texts[0]);
                    Assert.Equal("Your version: 3.0.0.0  is up to date.", texts[1]);
                    Assert.Contains("404", texts[2]);
                    File.WriteAllText(Updates, "<appinfo><version>4.0</version></appinfo>");
                    updatecheck.updatesilent();
                    Assert.StartsWith("New version found!", texts[3]);
                }
                finally
                {
                    File.Delete(Updates);
                }
            });
        }
    }
}
