/*
 * Runs a borderless, invisible form that lives only as a tray icon and spawns Obj windows on a
 * timer. The constructor reads command-line flags, loads saved settings into GlobalData, and
 * decides whether to start the timer. Each timer tick (drop) creates one Obj for every enabled
 * direction, until the count in GlobalData.objcount is reached. The static list holds every
 * spawned window, so deleteall, resizeall and reinit can act on them all. The tray menu opens
 * Settings, runs update checks on background workers, or exits.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace test
{
	public class Mainform: Form
	{
		/// <summary>
		/// Static, so it is shared by every caller; it holds every Obj created by drop until
		/// deleteall closes and clears them.
		/// </summary>
		public static ArrayList list = new ArrayList();
		public bool startingatstartup = false;
		public bool firsttime = false;
		private int nScreenWidth;
	  	private int nPosX;
	  	private int current;
		public string[] commandline={"","",""};
		private IContainer components;
		private NotifyIcon notifyIcon1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem settingsToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem checkForUpdateToolStripMenuItem;
		private ToolStripMenuItem homePageToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		private Timer timer1;
		/// <summary>
		/// Settings file in the user's Personal (Documents) folder; it is read in the constructor
		/// and written there when missing.
		/// </summary>
		string filepath=Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\Bubbles_at_the_desktop.engine";
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.ComponentModel.BackgroundWorker backgroundWorker2_silentupdate;
		/// <summary>
		/// Captured once at construction from the primary screen, so a later change in screen
		/// layout is not picked up.
		/// </summary>
		Rectangle rcWorkArea=Screen.PrimaryScreen.WorkingArea;
		int nTimer=5;
		int number=50;
		int max_opacity=100;
		Random r=new Random();
		public Mainform()
		{ 
			// Element 0 is the program path, so any flag is at index 1: "-s" marks a launch at
			// startup and "-f" marks a first run.
			commandline=Environment.GetCommandLineArgs();
			InitializeComponent();
			Globalspace.main=this;
			if(commandline.Length>1)
			{
				if(commandline[1]=="-s")
				{
					startingatstartup=true;
				}
				else if(commandline[1]=="-f")
				{
					firsttime=true;
				}				
			}

			try
			{
			Stream openFileStream=File.Open(filepath, FileMode.Open);
			GlobalD f1;
			try
			{
			BinaryFormatter deserializer = new BinaryFormatter();            
			// The custom binder is set only on this read path; the default-writing path below
			// serializes without it.
			deserializer.Binder = new GlobalDBinder();
			f1 = (GlobalD)deserializer.Deserialize(openFileStream);
			}
			finally
			{
			openFileStream.Close();
			}
				// Copies each saved field into the static GlobalData, which drop and the Obj
				// windows read from then on.
				GlobalData.objcount = f1.objcount;
				GlobalData.objspeed = f1.objspeed;
				GlobalData.objsizex = f1.objsizex;
				GlobalData.objsizey = f1.objsizey;
				GlobalData.showstartup = f1.showstartup;
				GlobalData.opacity = f1.opacity;
				GlobalData.lowerlimitx = f1.lowerlimitx;
				GlobalData.lowerlimity = f1.lowerlimity;
				GlobalData.upperlimitx = f1.upperlimitx;
				GlobalData.upperlimity = f1.upperlimity;
				GlobalData.dir = f1.dir;
				GlobalData.currenttime = f1.currenttime;
				GlobalData.activenow = f1.activenow;
				GlobalData.r2l = f1.r2l;
				GlobalData.d2u = f1.d2u;
				GlobalData.l2r = f1.l2r;
				GlobalData.u2d = f1.u2d;
				GlobalData.oscillate = f1.oscillate;
		}
		catch(FileNotFoundException)
		{				
				// No settings file yet: a new GlobalD supplies the defaults, which are written to
				// disk and then applied the same way as a loaded file.
				GlobalD f1 = new GlobalD();
				Stream openFileStream=File.Open(filepath, FileMode.Create);
				BinaryFormatter serializer=new BinaryFormatter();
				serializer.Serialize(openFileStream, f1);
				openFileStream.Close();
				GlobalData.objcount = f1.objcount;
				GlobalData.objspeed = f1.objspeed;
				GlobalData.objsizex = f1.objsizex;
				GlobalData.objsizey = f1.objsizey;
				GlobalData.showstartup = f1.showstartup;
				GlobalData.opacity = f1.opacity;
				GlobalData.lowerlimitx = f1.lowerlimitx;
				GlobalData.lowerlimity = f1.lowerlimity;
				GlobalData.upperlimitx = f1.upperlimitx;
				GlobalData.upperlimity =f1.upperlimity;
				GlobalData.dir = f1.dir;
				GlobalData.currenttime = f1.currenttime;
				GlobalData.activenow = f1.activenow;
				GlobalData.r2l = f1.r2l;
				GlobalData.d2u = f1.d2u;
				GlobalData.l2r = f1.l2r;
				GlobalData.u2d = f1.u2d;
				GlobalData.oscillate = f1.oscillate;
		}
			catch(Exception a)
			{
				// Any other failure, such as a corrupt file or a missing folder, deletes the file
				// so the next launch falls back to defaults; a failed delete is ignored.
				try
				{
					File.Delete(filepath);
				}
				catch(Exception)
				{}
					MessageBox.Show(a.Message+"\n Please restart Bubbles at the desktop");	
					Application.Exit();
			}




			// At startup, spawning begins only if showstartup is set; a normal launch always
			// starts the timer.
			if (startingatstartup==true)
			{
				if(GlobalData.showstartup)
				{
					timer1.Start();
				}
			}
			else
			{
			timer1.Start();
			}
				 
		}//constructor

		private void OnLoad(object sender,EventArgs e)
		{
			// Horizontal spawn positions in drop are drawn from 0 to this width minus 1.
			nScreenWidth=rcWorkArea.Width;		
			backgroundWorker2_silentupdate.RunWorkerAsync();

			// On a first run the Settings dialog opens modally, unless Globalspace.dialog shows
			// that one is already open.
			if(firsttime&&!Globalspace.dialog)
			{
				Settings newForm=new Settings();
				newForm.ShowDialog();
			}
		}
		
		/// <summary>
		/// Timer tick handler. For each enabled direction flag it stops the timer, counts one more
		/// object and shows a new Obj. It restarts the timer only while current is below objcount.
		/// With two flags enabled, one tick adds two objects, so current can pass objcount. If no
		/// flag is set, nothing is created and the timer keeps ticking. Exceptions are swallowed;
		/// for example, a negative objspeed makes r.Next throw.
		/// </summary>
		private void drop(object sender, EventArgs e)
		{
			try
			{				
				if(GlobalData.d2u)
				{
					// oscillate picks direction.d2u, otherwise direction.d2uo; the other three
					// blocks follow the same pattern for their own direction.
					if(GlobalData.oscillate)
					{
						timer1.Stop();
						current=current+1;
						// For example, with objspeed 20 this gives a value from 0 to 19, which is
						// passed to Obj as its timer value.
						nTimer=r.Next(GlobalData.objspeed);
						nPosX=r.Next(nScreenWidth);
						Obj b = new Obj(direction.d2u,max_opacity, nPosX, nTimer);		              	
						b.Show();
						list.Add(b);
						if(current<GlobalData.objcount)
						{
							timer1.Start();
						}
					}
					else
					{
						timer1.Stop();
						current=current+1;
						nTimer=r.Next(GlobalData.objspeed);
		           		nPosX=r.Next(nScreenWidth);
		              	Obj b = new Obj(direction.d2uo,max_opacity, nPosX, nTimer);		              	
						b.Show();
						list.Add(b);
						if(current<GlobalData.objcount)
						{
							timer1.Start();
						}
					}
				}
				
				if(GlobalData.l2r)
				{
					if(GlobalData.oscillate)
					{
						timer1.Stop();
						current=current+1;
						nTimer=r.Next(GlobalData.objspeed);
		           		nPosX=r.Next(nScreenWidth);
		              	Obj b = new Obj(direction.l2r,max_opacity, nPosX, nTimer);		              	
						b.Show();
						list.Add(b);
						if(current<GlobalData.objcount)
						{
							timer1.Start();
						}
					}
					else
					{
						timer1.Stop();
						current=current+1;
						nTimer=r.Next(GlobalData.objspeed);
		           		nPosX=r.Next(nScreenWidth);
		              	Obj b = new Obj(direction.l2ro,max_opacity, nPosX, nTimer);		              	
						b.Show();
						list.Add(b);
						if(current<GlobalData.objcount)
						{
							timer1.Start();
						}	
					}
				}
				
				if(GlobalData.r2l)
				{
					if(GlobalData.oscillate)
					{
						timer1.Stop();
						current=current+1;
						nTimer=r.Next(GlobalData.objspeed);
		           		nPosX=r.Next(nScreenWidth);
		              	Obj b = new Obj(direction.r2l,max_opacity, nPosX, nTimer);		              	
						b.Show();
						list.Add(b);
						if(current<GlobalData.objcount)
						{
							timer1.Start();
						}
					}
					else
					{
						timer1.Stop();
						current=current+1;
						nTimer=r.Next(GlobalData.objspeed);
		           		nPosX=r.Next(nScreenWidth);
		              	Obj b = new Obj(direction.r2lo,max_opacity, nPosX, nTimer);		              	
						b.Show();
						list.Add(b);
						if(current<GlobalData.objcount)
						{
							timer1.Start();
						}
					}
				}
				
				if(GlobalData.u2d)
				{
					if(GlobalData.oscillate)
					{
						timer1.Stop();
						current=current+1;
						nTimer=r.Next(GlobalData.objspeed);
						nPosX=r.Next(nScreenWidth);
						Obj b = new Obj(direction.u2d,max_opacity, nPosX, nTimer);		              	
						b.Show();
						list.Add(b);
						if(current<GlobalData.objcount)
						{
							timer1.Start();
						}
					}
					else
					{
						timer1.Stop();
						current=current+1;
						nTimer=r.Next(GlobalData.objspeed);
						nPosX=r.Next(nScreenWidth);
						Obj b = new Obj(direction.u2do,max_opacity, nPosX, nTimer);		              	
						b.Show();
						list.Add(b);
						if(current<GlobalData.objcount)
						{
							timer1.Start();
						}
					}
				}
			}
			catch
			{}
		}

		
		/// <summary>
		/// Closes every spawned window, then empties the shared list so it no longer holds closed
		/// forms.
		/// </summary>
		public void deleteall()
		{
	    	foreach (Form f in list)
			{
				f.Close();
			 }
			list.Clear();
		}
	
		/// <summary>
		/// Makes every current window a square of the given side; windows created later are not
		/// changed.
		/// </summary>
		public void resizeall(int size)
		{
	    	foreach (Form f in list)
			{
				f.Size=new Size(size,size);
			 }
		}
		
		/// <summary>
		/// Stops spawning, removes all windows and resets current to 0, so drop creates a fresh set
		/// of up to objcount objects.
		/// </summary>
		public void reinit()
		{
			timer1.Stop();
			deleteall();
			number=GlobalData.objcount;
			current=0;
			timer1.Start();
		}
		private void OnTrayIcon(object sender, MouseEventArgs e)
		{
			// Only the left button opens Settings here; right-click shows the context menu
			// attached in InitializeComponent.
			if(e.Button.Equals(MouseButtons.Left))
			{
				if(!Globalspace.dialog)
				{
				Settings newForm=new Settings();
				newForm.ShowDialog();
				}
			}
		}
		private void OnExit(object sender, EventArgs e)
		{
			deleteall();
			// The icon is hidden before disposal so it does not stay in the tray after the form
			// closes.
			if (notifyIcon1!=null)
			{
				notifyIcon1.Visible=false; 
				notifyIcon1.Dispose();
			}
			this.Close();
		}

		private void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://link.bubbles.example/?l=s-bubbles-help");
			}
			catch(Exception a)
			{
				MessageBox.Show(a.Message);
			}
		}

		private void checkForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The item stays disabled until RunWorkerCompleted. This keeps RunWorkerAsync from
			// being called on a busy worker, which would throw.
			checkForUpdateToolStripMenuItem.Enabled=false;
			backgroundWorker1.RunWorkerAsync();
		}
		
		private void homePageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://link.bubbles.example/?l=s-bubbles-homepage");
			}
			catch(Exception a)
			{
				MessageBox.Show(a.Message);
			}
		}

		private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(!Globalspace.dialog)
				{
				Settings newForm=new Settings();
				// Opened without blocking here, unlike the modal dialog from the tray icon and the
				// first-run path.
				newForm.Show();
				newForm.Focus();
				}
		}

		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			updatecheck.update();
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			checkForUpdateToolStripMenuItem.Enabled=true;
		}

		/// <summary>
		/// Started once from OnLoad. It has no completion handler, so its result is not reported
		/// back to this form.
		/// </summary>
		private void backgroundWorker2_silentupdate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			updatecheck.updatesilent();
		}
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The form has zero opacity, no border and no taskbar entry, so only the tray icon is
		/// visible. The timer's interval is never set, so it ticks at the Timer default.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mainform));
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.homePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorker2_silentupdate = new System.ComponentModel.BackgroundWorker();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "Bubbles at the Desktop";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTrayIcon);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.BackColor = System.Drawing.Color.White;
			this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.settingsToolStripMenuItem,
									this.helpToolStripMenuItem,
									this.checkForUpdateToolStripMenuItem,
									this.homePageToolStripMenuItem,
									this.exitToolStripMenuItem});
			this.contextMenuStrip1.MaximumSize = new System.Drawing.Size(1000, 1000);
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(167, 114);
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			this.settingsToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.settingsToolStripMenuItem.Text = "Settings";
			this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// checkForUpdateToolStripMenuItem
			// 
			this.checkForUpdateToolStripMenuItem.Name = "checkForUpdateToolStripMenuItem";
			this.checkForUpdateToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.checkForUpdateToolStripMenuItem.Text = "Check for Update";
			this.checkForUpdateToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdateToolStripMenuItem_Click);
			// 
			// homePageToolStripMenuItem
			// 
			this.homePageToolStripMenuItem.Name = "homePageToolStripMenuItem";
			this.homePageToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.homePageToolStripMenuItem.Text = "Home page";
			this.homePageToolStripMenuItem.Click += new System.EventHandler(this.homePageToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.OnExit);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.drop);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// backgroundWorker2_silentupdate
			// 
			this.backgroundWorker2_silentupdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_silentupdate_DoWork);
			// 
			// Mainform
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(46, 34);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Mainform";
			this.Opacity = 0;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.OnLoad);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
