/*
 * Tests the Settings dialog and the settings file round trip. It sets GlobalData, opens the
 * dialog, and reads its private controls through Ui.Field to check they mirror GlobalData. It then
 * changes controls and clicks buttons, checking GlobalData and the BinaryFormatter file at
 * Ui.Settingsfile. Further cases write that file directly and build a Mainform to check the values
 * load. They also check that an unreadable file, including one holding another serializable type,
 * is reported and deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace test.Tests
{
    /// <summary>The Settings dialog, and the settings file it writes and Mainform reads.</summary>
    public class SettingsTests
    {
        /// <summary>
        /// The direction boxes in the order d2u, r2l, u2d, l2r, as the expectations show: ticking
        /// kryptonCheckBox3 sets r2l, r2lo ticks the second box, and reset's l2r ticks the fourth.
        /// </summary>
        static readonly string[] Boxes = { "kryptonCheckBox2", "kryptonCheckBox3", "kryptonCheckBox4", "kryptonCheckBox5" };

        /// <summary>
        /// Reads the file the last click wrote; the cast throws if it holds anything but a GlobalD.
        /// </summary>
        static GlobalD Saved()
        {
            using (Stream file = File.OpenRead(Ui.Settingsfile))
            {
                return (GlobalD)new BinaryFormatter().Deserialize(file);
            }
        }

        static Settings Open()
        {
            Settings settings = new Settings();
            settings.Show();
            Ui.Loaded(settings);
            return settings;
        }

        static bool[] Ticked(Settings settings)
        {
            return Boxes.Select(name => Ui.Field<CheckBox>(settings, name).Checked).ToArray();
        }

        [Fact]
        public void Settings_shows_the_settings_applies_and_resets()
        {
            Ui.Run(() =>
            {
                // Mainform is built first because its constructor loads settings into GlobalData;
                // the values set after it are the ones the dialog must show.
                Mainform main = new Mainform();
                GlobalData.objcount = 7;
                GlobalData.objspeed = 12;
                GlobalData.d2u = true;
                GlobalData.l2r = GlobalData.r2l = GlobalData.u2d = false;
                GlobalData.oscillate = false;
                GlobalData.showstartup = false;
                GlobalData.dir = direction.d2u;
                Settings settings = Open();
                TrackBar count = Ui.Field<TrackBar>(settings, "kryptonTrackBar5");
                TrackBar speed = Ui.Field<TrackBar>(settings, "kryptonTrackBar6");
                Label label = Ui.Field<Label>(settings, "kryptonLabel10");
                CheckBox startup = Ui.Field<CheckBox>(settings, "kryptonCheckBox1");
                RadioButton on = Ui.Field<RadioButton>(settings, "kryptonRadioButton3");
                RadioButton off = Ui.Field<RadioButton>(settings, "kryptonRadioButton4");
                Assert.Equal(7, count.Value);
                Assert.Equal("7", label.Text);
                Assert.Equal(12, speed.Value);
                Assert.Equal(new[] { true, false, false, false }, Ticked(settings));
                Assert.True(off.Checked && !on.Checked && !GlobalData.oscillate);
                Assert.False(startup.Checked);

                // Ticking a box writes GlobalData at once, before any button is clicked; ticking
                // r2l leaves d2u set, so several directions can be on together.
                Ui.Field<CheckBox>(settings, "kryptonCheckBox3").Checked = true;
                Assert.True(GlobalData.r2l);
                on.PerformClick();
                Assert.True(GlobalData.oscillate);
                off.PerformClick();
                Assert.False(GlobalData.oscillate);
                count.Value = 9;
                Assert.Equal("9", label.Text);
                // kryptonButton2 applies: it stores GlobalData in the file, so saved objcount 9
                // comes from the track bar and speed 12 from before.
                Ui.Click(settings, "kryptonButton2");
                Assert.Equal(9, GlobalData.objcount);
                GlobalD saved = Saved();
                Assert.Equal(9, saved.objcount);
                Assert.Equal(12, saved.objspeed);
                Assert.True(saved.d2u && saved.r2l && !saved.l2r && !saved.u2d);
                Assert.False(saved.oscillate || saved.showstartup);
                Assert.Equal(direction.d2u, saved.dir);

                // kryptonButton1 resets to 20 bubbles, speed 5, and l2r with oscillation and
                // start-up on, and the file then stores dir u2d.
                Ui.Click(settings, "kryptonButton1");
                Assert.Equal(20, count.Value);
                Assert.Equal(5, speed.Value);
                Assert.Equal(new[] { false, false, false, true }, Ticked(settings));
                Assert.True(on.Checked && startup.Checked);
                Assert.True(GlobalData.l2r && GlobalData.oscillate && GlobalData.showstartup && !GlobalData.d2u && !GlobalData.r2l);
                Assert.Equal(20, GlobalData.objcount);
                saved = Saved();
                Assert.Equal(20, saved.objcount);
                Assert.Equal(5, saved.objspeed);
                Assert.True(saved.l2r && saved.oscillate && saved.showstartup && !saved.d2u && !saved.r2l);
                Assert.Equal(direction.u2d, saved.dir);
                settings.Close();
                main.deleteall();
                main.Dispose();
            });
        }

        [Fact]
        public void Setdirection_maps_an_o_direction_onto_its_box_and_Off()
        {
            Ui.Run(() =>
            {
                Mainform main = new Mainform();
                Settings settings = Open();
                // Setting dir to r2lo and calling setdirection ticks the r2l box, selects Off and
                // clears oscillate; applying still saves r2lo unchanged.
                GlobalData.dir = direction.r2lo;
                settings.setdirection();
                Assert.Equal(new[] { false, true, false, false }, Ticked(settings));
                Assert.True(Ui.Field<RadioButton>(settings, "kryptonRadioButton4").Checked);
                Assert.False(Ui.Field<RadioButton>(settings, "kryptonRadioButton3").Checked);
                Assert.False(GlobalData.oscillate);
                Ui.Click(settings, "kryptonButton2");
                Assert.Equal(direction.r2lo, Saved().dir);
                settings.Close();
                main.deleteall();
                main.Dispose();
            });
        }

        [Fact]
        public void Saved_settings_are_read_back_and_an_unreadable_file_is_deleted_with_its_error()
        {
            Ui.Run(() =>
            {
                using (Stream file = File.Create(Ui.Settingsfile))
                {
                    // Values such as 33 and u2do differ from the reset defaults, so the asserts
                    // show they came from the file.
                    new BinaryFormatter().Serialize(file, new GlobalD { objcount = 33, objspeed = 7, l2r = false, u2d = true, oscillate = false, showstartup = false, dir = direction.u2do });
                }
                Mainform main = new Mainform();
                Assert.Equal(33, GlobalData.objcount);
                Assert.Equal(7, GlobalData.objspeed);
                Assert.True(GlobalData.u2d && !GlobalData.l2r && !GlobalData.oscillate && !GlobalData.showstartup);
                Assert.Equal(direction.u2do, GlobalData.dir);
                main.deleteall();
                main.Dispose();
            });
            Ui.Run(() =>
            {
                // Text that is no BinaryFormatter stream makes the constructor show one message
                // ending in the restart hint and delete the file.
                File.WriteAllText(Ui.Settingsfile, "not settings");
                List<string> texts = Ui.Answer("OK");
                new Mainform().Dispose();
                Assert.EndsWith("\n Please restart Bubbles at the desktop", Assert.Single(texts));
                Assert.False(File.Exists(Ui.Settingsfile));

                // A file that holds some other type is unreadable too: that type is never built.
                using (Stream file = File.Create(Ui.Settingsfile))
                {
                    // Other's deserializing constructor sets Built. Built staying false shows the
                    // load rejects the type before building it, yet the file still yields a second
                    // message and is deleted.
                    new BinaryFormatter().Serialize(file, new Other());
                }
                new Mainform().Dispose();
                Assert.False(Other.Built);
                Assert.Equal(2, texts.Count);
                Assert.False(File.Exists(Ui.Settingsfile));
            });
        }

        /// <summary>
        /// A serializable type other than GlobalD whose deserializing constructor records that it
        /// ran.
        /// </summary>
        [Serializable]
        class Other : ISerializable
        {
            public static bool Built;

            public Other()
            {
            }

            Other(SerializationInfo info, StreamingContext context)
            {
                Built = true;
            }

            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
            }
        }
    }
}
