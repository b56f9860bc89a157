// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), the outside control library the
// forms use. Each control is the matching Windows Forms control with only the members the program
// calls: Values.Text sets Text, StateCommon colours and font map to BackColor/ForeColor/Font, and
// PaletteMode/GroupBackStyle are kept as set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode { Office2007Blue, SparkleOrange }

    public enum PaletteBackStyle { ButtonStandalone, PanelAlternate }

    [Flags]
    public enum PaletteDrawBorders { Top = 1, Bottom = 2, Left = 4, Right = 8 }

    /// <summary>Values.Text of a control: its Text.</summary>
    public class TextValues
    {
        private readonly Control owner;
        internal TextValues(Control owner) { this.owner = owner; }
        public string Text { get { return owner.Text; } set { owner.Text = value; } }
    }

    /// <summary>StateCommon.Back: Color1 is the back colour, Color2 the gradient end.</summary>
    public class BackValues
    {
        private readonly Control owner;
        internal BackValues(Control owner) { this.owner = owner; }
        public Color Color1 { get { return owner.BackColor; } set { owner.BackColor = value; } }
        /// <summary>
        /// Kept as set and never drawn here, whereas Krypton uses Color2 as the second colour of a
        /// two-colour background.
        /// </summary>
        public Color Color2 { get; set; }
    }

    /// <summary>StateCommon.Content.ShortText: Color1 is the text colour, Color2 the gradient end.</summary>
    public class ShortTextValues
    {
        private readonly Control owner;
        internal ShortTextValues(Control owner) { this.owner = owner; }
        public Color Color1 { get { return owner.ForeColor; } set { owner.ForeColor = value; } }
        /// <summary>
        /// Kept as set and not drawn, like the back Color2, so text here is always the single
        /// Color1.
        /// </summary>
        public Color Color2 { get; set; }
        public Font Font { get { return owner.Font; } set { owner.Font = value; } }
    }

    public class ContentValues
    {
        internal ContentValues(Control owner) { ShortText = new ShortTextValues(owner); }
        public ShortTextValues ShortText { get; private set; }
    }

    /// <summary>StateCommon.Border of a group: its colour and the sides drawn.</summary>
    public class BorderValues
    {
        private readonly KryptonGroup owner;
        private Color color1 = SystemColors.ControlDark;
        private PaletteDrawBorders drawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        internal BorderValues(KryptonGroup owner) { this.owner = owner; }
        public Color Color1 { get { return color1; } set { color1 = value; owner.Invalidate(); } }
        public PaletteDrawBorders DrawBorders { get { return drawBorders; } set { drawBorders = value; owner.BordersChanged(); } }
    }

    public class ButtonStates
    {
        internal ButtonStates(Control owner) { Back = new BackValues(owner); Content = new ContentValues(owner); }
        public BackValues Back { get; private set; }
        public ContentValues Content { get; private set; }
    }

    public class GroupStates
    {
        internal GroupStates(KryptonGroup owner) { Back = new BackValues(owner); Border = new BorderValues(owner); }
        public BackValues Back { get; private set; }
        public BorderValues Border { get; private set; }
    }

    /// <summary>
    /// Derives from the Windows Forms Button in this stub, unlike Krypton, whose button is its own
    /// drawn control rather than a Button.
    /// </summary>
    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new TextValues(this); StateCommon = new ButtonStates(this); }
        public TextValues Values { get; private set; }
        public ButtonStates StateCommon { get; private set; }
        /// <summary>
        /// Kept as set and never read in this stub, unlike Krypton, where the palette mode picks
        /// the theme the control is drawn with.
        /// </summary>
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new TextValues(this); }
        public TextValues Values { get; private set; }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton() { Values = new TextValues(this); }
        public TextValues Values { get; private set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel() { Values = new TextValues(this); }
        public TextValues Values { get; private set; }
    }

    /// <summary>A link label whose LinkClicked is a plain EventHandler.</summary>
    public class KryptonLinkLabel : LinkLabel
    {
        public KryptonLinkLabel() { Values = new TextValues(this); }
        public TextValues Values { get; private set; }
        public new event EventHandler LinkClicked;

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            if (LinkClicked != null) LinkClicked(this, e);
        }
    }

    public class KryptonTextBox : TextBox
    {
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonListBox : ListBox { }

    public class KryptonDateTimePicker : DateTimePicker { }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn { }

    /// <summary>The inner panel of a KryptonGroup, which holds the group's controls.</summary>
    public class KryptonGroupPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A bordered group: its Panel fills it inside the borders drawn in StateCommon.Border.</summary>
    public class KryptonGroup : Control, ISupportInitialize
    {
        private readonly KryptonGroupPanel panel = new KryptonGroupPanel();

        public KryptonGroup()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            StateCommon = new GroupStates(this);
            Controls.Add(panel);
            BordersChanged();
        }

        public KryptonGroupPanel Panel { get { return panel; } }
        public GroupStates StateCommon { get; private set; }
        /// <summary>
        /// Kept as set and not used when painting here, unlike Krypton, where it picks the group's
        /// background style from the palette.
        /// </summary>
        public PaletteBackStyle GroupBackStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        internal void BordersChanged()
        {
            PerformLayout();
            Invalidate();
        }

        /// <summary>The panel fills the group inside the borders drawn.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            PaletteDrawBorders b = StateCommon.Border.DrawBorders;
            int left = (b & PaletteDrawBorders.Left) != 0 ? 1 : 0, top = (b & PaletteDrawBorders.Top) != 0 ? 1 : 0;
            int right = (b & PaletteDrawBorders.Right) != 0 ? 1 : 0, bottom = (b & PaletteDrawBorders.Bottom) != 0 ? 1 : 0;
            panel.Bounds = new Rectangle(left, top, Math.Max(0, Width - left - right), Math.Max(0, Height - top - bottom));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaletteDrawBorders b = StateCommon.Border.DrawBorders;
            int r = Width - 1, d = Height - 1;
            using (Pen pen = new Pen(StateCommon.Border.Color1))
            {
                if ((b & PaletteDrawBorders.Top) != 0) e.Graphics.DrawLine(pen, 0, 0, r, 0);
                if ((b & PaletteDrawBorders.Bottom) != 0) e.Graphics.DrawLine(pen, 0, d, r, d);
                if ((b & PaletteDrawBorders.Left) != 0) e.Graphics.DrawLine(pen, 0, 0, 0, d);
                if ((b & PaletteDrawBorders.Right) != 0) e.Graphics.DrawLine(pen, r, 0, r, d);
            }
        }
    }
}
