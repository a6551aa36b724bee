/*
 * Settings window for the desktop bubbles. It loads the shared values from GlobalData into its
 * controls and lets the user edit them. On Apply or Reset it pushes the values back into
 * GlobalData, calls Globalspace.main.reinit, and writes a GlobalD snapshot with BinaryFormatter to
 * a file in the user's Personal folder. Direction checkboxes and oscillation radios write to
 * GlobalData as soon as they change. Bubble count, speed and the startup flag reach GlobalData
 * only through Apply or Reset. Globalspace.dialog stays true from construction until the form
 * closes.
 */
namespace test
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;

    /// <summary>
    /// Krypton-styled form; its palette comes from the KryptonManager that InitializeComponent sets
    /// to Office2010Black.
    /// </summary>
    public class Settings : KryptonForm
    {
        /// <summary>
        /// Direction written into the saved snapshot by Apply; it is seeded from GlobalData.dir on
        /// load and changed by Reset, setdirection and the direction radio handlers.
        /// </summary>
        private direction dir;
        /// <summary>
        /// Target of both Apply and Reset, built by plain concatenation onto the Personal
        /// (documents) folder path.
        /// </summary>
        private string filepath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Bubbles_at_the_desktop.engine";
        private IContainer components;
        private KryptonManager kryptonManager;
        private KryptonPanel kryptonPanel;
        private KryptonButton kryptonButton2;
        private KryptonButton kryptonButton1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private KryptonPanel kryptonPanel1;
        private KryptonLabel kryptonLabel10;
        private KryptonCheckBox kryptonCheckBox1;
        private KryptonGroupBox kryptonGroupBox1;
        private KryptonTrackBar kryptonTrackBar6;
        private KryptonLabel kryptonLabel8;
        private KryptonLabel kryptonLabel7;
        private KryptonLabel kryptonLabel6;
        private KryptonLabel kryptonLabel5;
        private KryptonTrackBar kryptonTrackBar5;
        private TabPage tabPage3;
        private KryptonPanel kryptonPanel3;
        private KryptonGroupBox kryptonGroupBox2;
        private KryptonRadioButton kryptonRadioButton4;
        private KryptonRadioButton kryptonRadioButton3;
        private KryptonLabel kryptonLabel1;
        private KryptonCheckBox kryptonCheckBox5;
        private KryptonCheckBox kryptonCheckBox4;
        private KryptonCheckBox kryptonCheckBox3;
        private KryptonCheckBox kryptonCheckBox2;
        private KryptonGroupBox kryptonGroupBox3;
        private KryptonLabel kryptonLabel3;
        private KryptonButton kryptonButton3;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel9;
        private KryptonLabel kryptonLabel4;
        private PictureBox pictureBox1;
        private KryptonButton kryptonButton12;
        private KryptonButton kryptonButton8;
        private adpanel adpanel1;
        private KryptonButton homepage;
        private KryptonButton feedback;
        private KryptonButton help;
        private ToolTip toolTip1;
        /// <summary>
        /// Picks between the plain and the "o" direction values in the direction radio handlers;
        /// setdirection keeps it in step with GlobalData.dir.
        /// </summary>
        private bool oscillations = true;

        public Settings()
        {
            this.InitializeComponent();
            // Raised only after the controls exist; Settings_FormClosed lowers it again, so the
            // flag is true while this window is open.
            Globalspace.dialog = true;
        }

        private void Settings_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globalspace.dialog = false;
        }

        /// <summary>
        /// Each uncheck fires that box's CheckedChanged handler, so the matching GlobalData
        /// direction flag also drops to false.
        /// </summary>
        public void clr_dir()
        {
            this.kryptonCheckBox5.Checked = false;
            this.kryptonCheckBox2.Checked = false;
            this.kryptonCheckBox3.Checked = false;
            this.kryptonCheckBox4.Checked = false;
        }

        /// <summary>
        /// Unchecking fires the radio handlers, which rewrite GlobalData.oscillate; callers must
        /// check one radio afterwards so the final value is the one they want.
        /// </summary>
        public void clr_osc()
        {
            this.kryptonRadioButton3.Checked = false;
            this.kryptonRadioButton4.Checked = false;
        }

        /// <summary>
        /// Copies the shared values into the controls; each checkbox assignment fires its handler,
        /// which writes the same value back to GlobalData.
        /// </summary>
        private void Settings_Load(object sender, EventArgs e)
        {
            // Set directly because ValueChanged does not fire for an unchanged value: a saved
            // count of 10 equals the track bar's starting 10, so the label would otherwise keep
            // showing "n".
            this.kryptonLabel10.Text = GlobalData.objcount.ToString();
            this.kryptonTrackBar5.Value = GlobalData.objcount;
            this.kryptonTrackBar6.Value = GlobalData.objspeed;
            // Apply saves this.dir rather than reading a control, so it must be seeded here.
            this.dir = GlobalData.dir;
            this.kryptonCheckBox2.Checked = GlobalData.d2u;
            this.kryptonCheckBox3.Checked = GlobalData.r2l;
            this.kryptonCheckBox4.Checked = GlobalData.u2d;
            this.kryptonCheckBox5.Checked = GlobalData.l2r;
            // Both radios are cleared before one is checked, because their handlers run on every
            // change, whether the radio is checked or unchecked; so the saved value is read first.
            bool oscillate = GlobalData.oscillate;
            this.clr_osc();
            if (oscillate)
            {
                this.kryptonRadioButton3.Checked = true;
            }
            else
            {
                this.kryptonRadioButton4.Checked = true;
            }
            this.kryptonCheckBox1.Checked = GlobalData.showstartup;
        }

        /// <summary>
        /// Turns GlobalData.dir into form state. Each plain value checks its direction box and the
        /// On radio, and each value ending in "o" checks the same box and the Off radio, with the
        /// oscillations field set to match. Both groups are cleared first, so exactly one box and
        /// one radio end checked. Example: l2ro clears everything, then checks Left to right and
        /// Off, leaving GlobalData.l2r true and oscillate false. A value outside these eight cases
        /// leaves the form untouched.
        /// </summary>
        public void setdirection()
        {
            switch (GlobalData.dir)
            {
                case direction.d2u:
                {
                    this.oscillations = true;
                    this.dir = direction.d2u;
                    this.clr_dir();
                    this.clr_osc();
                    this.kryptonCheckBox2.Checked = true;
                    this.kryptonRadioButton3.Checked = true;
                    break;
                }
                case direction.d2uo:
                {
                    this.oscillations = false;
                    this.dir = direction.d2uo;
                    this.clr_dir();
                    this.clr_osc();
                    this.kryptonCheckBox2.Checked = true;
                    this.kryptonRadioButton4.Checked = true;
                    break;
                }
                case direction.l2r:
                {
                    this.oscillations = true;
                    this.dir = direction.l2r;
                    this.clr_dir();
                    this.clr_osc();
                    this.kryptonCheckBox5.Checked = true;
                    this.kryptonRadioButton3.Checked = true;
                    break;
                }
                case direction.l2ro:
                {
                    this.oscillations = false;
                    this.dir = direction.l2ro;
                    this.clr_dir();
                    this.clr_osc();
                    this.kryptonCheckBox5.Checked = true;
                    this.kryptonRadioButton4.Checked = true;
                    break;
                }
                case direction.r2l:
                {
                    this.oscillations = true;
                    this.dir = direction.r2l;
                    this.clr_dir();
                    this.clr_osc();
                    this.kryptonCheckBox3.Checked = true;
                    this.kryptonRadioButton3.Checked = true;
                    break;
                }
                case direction.r2lo:
                {
                    this.oscillations = false;
                    this.dir = direction.r2lo;
                    this.clr_dir();
                    this.clr_osc();
                    this.kryptonCheckBox3.Checked = true;
                    this.kryptonRadioButton4.Checked = true;
                    break;
                }
                case direction.u2d:
                {
                    this.oscillations = true;
                    this.dir = direction.u2d;
                    this.clr_dir();
                    this.clr_osc();
                    this.kryptonCheckBox4.Checked = true;
                    this.kryptonRadioButton3.Checked = true;
                    break;
                }
                case direction.u2do:
                {
                    this.oscillations = false;
                    this.dir = direction.u2do;
                    this.clr_dir();
                    this.clr_osc();
                    this.kryptonCheckBox4.Checked = true;
                    this.kryptonRadioButton4.Checked = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Apply: builds the snapshot from the track bars, the startup box and this.dir, plus the
        /// direction and oscillate values already held in GlobalData. It copies the four edited
        /// fields into GlobalData and calls reinit before saving. Because of that order, a failure
        /// to open or write the file still leaves the new settings live for this session; the
        /// exception text is shown in a message box.
        /// </summary>
        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalD serialize = new GlobalD
                {
                    objcount = this.kryptonTrackBar5.Value,
                    objspeed = this.kryptonTrackBar6.Value,
                    showstartup = this.kryptonCheckBox1.Checked,
                    dir = this.dir,
                    d2u = GlobalData.d2u,
                    l2r = GlobalData.l2r,
                    r2l = GlobalData.r2l,
                    u2d = GlobalData.u2d,
                    oscillate = GlobalData.oscillate
                };
                GlobalData.objcount = serialize.objcount;
                GlobalData.objspeed = serialize.objspeed;
                GlobalData.dir = serialize.dir;
                GlobalData.showstartup = serialize.showstartup;
                Globalspace.main.reinit();
                // FileMode.Create truncates any earlier file, so it holds only the latest
                // snapshot.
                Stream stream = File.Open(this.filepath, FileMode.Create);
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, serialize);
                stream.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reset: restores fixed defaults (20 bubbles, speed 5, dir u2d, shown at startup, Left to
        /// right checked, oscillation on). It sets GlobalData first, mirrors it into the controls,
        /// calls reinit, then saves the same kind of snapshot as Apply.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalData.objcount = 20;
                GlobalData.objspeed = 5;
                GlobalData.dir = direction.u2d;
                this.dir = GlobalData.dir;
                GlobalData.showstartup = true;
                GlobalData.d2u = false;
                GlobalData.l2r = true;
                GlobalData.r2l = false;
                GlobalData.u2d = false;
                GlobalData.oscillate = true;
                // 20 and 5 lie inside the track bar ranges set in InitializeComponent (1 to 50 and
                // 5 to 20).
                this.kryptonTrackBar5.Value = GlobalData.objcount;
                this.kryptonTrackBar6.Value = GlobalData.objspeed;
                this.kryptonCheckBox1.Checked = GlobalData.showstartup;
                this.kryptonCheckBox2.Checked = GlobalData.d2u;
                this.kryptonCheckBox3.Checked = GlobalData.r2l;
                this.kryptonCheckBox4.Checked = GlobalData.u2d;
                this.kryptonCheckBox5.Checked = GlobalData.l2r;
                // The clear briefly rewrites GlobalData.oscillate through the radio handlers;
                // checking On last restores it to true.
                this.clr_osc();
                this.kryptonRadioButton3.Checked = true;
                Globalspace.main.reinit();
                GlobalD serialize = new GlobalD
                {
                    showstartup = GlobalData.showstartup,
                    objcount = GlobalData.objcount,
                    dir = GlobalData.dir,
                    objspeed = GlobalData.objspeed,
                    d2u = GlobalData.d2u,
                    l2r = GlobalData.l2r,
                    r2l = GlobalData.r2l,
                    u2d = GlobalData.u2d,
                    oscillate = GlobalData.oscillate
                };
                Stream stream = File.Open(this.filepath, FileMode.Create);
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, serialize);
                stream.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the count label in step while the user drags the bar.
        /// </summary>
        private void kryptonTrackBar5_ValueChanged(object sender, EventArgs e)
        {
            this.kryptonLabel10.Text = this.kryptonTrackBar5.Value.ToString();
        }

        /// <summary>
        /// Runs on both check and uncheck, so it writes false whenever this Off radio changes
        /// state; the radio changed last decides the stored value.
        /// </summary>
        private void kryptonRadioButton4_CheckedChanged(object sender, EventArgs e)
        {
            GlobalData.oscillate = false;
        }

        /// <summary>
        /// Mirror of the Off handler: writes true on any state change of the On radio.
        /// </summary>
        private void kryptonRadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            GlobalData.oscillate = true;
        }

        /// <summary>
        /// Right to left becomes r2l, or r2lo when oscillations is false; only this.dir changes, so
        /// the choice reaches GlobalData only through Apply.
        /// </summary>
        private void kryptonRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.oscillations)
            {
                this.dir = direction.r2l;
            }
            else if (!this.oscillations)
            {
                this.dir = direction.r2lo;
            }
        }

        /// <summary>
        /// Left to right becomes l2r or l2ro, following the same rule as the right-to-left handler.
        /// </summary>
        private void kryptonRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.oscillations)
            {
                this.dir = direction.l2r;
            }
            else if (!this.oscillations)
            {
                this.dir = direction.l2ro;
            }
        }

        /// <summary>
        /// Top to bottom becomes u2d or u2do, depending on oscillations.
        /// </summary>
        private void kryptonRadioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.oscillations)
            {
                this.dir = direction.u2d;
            }
            else if (!this.oscillations)
            {
                this.dir = direction.u2do;
            }
        }

        /// <summary>
        /// Bottom to top becomes d2u or d2uo, depending on oscillations.
        /// </summary>
        private void kryptonRadioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (this.oscillations)
            {
                this.dir = direction.d2u;
            }
            else if (!this.oscillations)
            {
                this.dir = direction.d2uo;
            }
        }

        /// <summary>
        /// Writes GlobalData.u2d at once without waiting for Apply; Load, Reset, clr_dir and
        /// setdirection all pass through here when they set this box.
        /// </summary>
        private void kryptonCheckBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.kryptonCheckBox4.Checked)
            {
                GlobalData.u2d = true;
            }
            else
            {
                GlobalData.u2d = false;
            }
        }

        /// <summary>
        /// Same immediate write as the other direction boxes, for GlobalData.l2r.
        /// </summary>
        private void kryptonCheckBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.kryptonCheckBox5.Checked)
            {
                GlobalData.l2r = true;
            }
            else
            {
                GlobalData.l2r = false;
            }
        }

        /// <summary>
        /// Same immediate write, for GlobalData.r2l.
        /// </summary>
        private void kryptonCheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.kryptonCheckBox3.Checked)
            {
                GlobalData.r2l = true;
            }
            else
            {
                GlobalData.r2l = false;
            }
        }

        /// <summary>
        /// Same immediate write, for GlobalData.d2u.
        /// </summary>
        private void kryptonCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.kryptonCheckBox2.Checked)
            {
                GlobalData.d2u = true;
            }
            else
            {
                GlobalData.d2u = false;
            }
        }

        /// <summary>
        /// Process.Start with an address opens it through the shell's default handler; any failure
        /// is shown in a message box rather than ending the form.
        /// </summary>
        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://link.example/?l=s-more-softwares");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Same pattern as the other link buttons: open the address, report any exception.
        /// </summary>
        private void facebook_like(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://link.example/?l=s-like-facebook");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void twitter_follow(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://link.example/?l=s-follow-twitter");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Bound to the help icon button at the bottom left, next to the feedback and homepage
        /// buttons.
        /// </summary>
        private void help_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://link.example/?l=s-bubbles-help");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void feedback_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://link.example/?l=s-bubbles-feedback");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void homepage_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://link.example/?l=s-bubbles-home");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
        }

        /// <summary>
        /// Releases the container that owns the KryptonManager and the ToolTip, then lets the base
        /// form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the Settings and About tabs, the Apply, Reset and link buttons and the
        /// bottom-docked adpanel, and wires every handler used above. Starting values (On radio
        /// checked, Bottom to Top checked, count 10 within 1 to 50, speed 5 within 5 to 20) are
        /// assigned before their handlers are attached, so building the form does not touch
        /// GlobalData; Load then overwrites them. The speed bar has "fast" at its left end and
        /// "slow" at its right, so larger speed values are labelled slower.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Settings));
            this.kryptonManager = new KryptonManager(this.components);
            this.kryptonPanel = new KryptonPanel();
            this.homepage = new KryptonButton();
            this.feedback = new KryptonButton();
            this.help = new KryptonButton();
            this.kryptonButton2 = new KryptonButton();
            this.kryptonButton1 = new KryptonButton();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.kryptonPanel1 = new KryptonPanel();
            this.kryptonLabel1 = new KryptonLabel();
            this.kryptonGroupBox2 = new KryptonGroupBox();
            this.kryptonRadioButton4 = new KryptonRadioButton();
            this.kryptonRadioButton3 = new KryptonRadioButton();
            this.kryptonLabel10 = new KryptonLabel();
            this.kryptonCheckBox1 = new KryptonCheckBox();
            this.kryptonGroupBox1 = new KryptonGroupBox();
            this.kryptonCheckBox5 = new KryptonCheckBox();
            this.kryptonCheckBox4 = new KryptonCheckBox();
            this.kryptonCheckBox3 = new KryptonCheckBox();
            this.kryptonCheckBox2 = new KryptonCheckBox();
            this.kryptonTrackBar6 = new KryptonTrackBar();
            this.kryptonLabel8 = new KryptonLabel();
            this.kryptonLabel7 = new KryptonLabel();
            this.kryptonLabel6 = new KryptonLabel();
            this.kryptonLabel5 = new KryptonLabel();
            this.kryptonTrackBar5 = new KryptonTrackBar();
            this.tabPage3 = new TabPage();
            this.kryptonPanel3 = new KryptonPanel();
            this.kryptonButton12 = new KryptonButton();
            this.kryptonGroupBox3 = new KryptonGroupBox();
            this.kryptonLabel9 = new KryptonLabel();
            this.kryptonLabel4 = new KryptonLabel();
            this.pictureBox1 = new PictureBox();
            this.kryptonLabel3 = new KryptonLabel();
            this.kryptonButton3 = new KryptonButton();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonButton8 = new KryptonButton();
            this.toolTip1 = new ToolTip(this.components);
            this.adpanel1 = new adpanel();
            ((ISupportInitialize) this.kryptonPanel).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((ISupportInitialize) this.kryptonPanel1).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((ISupportInitialize) this.kryptonGroupBox2).BeginInit();
            this.kryptonGroupBox2.Panel.SuspendLayout();
            this.kryptonGroupBox2.SuspendLayout();
            ((ISupportInitialize) this.kryptonGroupBox1).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((ISupportInitialize) this.kryptonPanel3).BeginInit();
            this.kryptonPanel3.SuspendLayout();
            ((ISupportInitialize) this.kryptonGroupBox3).BeginInit();
            this.kryptonGroupBox3.Panel.SuspendLayout();
            this.kryptonGroupBox3.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Black;
            this.kryptonPanel.Controls.Add(this.homepage);
            this.kryptonPanel.Controls.Add(this.feedback);
            this.kryptonPanel.Controls.Add(this.help);
            this.kryptonPanel.Controls.Add(this.adpanel1);
            this.kryptonPanel.Controls.Add(this.kryptonButton2);
            this.kryptonPanel.Controls.Add(this.kryptonButton1);
            this.kryptonPanel.Controls.Add(this.tabControl1);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Location = new Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.PanelBackStyle = PaletteBackStyle.PanelClient;
            this.kryptonPanel.Size = new Size(688, 585);
            this.kryptonPanel.TabIndex = 0;
            this.homepage.Location = new Point(143, 411);
            this.homepage.Name = "homepage";
            this.homepage.Size = new Size(56, 44);
            this.homepage.TabIndex = 17;
            this.toolTip1.SetToolTip(this.homepage, "Homepage");
            this.homepage.Values.Image = (Image) manager.GetObject("homepage.Values.Image");
            this.homepage.Values.Text = "";
            this.homepage.Click += new EventHandler(this.homepage_Click);
            this.feedback.Location = new Point(78, 411);
            this.feedback.Name = "feedback";
            this.feedback.Size = new Size(56, 44);
            this.feedback.TabIndex = 16;
            this.toolTip1.SetToolTip(this.feedback, "Give us feedback");
            this.feedback.Values.Image = (Image) manager.GetObject("feedback.Values.Image");
            this.feedback.Values.Text = "";
            this.feedback.Click += new EventHandler(this.feedback_Click);
            this.help.Location = new Point(12, 411);
            this.help.Name = "help";
            this.help.Size = new Size(56, 44);
            this.help.TabIndex = 15;
            this.toolTip1.SetToolTip(this.help, "help");
            this.help.Values.Image = (Image) manager.GetObject("help.Values.Image");
            this.help.Values.Text = "";
            this.help.Click += new EventHandler(this.help_Click);
            this.kryptonButton2.Location = new Point(566, 411);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new Size(104, 38);
            this.kryptonButton2.TabIndex = 2;
            this.kryptonButton2.Values.Text = "Apply";
            this.kryptonButton2.Click += new EventHandler(this.kryptonButton2_Click);
            this.kryptonButton1.Location = new Point(449, 411);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new Size(111, 38);
            this.kryptonButton1.TabIndex = 1;
            this.kryptonButton1.Values.Text = "Reset";
            this.kryptonButton1.Click += new EventHandler(this.kryptonButton1_Click);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(658, 382);
            this.tabControl1.TabIndex = 0;
            this.tabPage1.BackColor = Color.MidnightBlue;
            this.tabPage1.Controls.Add(this.kryptonPanel1);
            this.tabPage1.ForeColor = SystemColors.ControlText;
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(650, 356);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Settings";
            this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel1.Controls.Add(this.kryptonGroupBox2);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel10);
            this.kryptonPanel1.Controls.Add(this.kryptonCheckBox1);
            this.kryptonPanel1.Controls.Add(this.kryptonGroupBox1);
            this.kryptonPanel1.Controls.Add(this.kryptonTrackBar6);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel8);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel7);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel6);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel5);
            this.kryptonPanel1.Controls.Add(this.kryptonTrackBar5);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new Point(3, 3);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new Size(644, 350);
            this.kryptonPanel1.TabIndex = 0;
            this.kryptonLabel1.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new Point(403, 276);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(161, 20);
            this.kryptonLabel1.TabIndex = 13;
            this.kryptonLabel1.Values.Text = "Click Apply to save changes";
            this.kryptonGroupBox2.Location = new Point(59, 192);
            this.kryptonGroupBox2.Name = "kryptonGroupBox2";
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonRadioButton4);
            this.kryptonGroupBox2.Panel.Controls.Add(this.kryptonRadioButton3);
            this.kryptonGroupBox2.Size = new Size(511, 47);
            this.kryptonGroupBox2.TabIndex = 12;
            this.kryptonGroupBox2.Text = "Oscillations";
            this.kryptonGroupBox2.Values.Heading = "Oscillations";
            this.kryptonRadioButton4.LabelStyle = LabelStyle.BoldPanel;
            this.kryptonRadioButton4.Location = new Point(81, 0);
            this.kryptonRadioButton4.Name = "kryptonRadioButton4";
            this.kryptonRadioButton4.Size = new Size(41, 20);
            this.kryptonRadioButton4.TabIndex = 11;
            this.kryptonRadioButton4.Values.Text = "Off";
            this.kryptonRadioButton4.CheckedChanged += new EventHandler(this.kryptonRadioButton4_CheckedChanged);
            this.kryptonRadioButton3.Checked = true;
            this.kryptonRadioButton3.LabelStyle = LabelStyle.BoldPanel;
            this.kryptonRadioButton3.Location = new Point(25, 0);
            this.kryptonRadioButton3.Name = "kryptonRadioButton3";
            this.kryptonRadioButton3.Size = new Size(39, 20);
            this.kryptonRadioButton3.TabIndex = 10;
            this.kryptonRadioButton3.Values.Text = "On";
            this.kryptonRadioButton3.CheckedChanged += new EventHandler(this.kryptonRadioButton3_CheckedChanged);
            this.kryptonLabel10.LabelStyle = LabelStyle.BoldPanel;
            this.kryptonLabel10.Location = new Point(171, 38);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new Size(18, 20);
            this.kryptonLabel10.TabIndex = 8;
            this.kryptonLabel10.Values.Text = "n";
            this.kryptonCheckBox1.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonCheckBox1.Location = new Point(54, 276);
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Size = new Size(160, 20);
            this.kryptonCheckBox1.TabIndex = 7;
            this.kryptonCheckBox1.Text = "Show at windows startup";
            this.kryptonCheckBox1.Values.Text = "Show at windows startup";
            this.kryptonGroupBox1.Location = new Point(59, 106);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonCheckBox5);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonCheckBox4);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonCheckBox3);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonCheckBox2);
            this.kryptonGroupBox1.Size = new Size(511, 80);
            this.kryptonGroupBox1.TabIndex = 6;
            this.kryptonGroupBox1.Text = "Direction";
            this.kryptonGroupBox1.Values.Heading = "Direction";
            this.kryptonCheckBox5.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonCheckBox5.Location = new Point(255, 33);
            this.kryptonCheckBox5.Name = "kryptonCheckBox5";
            this.kryptonCheckBox5.Size = new Size(88, 20);
            this.kryptonCheckBox5.TabIndex = 3;
            this.kryptonCheckBox5.Text = "Left to right";
            this.kryptonCheckBox5.Values.Text = "Left to right";
            this.kryptonCheckBox5.CheckedChanged += new EventHandler(this.kryptonCheckBox5_CheckedChanged);
            this.kryptonCheckBox4.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonCheckBox4.Location = new Point(255, 3);
            this.kryptonCheckBox4.Name = "kryptonCheckBox4";
            this.kryptonCheckBox4.Size = new Size(103, 20);
            this.kryptonCheckBox4.TabIndex = 2;
            this.kryptonCheckBox4.Text = "Top to Bottom";
            this.kryptonCheckBox4.Values.Text = "Top to Bottom";
            this.kryptonCheckBox4.CheckedChanged += new EventHandler(this.kryptonCheckBox4_CheckedChanged);
            this.kryptonCheckBox3.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonCheckBox3.Location = new Point(16, 29);
            this.kryptonCheckBox3.Name = "kryptonCheckBox3";
            this.kryptonCheckBox3.Size = new Size(88, 20);
            this.kryptonCheckBox3.TabIndex = 1;
            this.kryptonCheckBox3.Text = "Right to left";
            this.kryptonCheckBox3.Values.Text = "Right to left";
            this.kryptonCheckBox3.CheckedChanged += new EventHandler(this.kryptonCheckBox3_CheckedChanged);
            this.kryptonCheckBox2.Checked = true;
            this.kryptonCheckBox2.CheckState = CheckState.Checked;
            this.kryptonCheckBox2.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonCheckBox2.Location = new Point(16, 3);
            this.kryptonCheckBox2.Name = "kryptonCheckBox2";
            this.kryptonCheckBox2.Size = new Size(103, 20);
            this.kryptonCheckBox2.TabIndex = 0;
            this.kryptonCheckBox2.Text = "Bottom to Top";
            this.kryptonCheckBox2.Values.Text = "Bottom to Top";
            this.kryptonCheckBox2.CheckedChanged += new EventHandler(this.kryptonCheckBox2_CheckedChanged);
            this.kryptonTrackBar6.BackStyle = PaletteBackStyle.ButtonLowProfile;
            this.kryptonTrackBar6.DrawBackground = true;
            this.kryptonTrackBar6.Location = new Point(240, 73);
            this.kryptonTrackBar6.Maximum = 20;
            this.kryptonTrackBar6.Minimum = 5;
            this.kryptonTrackBar6.Name = "kryptonTrackBar6";
            this.kryptonTrackBar6.Size = new Size(287, 21);
            this.kryptonTrackBar6.TabIndex = 5;
            this.kryptonTrackBar6.TickStyle = TickStyle.None;
            this.kryptonTrackBar6.Value = 5;
            this.kryptonLabel8.LabelStyle = LabelStyle.BoldPanel;
            this.kryptonLabel8.Location = new Point(533, 73);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new Size(37, 20);
            this.kryptonLabel8.TabIndex = 4;
            this.kryptonLabel8.Values.Text = "slow";
            this.kryptonLabel7.LabelStyle = LabelStyle.BoldPanel;
            this.kryptonLabel7.Location = new Point(202, 74);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new Size(32, 20);
            this.kryptonLabel7.TabIndex = 3;
            this.kryptonLabel7.Values.Text = "fast";
            this.kryptonLabel6.LabelStyle = LabelStyle.BoldPanel;
            this.kryptonLabel6.Location = new Point(54, 73);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new Size(134, 20);
            this.kryptonLabel6.TabIndex = 2;
            this.kryptonLabel6.Values.Text = "Speed of the bubbles";
            this.kryptonLabel5.LabelStyle = LabelStyle.BoldPanel;
            this.kryptonLabel5.Location = new Point(54, 39);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new Size(124, 20);
            this.kryptonLabel5.TabIndex = 1;
            this.kryptonLabel5.Values.Text = "Number of bubbles";
            this.kryptonTrackBar5.BackStyle = PaletteBackStyle.ButtonLowProfile;
            this.kryptonTrackBar5.DrawBackground = true;
            this.kryptonTrackBar5.Location = new Point(214, 38);
            this.kryptonTrackBar5.Maximum = 50;
            this.kryptonTrackBar5.Minimum = 1;
            this.kryptonTrackBar5.Name = "kryptonTrackBar5";
            this.kryptonTrackBar5.Size = new Size(356, 21);
            this.kryptonTrackBar5.TabIndex = 0;
            this.kryptonTrackBar5.TickStyle = TickStyle.None;
            this.kryptonTrackBar5.Value = 10;
            this.kryptonTrackBar5.ValueChanged += new EventHandler(this.kryptonTrackBar5_ValueChanged);
            this.tabPage3.BackColor = Color.Black;
            this.tabPage3.Controls.Add(this.kryptonPanel3);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(650, 356);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "About";
            this.kryptonPanel3.Controls.Add(this.kryptonButton12);
            this.kryptonPanel3.Controls.Add(this.kryptonGroupBox3);
            this.kryptonPanel3.Controls.Add(this.kryptonButton8);
            this.kryptonPanel3.Dock = DockStyle.Fill;
            this.kryptonPanel3.Location = new Point(3, 3);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new Size(644, 350);
            this.kryptonPanel3.TabIndex = 0;
            this.kryptonButton12.Location = new Point(186, 296);
            this.kryptonButton12.Name = "kryptonButton12";
            this.kryptonButton12.Size = new Size(150, 41);
            this.kryptonButton12.TabIndex = 17;
            this.kryptonButton12.Values.Image = (Image) manager.GetObject("kryptonButton12.Values.Image");
            this.kryptonButton12.Values.Text = "Follow us on twitter";
            this.kryptonButton12.Click += new EventHandler(this.twitter_follow);
            this.kryptonGroupBox3.Location = new Point(31, 31);
            this.kryptonGroupBox3.Name = "kryptonGroupBox3";
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonGroupBox3.Panel.Controls.Add(this.pictureBox1);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonButton3);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonGroupBox3.Size = new Size(570, 259);
            this.kryptonGroupBox3.TabIndex = 0;
            this.kryptonGroupBox3.Text = "version 3.0";
            this.kryptonGroupBox3.Values.Heading = "version 3.0";
            this.kryptonLabel9.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel9.Location = new Point(131, 101);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new Size(265, 20);
            this.kryptonLabel9.TabIndex = 7;
            this.kryptonLabel9.Values.Text = "Decorates your desktop with beautiful bubbles";
            this.kryptonLabel4.LabelStyle = LabelStyle.NormalPanel;
            this.kryptonLabel4.Location = new Point(131, 75);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new Size(168, 20);
            this.kryptonLabel4.TabIndex = 6;
            this.kryptonLabel4.Values.Text = "Desktop decoration software";
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = (Image) manager.GetObject("pictureBox1.BackgroundImage");
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(40, 61);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(85, 83);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.kryptonLabel3.LabelStyle = LabelStyle.BoldPanel;
            this.kryptonLabel3.Location = new Point(19, 200);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new Size(113, 20);
            this.kryptonLabel3.TabIndex = 3;
            this.kryptonLabel3.Values.Text = "melrolor,2012";
            this.kryptonButton3.Location = new Point(454, 195);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new Size(99, 25);
            this.kryptonButton3.TabIndex = 1;
            this.kryptonButton3.Values.Text = "More products";
            this.kryptonButton3.Click += new EventHandler(this.kryptonButton3_Click);
            this.kryptonLabel2.LabelStyle = LabelStyle.TitlePanel;
            this.kryptonLabel2.Location = new Point(60, 26);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(240, 29);
            this.kryptonLabel2.TabIndex = 0;
            this.kryptonLabel2.Values.ExtraText = "3.0";
            this.kryptonLabel2.Values.Text = "Bubbles at the Desktop ";
            this.kryptonButton8.Location = new Point(30, 296);
            this.kryptonButton8.Name = "kryptonButton8";
            this.kryptonButton8.Size = new Size(150, 41);
            this.kryptonButton8.TabIndex = 14;
            this.kryptonButton8.Values.Image = (Image) manager.GetObject("kryptonButton8.Values.Image");
            this.kryptonButton8.Values.Text = " Like us on facebok";
            this.kryptonButton8.Click += new EventHandler(this.facebook_like);
            this.toolTip1.Popup += new PopupEventHandler(this.toolTip1_Popup);
            this.adpanel1.Cursor = Cursors.Default;
            this.adpanel1.Dock = DockStyle.Bottom;
            this.adpanel1.Location = new Point(0, 478);
            this.adpanel1.Name = "adpanel1";
            this.adpanel1.Size = new Size(688, 107);
            this.adpanel1.TabIndex = 14;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(688, 585);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon) manager.GetObject("$this.Icon");
            this.Name = "Settings";
            this.Text = "Bubbles at the Desktop - Settings";
            this.FormClosed += new FormClosedEventHandler(this.Settings_FormClosed);
            this.Load += new EventHandler(this.Settings_Load);
            ((ISupportInitialize) this.kryptonPanel).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((ISupportInitialize) this.kryptonPanel1).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.kryptonGroupBox2.Panel.ResumeLayout(false);
            this.kryptonGroupBox2.Panel.PerformLayout();
            ((ISupportInitialize) this.kryptonGroupBox2).EndInit();
            this.kryptonGroupBox2.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((ISupportInitialize) this.kryptonGroupBox1).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((ISupportInitialize) this.kryptonPanel3).EndInit();
            this.kryptonPanel3.ResumeLayout(false);
            this.kryptonGroupBox3.Panel.ResumeLayout(false);
            this.kryptonGroupBox3.Panel.PerformLayout();
            ((ISupportInitialize) this.kryptonGroupBox3).EndInit();
            this.kryptonGroupBox3.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
