/*
 * Shows borderless bubble windows that use per-pixel alpha and drift across the primary screen's
 * working area. SetBitmap scales an image to GlobalData.objsizex by objsizey and passes it to
 * UpdateLayeredWindow, which only works because CreateParams adds the layered extended style. The
 * direction constructor attaches one of eight Tick handlers. Each tick stops the timer, steps
 * CurrentX and CurrentY, wraps them at the shared GlobalData screen limits, moves the window and
 * restarts the timer with an interval that may have changed. MyPerPixelAlphaForm uses the same
 * painting and handles hit-test and mouse messages itself, so the user can drag it and quit from
 * it.
 */
using System;
using System.Windows.Forms;


namespace test
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    /// <summary>
    /// Each instance is one bubble, painted once in its constructor and then moved only by the Tick
    /// handler attached there.
    /// </summary>
    public class Obj : Form
    {
        private IContainer components;
        /// <summary>
        /// The timer is created with components as its container, so Dispose(true) disposes it too.
        /// </summary>
        private Timer timer1;
     
        /// <summary>
        /// Paints at full strength: 255 is the largest byte, so SourceConstantAlpha leaves each
        /// pixel's own alpha unscaled.
        /// </summary>
        public  void SetBitmap(Bitmap bitmap)
        {
            SetBitmap(bitmap, 255);
        }
        /// <summary>
        /// Returns a new bitmap that the caller owns and must dispose, and leaves the source
        /// untouched. new Bitmap(width, height) is 32bpp ARGB, so the result still passes
        /// SetBitmap's format check. For example, a 64x64 image with sizes 17 and 17 gives a 17x17
        /// copy.
        /// </summary>
        public Bitmap ResizeBitmap(Bitmap b, int nWidth, int nHeight)
        {
            Bitmap result = new Bitmap(nWidth, nHeight);
            using (Graphics g = Graphics.FromImage(result))
            {

                g.DrawImage(b, 0, 0, nWidth, nHeight);
            }
            return result;
        }
        /// <summary>
        /// The bitmap must already be 32bpp ARGB, and this is checked before scaling. The caller
        /// keeps ownership of the bitmap it passed in: the parameter is reassigned to the scaled
        /// copy, and only that copy is disposed here. opacity scales every pixel's alpha, so 128
        /// draws an opaque pixel at about half strength.
        /// </summary>
        public void SetBitmap(Bitmap bitmap, byte opacity)
        {
            if (bitmap.PixelFormat != PixelFormat.Format32bppArgb)
            {
                throw new ApplicationException("The bitmap must be 32ppp with alpha-channel.");
            }
            // The screen DC is the destination reference for UpdateLayeredWindow, and the memory
            // DC holds the source bitmap; finally releases both on every path.
            IntPtr screenDc = Win32.GetDC(IntPtr.Zero);
            IntPtr memDc = Win32.CreateCompatibleDC(screenDc);
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr oldBitmap = IntPtr.Zero;
            try
            {
                bitmap = ResizeBitmap(bitmap, GlobalData.objsizex, GlobalData.objsizey);
                // GetHbitmap creates a GDI bitmap that the garbage collector does not free, so
                // DeleteObject in finally has to release it.
                hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
                // Disposing the scaled copy here does not affect hBitmap, which stays valid until
                // DeleteObject.
                bitmap.Dispose();
                // The previous bitmap is kept so it can be selected back before hBitmap is
                // deleted, because a GDI object should not be deleted while it is selected into a
                // DC.
                oldBitmap = Win32.SelectObject(memDc, hBitmap);
                Win32.Size newSize = new Win32.Size(GlobalData.objsizex, GlobalData.objsizey);
                Win32.Point topPos = new Win32.Point(0, 0);
                // Passing the current Left and Top keeps the window where it is, so this call
                // changes only its image and size.
                Win32.Point location = new Win32.Point(Left, Top);
                Win32.BLENDFUNCTION blend = default(Win32.BLENDFUNCTION);
                // BlendOp 0 is AC_SRC_OVER and AlphaFormat 1 is AC_SRC_ALPHA, so the bitmap's
                // per-pixel alpha decides transparency.
                blend.BlendOp = 0;
                blend.BlendFlags = 0;
                blend.SourceConstantAlpha = opacity;
                blend.AlphaFormat = 1;
                // The final 2 is ULW_ALPHA, so the blend function and not the colour key (the 0)
                // is used.
                Win32.UpdateLayeredWindow(Handle, screenDc, ref location, ref newSize, memDc, ref topPos, 0, ref blend, 2);
            }
            finally
            {
                Win32.ReleaseDC(IntPtr.Zero, screenDc);
                // hBitmap is still zero if scaling or GetHbitmap threw; in that case nothing was
                // selected, and only the DCs are released.
                if (hBitmap != IntPtr.Zero)
                {
                    Win32.SelectObject(memDc, oldBitmap);
                    Win32.DeleteObject(hBitmap);
                }
                Win32.DeleteDC(memDc);
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // 524288 is 0x80000, WS_EX_LAYERED; UpdateLayeredWindow fails on a window without
                // this style.
                createParams.ExStyle |= 524288;
                return createParams;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // Obj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(61, 47);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Obj";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.Obj_Load);
            this.ResumeLayout(false);

        }

        Random r = new Random();
        /// <summary>
        /// The vertical handlers map CurrentX and CurrentY to Left and Top. The horizontal ones
        /// (l2r, r2l and their o forms) use CurrentY as the travelling coordinate for Left and
        /// CurrentX for Top. Timer holds the next tick interval in milliseconds.
        /// </summary>
        int CurrentX, CurrentY,Timer;
        int ScreenHeight, ScreenWidth;
        /// <summary>
        /// Increment is the sideways step applied each tick, chosen again every 15 ticks as counted
        /// by Counter.
        /// </summary>
        int Increment = 1;
        int Counter = 0;        

        /// <summary>
        /// Attaches no Tick handler and paints no bitmap; MyPerPixelAlphaForm builds on this
        /// constructor and paints itself in WndProc.
        /// </summary>
        public Obj()
        {
            Timer = 10;
            InitializeComponent();
        }

        /// <summary>
        /// timer is raised by 10, so 5 gives a 15 ms interval once Obj_Load applies it. PosX
        /// becomes the starting CurrentX while CurrentY starts at 0, so the first tick moves the
        /// window away from where Obj_Load placed it.
        /// </summary>
        public Obj(direction dir,int opacity,int PosX,int timer)
        {
            Timer = timer + 10;
            CurrentX = PosX;
            InitializeComponent();

            // A direction outside the eight cases attaches no handler, so the timer runs but the
            // bubble never moves.
            switch (dir)
            {
                case direction.u2d: timer1.Tick += new EventHandler(timer_u2d); break;
                case direction.d2u: timer1.Tick += new EventHandler(timer_d2u); break;
                case direction.l2r: timer1.Tick += new EventHandler(timer_l2r); break;
                case direction.r2l: timer1.Tick += new EventHandler(timer_r2l); break;
                    
                case direction.u2do: timer1.Tick += new EventHandler(timer_u2do); break;
                case direction.d2uo: timer1.Tick += new EventHandler(timer_d2uo); break;
                case direction.l2ro: timer1.Tick += new EventHandler(timer_l2ro); break;
                case direction.r2lo: timer1.Tick += new EventHandler(timer_r2lo); break;
            }
            Bitmap bitmap = Properties.Resources.bubble_trans;
            // Convert.ToByte rounds half to even, so 127.5 becomes 128, about half strength.
            // SetBitmap reads Handle, which creates the window handle here, before the form is
            // shown.
            this.SetBitmap(bitmap, Convert.ToByte(127.5));
            // SetBitmap disposes only its scaled copy, so the bitmap fetched here is disposed by
            // this constructor.
            bitmap.Dispose();
        }

        private void Obj_Load(object sender, EventArgs e)
        {
            try
            {
                
                // Every bubble writes the same shared limits, taken from the primary screen's
                // working area, so all instances wrap at the same bounds.
                Rectangle workingScreen = Screen.PrimaryScreen.WorkingArea;
                ScreenWidth = workingScreen.Width;
                ScreenHeight = workingScreen.Height;
                
                GlobalData.slowerlimitx = 0;
                GlobalData.supperlimitx = ScreenWidth;

                GlobalData.slowerlimity = 0;
                GlobalData.supperlimity = ScreenHeight;

                this.Size = new System.Drawing.Size(20, 20);


                //Define the Interval
                timer1.Interval = Timer;
                
                // Random.Next's upper bound is exclusive, so a 1920-wide area gives Left from 0 to
                // 1919.
                this.Left = r.Next(GlobalData.slowerlimitx, GlobalData.supperlimitx); //setting random X Location,so that many objs appears at side
                timer1.Start();

                // The tick cannot run before this assignment, because the Forms timer fires
                // through the UI message loop, which is busy running this handler.
                this.Top = ScreenHeight;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Any failure here closes the form held in Globalspace.main after showing the
                // message.
                Globalspace.main.Close();
            }
        }

        /// <summary>
        /// Moves up 5 px per tick with sideways drift, and restarts the timer last so a new
        /// interval takes effect. Example: CurrentY 3 steps to -2, which is below slowerlimity 0,
        /// so the bubble reappears at the bottom edge at a random X with a new interval.
        /// </summary>
        private void timer_d2u(object sender, EventArgs e)
        {
            timer1.Stop();
            //Move the Obj in Upward Direction
            CurrentY -= 5;
            Counter++;
            if (Counter == 15)
            {
                // r.Next(10) gives 0 to 9, so 6 to 9 (4 chances in 10) drift right and 0 to 5
                // drift left.
                if (r.Next(10) - 5 > 0)
                    Increment = 1;
                else
                    Increment = -1;
                Counter = 0;
            }
            CurrentX += Increment;

            if (CurrentY < GlobalData.slowerlimity)
            {
                CurrentY = GlobalData.supperlimity; //setting the Y-Location BottomMost , so that it gives effect as if it appear after Max-Height is reached
                CurrentX = r.Next(GlobalData.slowerlimitx, GlobalData.supperlimitx);

                // r.Next(50) + 10 gives 10 to 59 ms, so each pass travels at its own speed.
                Timer = r.Next(50) + 10;
            }

            this.Left = CurrentX;//setting the Object X-Location = CurrentX;

            this.Top = CurrentY;//setting the Object Y-Location = CurrentY;

            timer1.Interval = Timer;
            timer1.Start(); //Start the Timer
        }

        /// <summary>
        /// Mirrors timer_d2u: moves down 5 px per tick and, once past supperlimity, restarts at the
        /// top edge. The first tick takes CurrentY from 0 to 5, so the bubble starts near the top
        /// at PosX plus the drift.
        /// </summary>
        private void timer_u2d(object sender, EventArgs e)
        {
            timer1.Stop();
            CurrentY = CurrentY + 5;
            Counter++;
            if (Counter == 15)
            {
                if (r.Next(10) - 5 > 0)
                    Increment = 1;
                else
                    Increment = -1;
                Counter = 0;
            }
            CurrentX += Increment;

            if (CurrentY > GlobalData.supperlimity)
            {
                CurrentY = GlobalData.slowerlimity;
                CurrentX = r.Next(GlobalData.slowerlimitx, GlobalData.supperlimitx);

                Timer = r.Next(50) + 10;
            }

            this.Left = CurrentX;//setting the Object X-Location = CurrentX;

            this.Top = CurrentY;//setting the Object Y-Location = CurrentY;

            timer1.Interval = Timer;

            timer1.Start(); //Start the Timer
        }
        /// <summary>
        /// Moves right by swapping the roles of the fields: CurrentY is the X coordinate and grows
        /// by 5, and CurrentX is the Y coordinate and takes the drift. After passing supperlimitx
        /// the bubble restarts at the left edge at a random height from slowerlimity up to
        /// supperlimity.
        /// </summary>
        private void timer_l2r(object sender, EventArgs e)
        {
            timer1.Stop();
            CurrentY = CurrentY + 5;
            Counter++;
            if (Counter == 15)
            {
                if (r.Next(10) - 5 > 0)
                    Increment = 1;
                else
                    Increment = -1;
                Counter = 0;
            }
            CurrentX += Increment;

            if (CurrentY > GlobalData.supperlimitx)
            {
                CurrentY = GlobalData.slowerlimitx;
                CurrentX = r.Next(GlobalData.slowerlimity, GlobalData.supperlimity);

                Timer = r.Next(50) + 10;
            }

            this.Left = CurrentY;

            this.Top = CurrentX;

            timer1.Interval = Timer;

            timer1.Start(); //Start the Timer
        }

        /// <summary>
        /// Leftward counterpart of timer_l2r. From CurrentY 0, the first step gives -5, which wraps
        /// at once to the right edge.
        /// </summary>
        private void timer_r2l(object sender, EventArgs e)
        {
            timer1.Stop();
            CurrentY -= 5;
            Counter++;
            if (Counter == 15)
            {
                if (r.Next(10) - 5 > 0)
                    Increment = 1;
                else
                    Increment = -1;
                Counter = 0;
            }
            CurrentX += Increment;

            if (CurrentY < GlobalData.slowerlimitx)
            {
                CurrentY = GlobalData.supperlimitx;
                CurrentX = r.Next(GlobalData.slowerlimity, GlobalData.supperlimity);

                Timer = r.Next(50) + 10;
            }

            this.Left = CurrentY;

            this.Top = CurrentX;

            timer1.Interval = Timer;

            timer1.Start(); //Start the Timer
        }

        /// <summary>
        /// Same upward motion as timer_d2u, but CurrentX is not nudged each tick, so the bubble
        /// rises in a straight vertical line between wraps.
        /// </summary>
        private void timer_d2uo(object sender, EventArgs e)
        {
            timer1.Stop();
            //Move the Obj in Upward Direction
            CurrentY -= 5;
            Counter++;
            if (Counter == 15)
            {
                if (r.Next(10) - 5 > 0)
                    Increment = 1;
                else
                    Increment = -1;
                Counter = 0;
            }

            if (CurrentY < GlobalData.slowerlimity)
            {
                CurrentY = GlobalData.supperlimity; //setting the Y-Location BottomMost , so that it gives effect as if it appear after Max-Height is reached
                CurrentX = r.Next(GlobalData.slowerlimitx, GlobalData.supperlimitx);

                Timer = r.Next(50) + 10;
            }

            this.Left = CurrentX;//setting the Object X-Location = CurrentX;

            this.Top = CurrentY;//setting the Object Y-Location = CurrentY;

            timer1.Interval = Timer;
            timer1.Start(); //Start the Timer
        }

        /// <summary>
        /// Straight-line form of timer_u2d: X changes only when a wrap picks a new random column.
        /// </summary>
        private void timer_u2do(object sender, EventArgs e)
        {
            timer1.Stop();
            CurrentY = CurrentY + 5;
            Counter++;
            if (Counter == 15)
            {
                if (r.Next(10) - 5 > 0)
                    Increment = 1;
                else
                    Increment = -1;
                Counter = 0;
            }

            if (CurrentY > GlobalData.supperlimity)
            {
                CurrentY = GlobalData.slowerlimity;
                CurrentX = r.Next(GlobalData.slowerlimitx, GlobalData.supperlimitx);

                Timer = r.Next(50) + 10;
            }

            this.Left = CurrentX;//setting the Object X-Location = CurrentX;

            this.Top = CurrentY;//setting the Object Y-Location = CurrentY;

            timer1.Interval = Timer;

            timer1.Start(); //Start the Timer
        }
        /// <summary>
        /// Straight-line form of timer_l2r: the height, held in CurrentX, changes only on a wrap.
        /// </summary>
        private void timer_l2ro(object sender, EventArgs e)
        {
            timer1.Stop();
            CurrentY = CurrentY + 5;
            Counter++;
            if (Counter == 15)
            {
                if (r.Next(10) - 5 > 0)
                    Increment = 1;
                else
                    Increment = -1;
                Counter = 0;
            }

            if (CurrentY > GlobalData.supperlimitx)
            {
                CurrentY = GlobalData.slowerlimitx;
                CurrentX = r.Next(GlobalData.slowerlimity, GlobalData.supperlimity);

                Timer = r.Next(50) + 10;
            }

            this.Left = CurrentY;

            this.Top = CurrentX;

            timer1.Interval = Timer;

            timer1.Start(); //Start the Timer
        }

        /// <summary>
        /// Straight-line form of timer_r2l, with the same swapped use of CurrentX and CurrentY.
        /// </summary>
        private void timer_r2lo(object sender, EventArgs e)
        {
            timer1.Stop();
            CurrentY -= 5;
            Counter++;
            if (Counter == 15)
            {
                if (r.Next(10) - 5 > 0)
                    Increment = 1;
                else
                    Increment = -1;
                Counter = 0;
            }

            if (CurrentY < GlobalData.slowerlimitx)
            {
                CurrentY = GlobalData.supperlimitx;
                CurrentX = r.Next(GlobalData.slowerlimity, GlobalData.supperlimity);

                Timer = r.Next(50) + 10;
            }

            this.Left = CurrentY;

            this.Top = CurrentX;

            timer1.Interval = Timer;

            timer1.Start(); //Start the Timer
        }

    }


    /// <summary>
    /// An always-on-top window painted through the inherited SetBitmap; the inherited parameterless
    /// constructor attaches no Tick handler, so the timer never moves it.
    /// </summary>
    public class MyPerPixelAlphaForm : Obj
    {
        /// <summary>
        /// Width and Height are taken from these fields in the constructor; a later SetBitmap call
        /// resizes the layered window to GlobalData.objsizex by objsizey.
        /// </summary>
        private int formWidth = 100;
        private int formHeight = 100;

        public  int FormWidth
        {
            get { return formWidth; }
        }

        public int FormHeight
        {
            get { return formHeight; }
        }

        public MyPerPixelAlphaForm()
        {
            TopMost = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ControlBox = false;
            Width = formWidth;
            Height = formHeight;
        }

        /// <summary>
        /// Hit-testing always answers HTCAPTION (2), so Windows treats the whole window as a title
        /// bar. The user can drag it, and clicks arrive as non-client messages, which is why 0xA1
        /// and 0xA4 are handled here.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 0x84 is WM_NCHITTEST. Each hit test reloads yello_trans.png from the working
            // directory and repaints at strength 128.
            if (m.Msg == 0x84)
            {
                m.Result = (IntPtr)2;
                Point p = System.Windows.Forms.Cursor.Position;
                // The cursor's offset from the window's top-left corner is tested against 25 < x <
                // 125 and 260 < y < 285; & evaluates every comparison.
                if (p.X - this.Left > 25 & Cursor.Position.X - this.Left < 125 & Cursor.Position.Y - this.Top > 260 & Cursor.Position.Y - this.Top < 285)
                {
                    Bitmap bitmap = (Bitmap)Image.FromFile("yello_trans.png");
                    this.SetBitmap(bitmap, Convert.ToByte(127.5));
                    this.Invalidate();
                    bitmap.Dispose();
                }
                else
                {
                    Bitmap bitmap = (Bitmap)Image.FromFile("yello_trans.png");
                    this.SetBitmap(bitmap, Convert.ToByte(127.5));
                    this.Invalidate();
                    bitmap.Dispose();
 
                }
                // Returning here skips base.WndProc, so Windows receives the HTCAPTION result set
                // above.
                return;
            }
            else if (m.Msg == 0xA1)
            {
                // 0xA1 is WM_NCLBUTTONDOWN. The hint appears only inside the same 100 by 25 area,
                // and the message still reaches base.WndProc, so dragging keeps working.
                m.Result = (IntPtr)2;
                Point p = System.Windows.Forms.Cursor.Position;
                if (p.X - this.Left > 25 & Cursor.Position.X - this.Left < 125 & Cursor.Position.Y - this.Top > 260 & Cursor.Position.Y - this.Top < 285)
                {
                    Bitmap bitmap = (Bitmap)Image.FromFile("yello_trans.png");
                    this.SetBitmap(bitmap, Convert.ToByte(127.5));
                    this.Invalidate();
                    bitmap.Dispose();
                    MessageBox.Show("Click right button anywhere for quit dialog.");
                }
            }
            else if (m.Msg == 0xA4)
            {
                // 0xA4 is WM_NCRBUTTONDOWN: a right click anywhere asks whether to quit, and Yes
                // ends the whole application, not just this form.
                m.Result=(IntPtr)2;
                DialogResult res = MessageBox.Show("Press Yes to quit.","Quit?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    Application.Exit();
                }
            }
            base.WndProc(ref m);
        }
    }
}
