/*
 * Tests for the tray icon, its menu items, the help and home-page links, and the per-pixel alpha
 * form. Each test runs its body on its own UI thread through Ui.Run. Private handlers and fields
 * are reached through Ui's reflection helpers. Message boxes are answered by the timer that
 * Ui.Answer starts, and their texts are collected so the tests can compare them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace test.Tests
{
    /// <summary>The tray icon and its menu, the links, and the per-pixel alpha form.</summary>
    public class TrayTests
    {
        [Fact]
        public void Tray_click_opens_one_dialog_menu_opens_a_window_and_exit_ends()
        {
            Ui.Run(() =>
            {
                Mainform main = new Mainform();
                main.Show();
                // Lets the new form handle half a second of messages, so the bubbles it creates
                // exist by the time exit is tested.
                Ui.Pump(500);
                MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                List<Settings> seen = null;
                // This WinForms timer ticks on the UI thread. It can only run while the first tray
                // click's dialog pumps messages, and there it clicks the tray again. The assertion
                // after the call expects just one Settings window from the two clicks.
                Timer timer = new Timer { Interval = 500 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    Ui.Call(main, "OnTrayIcon", null, left);
                    seen = Application.OpenForms.OfType<Settings>().ToList();
                    Ui.Loaded(seen[0]);
                    seen[0].Close();
                };
                timer.Start();
                // The assertion that follows reads seen, so this call has to return only after the
                // tick has closed the dialog.
                Ui.Call(main, "OnTrayIcon", null, left);
                Assert.Single(seen);
                Assert.False(Globalspace.dialog);

                Ui.Click(main, "settingsToolStripMenuItem");
                Settings window = Application.OpenForms.OfType<Settings>().Single();
                Ui.Loaded(window);
                // Unlike a tray click, the menu item opens a window that is shown but not modal.
                Assert.True(window.Visible && !window.Modal);
                window.Close();

                // The bubbles are taken before exit, while they are still alive; exit must dispose
                // every one, hide the tray icon and dispose the main form.
                List<Form> bubbles = Mainform.list.Cast<Form>().Where(f => !f.IsDisposed).ToList();
                Assert.NotEmpty(bubbles);
                Ui.Click(main, "exitToolStripMenuItem");
                Assert.All(bubbles, b => Assert.True(b.IsDisposed));
                Assert.False(Ui.Field<NotifyIcon>(main, "notifyIcon1").Visible);
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void Every_link_reaches_Process_Start_and_shows_its_failure()
        {
            Ui.Run(() =>
            {
                List<string> texts = Ui.Answer("OK");
                Mainform main = new Mainform();
                Ui.Click(main, "helpToolStripMenuItem");
                Ui.Click(main, "homePageToolStripMenuItem");
                Settings settings = new Settings();
                settings.Show();
                Ui.Loaded(settings);
                Ui.Field<TabControl>(settings, "tabControl1").SelectedIndex = 1;
                // These six buttons plus the two menu items give the eight failure texts.
                foreach (string button in new[] { "help", "feedback", "homepage", "kryptonButton3", "kryptonButton8", "kryptonButton12" })
                {
                    Ui.Click(settings, button);
                }
                // Mono 6.8 can't start a URL on Linux; each handler shows that failure.
                Assert.Equal(Enumerable.Repeat("Cannot find the specified file", 8), texts);
                settings.Close();
                main.deleteall();
                main.Dispose();
            });
        }

        /// <summary>
        /// Subclass whose Send passes a bare message straight to the protected WndProc, with zero
        /// parameters, so the test can drive the form without real input.
        /// </summary>
        class AlphaForm : MyPerPixelAlphaForm
        {
            public void Send(int msg)
            {
                Message m = Message.Create(this.Handle, msg, IntPtr.Zero, IntPtr.Zero);
                this.WndProc(ref m);
            }
        }

        [Fact]
        public void Per_pixel_alpha_form_paints_on_hit_test_and_answers_clicks()
        {
            Ui.Run(() =>
            {
                List<string> texts = Ui.Answer("No");
                AlphaForm form = new AlphaForm();
                // It loads as a bubble does, with no error box.
                form.Show();
                form.Location = Point.Empty;
                // The form is moved to the screen origin, then the cursor is put at a fixed point
                // inside it before the hit-test message.
                Cursor.Position = new Point(form.Left + 50, form.Top + 270);
                form.Send(0x84);
                Assert.NotNull(form.BackgroundImage);
                form.Send(0xA1);
                form.Send(0xA4);
                // The No answer turns down the quit question, so the form must stay open.
                Assert.Equal(new[] { "Click right button anywhere for quit dialog.", "Press Yes to quit." }, texts);
                Assert.False(form.IsDisposed);
                form.Dispose();
            });
        }
    }
}
