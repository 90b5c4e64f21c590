/*
 * Image button built over an inner control, cmd_UserControl, whose events it forwards. The inner
 * Click raises this control's Click, and the inner paint handler sets the background image and
 * draws centred text. When Image_Group_Name is set, mouse enter and leave and focus changes swap
 * between the normal and the highlighted bitmap, and a button marked Image_Group_IsDefault stays
 * highlighted after the mouse leaves. currImage holds the bitmap to show next, and
 * group_initialized makes the default highlight apply once on the first grouped paint after
 * construction or SetDefault.
 */
namespace EvvoVo {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [Designer(typeof(ButtonDesigner))]
    internal partial class Ctl_ImageButton : UserControl {
        public Ctl_ImageButton() {
            InitializeComponent();
            // The field initializer has already created _defaultFont, so this assignment goes
            // through the override and applies the bold default.
            Font = _defaultFont;
            cmd_UserControl.Paint += this.MyPaint;
            cmd_UserControl.GotFocus += this.Cmd_UserControl_GotFocus;
            cmd_UserControl.LostFocus += this.Cmd_UserControl_LostFocus;
            cmd_UserControl.Click += this.Cmd_UserControl_Click;
            cmd_UserControl.MouseEnter += this.Cmd_MouseEnter;
            cmd_UserControl.MouseLeave += this.Cmd_MouseLeave;
            cmd_UserControl.MouseHover += this.Cmd_UserControl_MouseHover;

            // These styles apply to this outer control, while the images are painted on
            // cmd_UserControl.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
        }

        private ToolTip tt;
        /// <summary>
        /// The tooltip is created on the first hover and reassigned on every hover, so a changed
        /// Text_Tooltip shows on the next hover.
        /// </summary>
        private void Cmd_UserControl_MouseHover(object sender, EventArgs e) {
            if (tt == null) tt = new ToolTip();
            tt.SetToolTip(cmd_UserControl, _textTooltip);
        }

        private Bitmap _ImageButton;
        private Bitmap _ImageButton_Highlighted;
        private Bitmap currImage;
        /// <summary>
        /// False until the first grouped paint has applied Image_Group_IsDefault; SetDefault resets
        /// it so that the default is applied again.
        /// </summary>
        private bool group_initialized = false;

        private string _Group_Name;
        [Browsable(true)]
        [Description("Common ID for all the related buttons in this control.")]
        public string Image_Group_Name {
            get {
                return _Group_Name;
            }
            set {
                _Group_Name = value;
                this.Invalidate();
            }
        }

        private bool _Group_Isdefault;
        [Browsable(true)]
        [Description("true If this control is highlighted first.")]
        public bool Image_Group_IsDefault {
            get {
                return _Group_Isdefault;
            }
            set {
                _Group_Isdefault = value;
                this.Invalidate();
            }
        }

        internal System.Drawing.Color HoverColor = System.Drawing.Color.FromArgb(71, 83, 93);
        private string _text = "";

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string Text_Button {
            get {
                return _text;
            }
            set {
                _text = value;
                this.Invalidate();
            }
        }
        private string _textTooltip = "";

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string Text_Tooltip {
            get {
                return _textTooltip;
            }
            set {
                _textTooltip = value;
                this.Invalidate();
            }
        }

        private Color _Text_Color = Color.Black;
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public System.Drawing.Color Text_Color {
            get {
                return _Text_Color;
            }
            set {
                _Text_Color = value;
                this.Invalidate();
            }
        }

        private Font _defaultFont = new Font("Microsoft San Serif", 12, FontStyle.Bold);
        /// <summary>
        /// Null and the system DefaultFont both map to the bold default, so ResetFont and a
        /// designer reset give the same font.
        /// </summary>
        public override Font Font {
            get {
                return base.Font;
            }
            set {
                if (value == null) {
                    base.Font = _defaultFont;
                } else if (value == DefaultFont) {
                    base.Font = _defaultFont;
                } else {
                    base.Font = value;
                }
            }
        }

        /// <summary>
        /// Clears currImage and group_initialized, so the next paint starts from ImageButton and
        /// highlights only if the new flag is true.
        /// </summary>
        public bool SetDefault {
            set {
                currImage = null;
                if (value)
                    this.Image_Group_IsDefault = true;
                else
                    this.Image_Group_IsDefault = false;
                group_initialized = false;
                this.Invalidate();
            }
        }

        public override void ResetFont() {
            Font = null;
        }

        /// <summary>
        /// Designer serialization hook that saves Font only when it differs from the bold default.
        /// </summary>
        private bool ShouldSerializeFont() {
            return !Font.Equals(_defaultFont);
        }

        [DefaultValueAttribute(typeof(Image), "my.Resources.cmd_Default")]
        public Bitmap ImageButton { get => _ImageButton; set => _ImageButton = value; }

        [DefaultValueAttribute(typeof(Image), "my.Resources.cmd_Default")]
        public Bitmap ImageButton_High { get => _ImageButton_Highlighted; set => _ImageButton_Highlighted = value; }

        /// <summary>
        /// Raise this control's mouse events with null arguments; the overrides below only pass
        /// them on to the base class.
        /// </summary>
        internal void MyOnMouseLeave() {
            OnMouseLeave(null);
        }

        internal void MyOnMouseEnter() {
            OnMouseEnter(null);
        }

        protected override void OnMouseLeave(System.EventArgs e) {
            base.OnMouseLeave(e);
        }

        protected override void OnMouseEnter(System.EventArgs e) {
            base.OnMouseEnter(e);
        }

        ///
        ///<inheritdoc> Whenever the mousse change the focus button, highlight and set current background image 
        /// to highlighted </inheritdoc>
        ///
        private void Cmd_UserControl_LostFocus(object sender, EventArgs e) {
            // Losing focus restores the image just as a mouse leave would, including a group
            // default's highlight.
            Cmd_MouseLeave(this, e);
        }

        private void Cmd_UserControl_GotFocus(object sender, EventArgs e) {
            Cmd_MouseEnter(this, e);
        }

        private void Cmd_MouseEnter(object sender, System.EventArgs e) {
            // Buttons outside a group never switch images.
            if (Image_Group_Name == null || Image_Group_Name == "") return;
            try {
                currImage = _ImageButton_Highlighted;
                cmd_UserControl.Refresh();
            } catch (Exception) { }
        }

        /// <summary>
        /// Shows the normal image at once, even for a group default, which gets its highlight back
        /// on its next mouse leave.
        /// </summary>
        public void Paintit() {
            currImage = _ImageButton;
            cmd_UserControl.Refresh();
        }

        private void Cmd_MouseLeave(object sender, EventArgs e) {
            if (Image_Group_Name == null || Image_Group_Name == "") return;
            try {
                currImage = _ImageButton;
                // A group's default button keeps its highlight after the mouse leaves.
                if (_Group_Isdefault) {
                    currImage = _ImageButton_Highlighted;
                }
                cmd_UserControl.Refresh();
            } catch (Exception) { }
        }

        internal void Cmd_UserControl_Click(object sender, System.EventArgs e) {
            // Raises the outer Click, so handlers attached to this control, such as
            // Ctl_GetPremium's close handler, run when the inner control is clicked.
            OnClick(e);
        }

        /// <summary>
        /// Sets the image without a refresh, so the change shows on the next paint.
        /// </summary>
        internal void Force_IsDefault_False() {
            currImage = _ImageButton;
        }

        /// <summary>
        /// Sets the image without a refresh, so the change shows on the next paint.
        /// </summary>
        internal void Force_IsDefault_True() {
            currImage = _ImageButton_Highlighted;
        }

        /// <summary>
        /// Whenever form paint is called, initialize it pain this control, so it useds
        /// the current bitmap image and corresponding text
        /// </summary>
        protected void MyPaint(object sender, PaintEventArgs e) {
            if (Image_Group_Name != null && Image_Group_Name != "") {
                // The first paint of a grouped button starts from the normal image.
                if (currImage == null) {
                    currImage = _ImageButton;
                }
                if (!group_initialized) {
                    group_initialized = true;
                    if (Image_Group_IsDefault)
                        currImage = _ImageButton_Highlighted;
                }
                cmd_UserControl.BackgroundImage = currImage;
            } else {
                // Buttons outside a group always show ImageButton and ignore currImage.
                cmd_UserControl.BackgroundImage = this.ImageButton;
            }

            if (Text_Button != "") {
                int wp;
                    SizeF stringSize = e.Graphics.MeasureString(Text_Button, this.Font);//get measures the string
                    // Centres the text horizontally: e.g. a 100-pixel button with a 40-pixel
                    // string gives wp = 50 - 20 = 30.
                    wp = (int)((this.Width / 2) - (stringSize.Width / 2));
                // E.g. a height of 28 and a font height of 19 give hp = 14 - 9 = 5, using integer
                // division.
                int hp = (this.Height / 2) - (this.Font.Height / 2);
                    // When either offset is negative, only an empty string is drawn, so the label
                    // does not appear.
                    if (hp < 0 || wp<0) {
                        e.Graphics.DrawString("",
                            Font,
                            new SolidBrush(_Text_Color),
                                new Point(
                                wp,
                                hp));
                        return;
                }
                e.Graphics.DrawString(Text_Button,
                    Font,
                    new SolidBrush(_Text_Color),
                        new Point(
                        wp,
                        hp));
            }
        }

        private void Cmd_UserControl_Leave(object sender, EventArgs e) {
            // Returns to the normal image without a refresh.
            currImage = _ImageButton;
        }

        private void ToolTipcmd_Popup(object sender, PopupEventArgs e) {

        }
    }
}
