/*
 * Starts the built program as a separate process in a fresh home folder and watches the X display
 * from outside. xwininfo lists the window tree, where 20x20 windows are counted as bubbles, and
 * xdotool finds the Settings window by its title. Each run is killed after a fixed wait.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Xunit;

namespace test.Tests
{
    /// <summary>Start and the command line, through the built program as its users start it.</summary>
    public class StartTests
    {
        /// <summary>
        /// Counts window-tree lines with a 20 by 20 geometry at any position; any other window of
        /// that size counts as well.
        /// </summary>
        static int BubbleWindows()
        {
            return Ui.Output("xwininfo", "-root -tree").Split('\n').Count(line => line.Contains(" 20x20+"));
        }

        [Fact]
        public void Start_keeps_running_writes_the_default_settings_and_floats_bubbles()
        {
            string home = Ui.NewHome();
            int before = BubbleWindows();
            using (Process program = Ui.Start(home))
            {
                Thread.Sleep(5000);
                Assert.False(program.HasExited);
                Assert.True(BubbleWindows() > before);
                program.Kill();
            }
            using (Stream file = File.OpenRead(Path.Combine(home, "Bubbles_at_the_desktop.engine")))
            {
                GlobalD saved = (GlobalD)new BinaryFormatter().Deserialize(file);
                Assert.Equal(20, saved.objcount);
                Assert.True(saved.l2r && saved.oscillate && saved.showstartup);
            }
        }

        [Fact]
        public void Command_line_s_starts_bubbles_only_when_set_and_f_opens_settings()
        {
            foreach (bool showstartup in new[] { false, true })
            {
                string home = Ui.NewHome();
                using (Stream file = File.Create(Path.Combine(home, "Bubbles_at_the_desktop.engine")))
                {
                    // Only showstartup is set and the rest of GlobalD keeps its defaults, so
                    // showstartup alone decides whether -s shows bubbles.
                    new BinaryFormatter().Serialize(file, new GlobalD { showstartup = showstartup });
                }
                int before = BubbleWindows();
                using (Process program = Ui.Start(home, "-s"))
                {
                    Thread.Sleep(4000);
                    Assert.Equal(showstartup, BubbleWindows() > before);
                    program.Kill();
                }
                // Gives the killed process's windows time to close before the next count.
                Thread.Sleep(500);
            }
            using (Process program = Ui.Start(Ui.NewHome(), "-f"))
            {
                Assert.True(Ui.Pump(() => Ui.Output("xdotool", "search --name \"Bubbles at the Desktop - Settings\"").Trim() != "", 15000));
                program.Kill();
            }
        }
    }
}
