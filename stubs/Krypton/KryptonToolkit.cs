// STAND-IN for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), which no package registry
// here serves. It holds only the types and members that src/Settings.cs uses, each built on the
// matching Windows Forms control; the texts, headings and images set through Values are shown by
// the control. Palettes and styles are kept but not drawn.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum LabelStyle { NormalPanel, BoldPanel, TitlePanel }

    public enum PaletteBackStyle { PanelClient, ButtonLowProfile }

    public enum PaletteModeManager { Office2010Black }

    /// <summary>
    /// The Values of a control: Text and ExtraText make up the control's text, Heading is a group
    /// box's text and Image is a button's image.
    /// </summary>
    public class ContentValues
    {
        private readonly Control owner;
        private string text = "", extraText = "";

        public ContentValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return this.text; }
            set { this.text = value; this.Show(); }
        }

        public string ExtraText
        {
            get { return this.extraText; }
            set { this.extraText = value; this.Show(); }
        }

        public string Heading
        {
            get { return this.owner.Text; }
            set { this.owner.Text = value; }
        }

        public Image Image
        {
            get { return ((ButtonBase)this.owner).Image; }
            set
            {
                ButtonBase button = (ButtonBase)this.owner;
                button.Image = value;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        private void Show()
        {
            this.owner.Text = this.extraText == "" ? this.text : this.text + " " + this.extraText;
        }
    }

    public class KryptonForm : Form
    {
    }

    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }

        public PaletteModeManager GlobalPaletteMode { get; set; }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        /// <summary>A Krypton panel paints its palette's own background, not its parent's.</summary>
        public KryptonPanel()
        {
            this.BackColor = SystemColors.Control;
        }

        public PaletteBackStyle PanelBackStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            this.Values = new ContentValues(this);
            this.Panel = new Panel();
            this.Panel.Dock = DockStyle.Fill;
            this.Controls.Add(this.Panel);
        }

        public ContentValues Values { get; private set; }

        public Panel Panel { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            this.Values = new ContentValues(this);
        }

        public ContentValues Values { get; private set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            this.AutoSize = true;
            this.Values = new ContentValues(this);
        }

        public LabelStyle LabelStyle { get; set; }

        public ContentValues Values { get; private set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            this.AutoSize = true;
            this.Values = new ContentValues(this);
        }

        public LabelStyle LabelStyle { get; set; }

        public ContentValues Values { get; private set; }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton()
        {
            this.AutoSize = true;
            this.Values = new ContentValues(this);
        }

        public LabelStyle LabelStyle { get; set; }

        public ContentValues Values { get; private set; }
    }

    public class KryptonTrackBar : TrackBar
    {
        public PaletteBackStyle BackStyle { get; set; }

        public bool DrawBackground { get; set; }
    }
}
