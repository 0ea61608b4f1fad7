/*
 * Draws a horizontal slider: a track image and a thumb image placed by where Value falls between
 * Min and Max. A press on the thumb starts a drag, tracked by _clickBar. Each mouse move during
 * the drag sets the value from the cursor, snaps it to MinChange and raises ValueChanged. Mouse up
 * ends the drag, restores the normal thumb image and raises SliderMouseUp. A click anywhere jumps
 * the value, and the arrow keys step it when KeyDisable is false.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace com.rensaro.controls.slider
{
    public partial class MSlider : UserControl
    {
        public MSlider()
        {
            // The control paints itself entirely in OnPaint, with erasing done inside WM_PAINT and
            // double buffering, to keep redraws during a drag from flickering.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            this.slider = Properties.Resources.SliderMid;
            this.bar = Properties.Resources.slider_bar;
            // barWidth is read once from the default thumb; thumb images swapped in later are
            // still laid out and hit-tested with this width.
            this.barWidth = this.bar.Width;
            // Seeding _barNormal with the default thumb lets mouse up and re-enabling restore it
            // even if BarNormal is never set.
            _barNormal = this.bar;
            _min = 0;
            _max = 100;
            // Goes through the setter, so the starting value is clamped and a repaint is
            // requested.
            Value = 50;
        }

        public event EventHandler ValueChanged;

        private EventHandler _slider_mouse_up;
        /// <summary>
        /// Explicit accessors over a private delegate; it is raised on every mouse up, whether or
        /// not a drag took place.
        /// </summary>
        public event EventHandler SliderMouseUp
        {
            add
            {
                _slider_mouse_up += value;
            }
            remove
            {
                _slider_mouse_up -= value;
            }
        }


        int barWidth;

        Image slider, bar;

        int _value, _min, _max;

        Image _barPressed, _barHover, _barNormal;
        Image _barDisable;

        bool _clickBar;

        int _old;

        /// <summary>
        /// The setter clamps to Min..Max (Max 100, set 150 gives 100), then raises ValueChanged
        /// even when the value is unchanged, then repaints.
        /// </summary>
        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (value > _max)
                    _value = _max;
                else if (value < _min)
                    _value = _min;
                else
                    _value = value;
                if (ValueChanged != null)
                    ValueChanged(this, new EventArgs());
                this.Invalidate();
            }
        }

        public int Min
        {
            get
            {
                return _min;
            }
            set
            {
                // Changing the range does not re-clamp the current value or raise ValueChanged;
                // only a repaint follows.
                _min = value;
                this.Invalidate();
            }
        }

        public int Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Setting a thumb image does not repaint; it takes effect at the next mouse down, mouse up
        /// or Enabled change.
        /// </summary>
        public Image BarPressed
        {
            get
            {
                return _barPressed;
            }
            set
            {
                _barPressed = value;
            }
        }
        public Image BarHover
        {
            get
            {
                return _barHover;
            }
            set
            {
                _barHover = value;
            }
        }
        public Image BarNormal
        {
            get
            {
                return _barNormal;
            }
            set
            {
                _barNormal = value;
            }
        }

        public Image BarDisable
        {
            get
            {
                return _barDisable;
            }
            set
            {
                _barDisable = value;
            }
        }

        /// <summary>
        /// The track is 4 px tall and inset by half a thumb width on each side. The thumb's centre
        /// is the value's fraction of the range times (width minus barWidth), plus half the thumb
        /// width. Example: width 460, thumb 20, value 50 of 0..100 gives 0.5 * 440 + 10 = 230, so
        /// the thumb is drawn from x = 220.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int xp = 0;
            int centerY = this.ClientSize.Height / 2;
            Graphics g = e.Graphics;
            g.DrawImage(slider, xp + barWidth / 2, centerY, this.ClientSize.Width - barWidth, 4);
            xp = (int)((double)(_value - _min) / (_max - _min) * (this.ClientSize.Width - barWidth)) + bar.Width / 2;
            g.DrawImage(bar, xp - bar.Width / 2, centerY - bar.Height / 2, bar.Width, bar.Height);
        }

        private void MSlider_MouseDown(object sender, MouseEventArgs e)
        {
            // xp is the thumb's left edge, and yp is the top of the thumb.
            int xp = (int)((double)(_value - _min) / (_max - _min) * (this.ClientSize.Width - barWidth));
            int yp = this.ClientSize.Height / 2 - bar.Height / 2;
            // A press only takes hold when it lands on the thumb's drawn span, vertically centred
            // as OnPaint draws it.
            if (e.X >= xp && e.X <= xp + barWidth && e.Y >= yp && e.Y < yp + bar.Height)
            {
                // The pressed image is used only if one was supplied.
                if (_barPressed != null)
                    bar = _barPressed;
                // Writing _value directly raises no ValueChanged here. Example: x = 230, width
                // 460, barWidth 20, range 0..100 gives 220 / 440 * 100 = 50.
                _value = (int)((double)(e.X - barWidth / 2) / (this.ClientSize.Width - barWidth) * (_max - _min)) + _min;
                if (_value < _min)
                    _value = _min;
                if (_value > _max)
                    _value = _max;
                _old = _value;
                // Arms MouseMove, which ignores motion until this is set.
                _clickBar = true;
                this.Invalidate();
            }
        }

        int _minChange = 1;

        public int MinChange
        {
            get
            {
                return _minChange;
            }
            set
            {
                _minChange = value;
            }
        }

        private void MSlider_MouseMove(object sender, MouseEventArgs e)
        {
            // Only moves that follow a press on the thumb change the value.
            if (_clickBar)
            {
                _value = (int)((double)(e.X - barWidth / 2) / (this.ClientSize.Width - barWidth) * (_max - _min)) + _min;
                if (_value < _min)
                    _value = _min;
                if (_value > _max)
                    _value = _max;

                // Rounds to the nearest multiple of MinChange, a remainder of half the step or
                // more rounding up. With step 5, 52 becomes 50 and 53 becomes 55. A step of zero
                // throws DivideByZeroException.
                _value = _value + (2 * (_value % _minChange) >= _minChange ? _minChange - (_value % _minChange) : -(_value % _minChange));
                // Clamped again because snapping can round past a bound: Max 100 with step 40
                // turns 100 into 120, which is pulled back to 100.
                if (_value < _min)
                    _value = _min;
                if (_value > _max)
                    _value = _max;
                _old = _value;

                // Raised on every move during the drag, even when the snapped value stays the
                // same.
                if (ValueChanged != null)
                    ValueChanged(this, new EventArgs());
                this.Invalidate();
            }
        }

        private void MSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // The drag ends on any release, and the normal thumb is restored even while the
            // control is disabled.
            _clickBar = false;
            if (_barNormal != null)
                bar = _barNormal;
            if (_slider_mouse_up != null)
            {
                _slider_mouse_up(this, new EventArgs());
            }
        }

        private void MSlider_MouseClick(object sender, MouseEventArgs e)
        {
            // A click sets the value as a drag does, snapped to MinChange, and through Value so
            // it is clamped again and raises ValueChanged.
            _value = (int)((double)(e.X - barWidth / 2) / (this.ClientSize.Width - barWidth) * (_max - _min)) + _min;
            if (_value < _min)
                _value = _min;
            if (_value > _max)
                _value = _max;

            Value = _value + (2 * (_value % _minChange) >= _minChange ? _minChange - (_value % _minChange) : -(_value % _minChange));
        }

        private void MSlider_EnabledChanged(object sender, EventArgs e)
        {
            // The disabled image replaces the thumb only if one was supplied; re-enabling restores
            // the normal image.
            if (!this.Enabled)
            {
                if (_barDisable != null)
                    bar = _barDisable;
            }
            else
            {
                if (_barNormal != null)
                    bar = _barNormal;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Defaults to true, so arrow keys do nothing until KeyDisable is cleared.
        /// </summary>
        bool _keyDisable = true;

        public bool KeyDisable
        {
            get
            {
                return _keyDisable;
            }
            set
            {
                _keyDisable = value;
            }
        }

        /// <summary>
        /// Acts on key release. Steps go through Value, so they are clamped but not snapped to the
        /// MinChange grid: value 52 with step 5 becomes 47 on Left, and 98 becomes 100 on Right.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (_keyDisable)
                base.OnKeyUp(e);
            else
            {
                if (e.KeyCode == Keys.Left)
                {
                    Value -= _minChange;
                    e.Handled = true;
                    return;
                }
                else if (e.KeyCode == Keys.Right)
                {
                    Value += _minChange;
                    e.Handled = true;
                    return;
                }
                base.OnKeyUp(e);
            }
        }

        private void MSlider_MouseLeave(object sender, EventArgs e)
        {
        }
    }
}
