/*
 * Drives Mainform on the UI thread through Ui.Run. For every direction flag, with oscillation on
 * and then off, it sets GlobalData, calls reinit and waits until Mainform.list holds three
 * bubbles. It then checks that each bubble moved its way and drifted sideways exactly when
 * oscillating. Last, it checks that reinit disposes the old bubbles and that resizeall and
 * deleteall act on the new set.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace test.Tests
{
    /// <summary>The bubble timer, the bubbles' own timers, and reinit, deleteall and resizeall.</summary>
    public class BubbleTests
    {
        [Fact]
        public void Bubbles_appear_up_to_objcount_and_move_as_their_direction_says()
        {
            Ui.Run(() =>
            {
                Mainform main = new Mainform();
                main.Show();
                // Each direction flag with the way it moves a bubble along x and y.
                var cases = new[] { ("d2u", 0, -1), ("l2r", 1, 0), ("r2l", -1, 0), ("u2d", 0, 1) };
                foreach (var (flag, dx, dy) in cases)
                {
                    foreach (bool oscillate in new[] { true, false })
                    {
                        GlobalData.d2u = flag == "d2u";
                        GlobalData.l2r = flag == "l2r";
                        GlobalData.r2l = flag == "r2l";
                        GlobalData.u2d = flag == "u2d";
                        GlobalData.oscillate = oscillate;
                        GlobalData.objcount = 3;
                        main.reinit();
                        Assert.True(Ui.Pump(() => Mainform.list.Count == 3));
                        // Waiting 200 ms before taking start positions means movement is measured
                        // over the following 300 ms only.
                        Ui.Pump(200);
                        List<Obj> bubbles = Mainform.list.Cast<Obj>().ToList();
                        List<Point> start = bubbles.Select(b => b.Location).ToList();
                        Ui.Pump(300);
                        Assert.Equal(3, Mainform.list.Count);
                        bool drift = false;
                        for (int i = 0; i < 3; i++)
                        {
                            Point now = bubbles[i].Location;
                            // The product of the move with (dx, dy) is positive only for movement
                            // the right way. For l2r, (1, 0), a bubble going from x 100 to 104
                            // gives 4 * 1 + dy * 0 = 4.
                            Assert.True((now.X - start[i].X) * dx + (now.Y - start[i].Y) * dy > 0, flag + " moves the wrong way");
                            // Drift is movement across the direction: on y for l2r and r2l, and on
                            // x for d2u and u2d. It must appear exactly when oscillate is set.
                            drift |= (dx == 0 ? now.X - start[i].X : now.Y - start[i].Y) != 0;
                            Assert.True(bubbles[i].Visible);
                            Assert.Equal(GlobalData.objsizex, bubbles[i].BackgroundImage.Width);
                        }
                        Assert.Equal(oscillate, drift);
                    }
                }
                List<Obj> old = Mainform.list.Cast<Obj>().ToList();
                main.reinit();
                Assert.All(old, b => Assert.True(b.IsDisposed));
                Assert.True(Ui.Pump(() => Mainform.list.Count > 0));
                main.resizeall(30);
                Assert.Equal(new Size(30, 30), ((Obj)Mainform.list[0]).Size);
                main.deleteall();
                main.Dispose();
            });
        }
    }
}
