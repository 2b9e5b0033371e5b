/*
 * Shows a summary's name and value side by side in a horizontal LinearLayout and splits the width
 * between them. SetNameText and SetValueText store each text's pixel width and request a layout.
 * OnMeasure then turns those widths into layout weights. The value takes any spare space, while
 * the name keeps at least its minimum width when the texts do not fit. This cell overrides
 * CreatePlaceholderVisual so that it never creates a placeholder.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;

using Infragistics.Portable;
using Infragistics.Controls.Grid;
using System;
using Android.Views;
using Infragistics.Portable.Graphics.Media;
using Android.Text;

namespace Infragistics.Controls.Grids
{
    internal class SummaryCell : GridCellBase
    {
        private TextView _summaryName;
        private TextView _summaryValue;
        private LinearLayout _container;
        /// <summary>
        /// Pixel widths of the current texts, measured with each view's paint; 0 when a text is
        /// null or empty.
        /// </summary>
        private float _nameWidth = 0f;
        private float _valueWidth = 0f;

        public SummaryCell(Context context) : base(context)
        {
            _container = new LinearLayout(base.Context);
            _container.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            _container.Orientation = Orientation.Horizontal;
            _container.SetGravity(GravityFlags.CenterVertical);

            var fontInfo = FontUtil.GetDefaultFont();
            AndroidAPIConverter.RefreshTypeface(fontInfo);

            _summaryName = new TextView(context);
            // Width 0 lets the LinearLayout split space purely by the weights set in OnMeasure.
            _summaryName.LayoutParameters = new LinearLayout.LayoutParams(0, LayoutParams.WrapContent);
            // Minimum name width, converted from 30 units to pixels; OnMeasure uses it as the
            // name's floor when the texts overflow.
            _summaryName.SetMinWidth((int)DeviceUtils.ToPixelUnits(30.0));
            _summaryName.SetSingleLine(false);
            _summaryName.SetMaxLines(1);
            _summaryName.Ellipsize = TextUtils.TruncateAt.End;
            _summaryName.SetTypeface(AndroidAPIConverter.GetTypeface(fontInfo), AndroidAPIConverter.GetFontStyle(fontInfo));
            _container.AddView(_summaryName);

            _summaryValue = new TextView(context);
            _summaryValue.LayoutParameters = new LinearLayout.LayoutParams(0, LayoutParams.WrapContent);
            _summaryValue.Gravity = GravityFlags.Right;
            _summaryValue.SetSingleLine(false);
            _summaryValue.SetMaxLines(1);
            _summaryValue.Ellipsize = TextUtils.TruncateAt.End;
            _summaryValue.SetTypeface(AndroidAPIConverter.GetTypeface(fontInfo), AndroidAPIConverter.GetFontStyle(fontInfo));
            _container.AddView(_summaryValue);

            AddView(_container);
        }

        public TextView SummaryName
        {
            get
            {
                return _summaryName;
            }
        }

        public TextView SummaryValue
        {
            get
            {
                return _summaryValue;
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            if (_container != null)
            {
                int width = MeasureSpec.GetSize(widthMeasureSpec) - (this.PaddingRight + this.PaddingLeft);
                int height = MeasureSpec.GetSize(heightMeasureSpec) - (PaddingTop + PaddingBottom);

                int top = this.PaddingTop;
                int left = this.PaddingLeft;

                // Each text's share of the content width; the name gets one extra converted unit.
                // Example: width 200, name 60 px, one unit 2 px gives nameRatio 0.31; a value of
                // 40 px gives valRatio 0.2.
                float nameRatio = (((float)_nameWidth + (float)DeviceUtils.ToPixelUnits(1)) / ((float)width));
                float valRatio = ((float)_valueWidth / ((float)width));

                // When both fit, the value also takes the spare space. With the example above,
                // valRatio becomes 0.69 and the name keeps 0.31.
                if (nameRatio + valRatio < 1)
                {
                    valRatio += (1f - (nameRatio + valRatio));
                }
                else
                {
                    // When they overflow, the value is capped so the name keeps its minimum width.
                    // With width 200 and a 60 px minimum, valRatio is at most 0.7.
                    valRatio = Math.Min(valRatio, (1f - ((float)_summaryName.MinWidth / (float)width)));
                }

                _summaryName.LayoutParameters = new LinearLayout.LayoutParams(0, LayoutParams.WrapContent, 1f - valRatio);
                _summaryValue.LayoutParameters = new LinearLayout.LayoutParams(0, LayoutParams.WrapContent, valRatio);

                MeasureView(_container, left, top, width, height);
            }
        }

        /// <summary>
        /// Skips the base behaviour entirely, so no placeholder view is created and placeholder
        /// rendering stays off.
        /// </summary>
        internal override void CreatePlaceholderVisual()
        {
            CanRenderPlaceholderContent = false;
        }

        internal void SetNameText(string text)
        {
            _summaryName.Text = text;
            // Stores the new width for OnMeasure; RequestLayout makes that measure pass run again.
            _nameWidth = string.IsNullOrEmpty(text) ? 0 : _summaryName.Paint.MeasureText(text);
            RequestLayout();
        }

        internal void SetValueText(string text)
        {
            _summaryValue.Text = text;
            _valueWidth = string.IsNullOrEmpty(text) ? 0 : _summaryValue.Paint.MeasureText(text);
            RequestLayout();
        }
    }
}
