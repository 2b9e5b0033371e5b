/*
 * Copies a cell model's changed properties onto an Android TextView and mirrors them to the cell's
 * placeholder visual when the model needs one. Nothing runs unless the model reports dirty
 * content. Each group of settings (opacity, text color, line breaking, alignment, font) is then
 * applied only when its own property is dirty. This leaves unchanged settings on the view
 * untouched.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable;
using Point = Android.Graphics.Point;

namespace Infragistics.Controls.Grids
{
	internal class ContentCellModelHelper
	{
		public static void PropertyMapper(CellModel model, TextView textView, GridCellBase cell)
		{
			if (model.IsContentDirty)
			{
				if (model.IsDirtyById(CellModel.ContentOpacityPropertyId) 
					|| model.IsDirtyById(CellModel.VirtualizationPercentagePropertyId)
					|| model.IsDirty("IsRowPinned")
					|| model.IsDirty("IsRowSticky")
					|| model.IsDirty("PinnedRowOpacity"))
				{
					// Clamps the percentage to 0..1 so the two opacities below stay in range.
					double virtPercent = Math.Min(1, Math.Max(0, model.VirtualizationPercentage));
					// Text fades out as virtualization rises while the placeholder fades in by the
					// same share: opacity 0.8 with virtualization 0.25 gives text alpha 0.6 and
					// placeholder opacity 0.2.
					double contentOpacity = model.ActualContentOpacity * (1 - virtPercent);
					textView.Alpha = (float)contentOpacity;

					if (model.IsPlaceholdContentNeeded)
					{
						cell.UpdatePlaceholderVisualOpacity(model.ActualContentOpacity*virtPercent);
					}

				}
				if (model.IsDirtyById(CellModel.TextColorPropertyId))
				{
					Android.Graphics.Color cc = AndroidAPIConverter.GetDroidColor(model.TextColor);
					textView.SetTextColor(cc);

					if (model.IsPlaceholdContentNeeded)
					{
						cell.UpdatePlaceholderColor(model.TextColor);
					}

				}
				if (model.IsDirtyById(CellModel.LineBreakModePropertyId))
				{
					// Single-line mode is turned off first so the max-line count alone decides
					// wrapping; word and character wrap are handled the same way here.
					textView.SetSingleLine(false);
					switch (model.LineBreakMode)
					{
						case TextCellLineBreakMode.Ellipsis:
							textView.SetMaxLines(1);
							textView.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
							break;
						case TextCellLineBreakMode.WordWrap:
						case TextCellLineBreakMode.CharacterWrap:
							textView.SetMaxLines(int.MaxValue);
							textView.Ellipsize = null;
							break;
						case TextCellLineBreakMode.NoWrap:
							textView.SetMaxLines(1);
							textView.Ellipsize = null;
							break;
					}
				}
				// The horizontal flag is chosen first and the vertical flag is OR'd onto it, so
				// Center with Bottom gives CenterHorizontal | Bottom; an unmatched value adds
				// nothing and can leave NoGravity.
				if (model.IsDirtyById(CellModel.HorizontalAlignmentPropertyId) || model.IsDirtyById(CellModel.VerticalAlignmentPropertyId))
				{
					CellContentHorizontalAlignment HorizontalAlignment = model.HorizontalAlignment;
					CellContentVerticalAlignment VerticalAlignment = model.VerticalAlignment;

					GravityFlags newGravity = GravityFlags.NoGravity;

					if (HorizontalAlignment == CellContentHorizontalAlignment.Left)
					{
						newGravity = GravityFlags.Left;
					}
					if (HorizontalAlignment == CellContentHorizontalAlignment.Center)
					{
						newGravity = GravityFlags.CenterHorizontal;
					}
					if (HorizontalAlignment == CellContentHorizontalAlignment.Stretch)
					{
						newGravity = GravityFlags.FillHorizontal;
					}
					if (HorizontalAlignment == CellContentHorizontalAlignment.Right)
					{
						newGravity = GravityFlags.Right;
					}

					if (VerticalAlignment == CellContentVerticalAlignment.Top)
					{
						newGravity = newGravity | GravityFlags.Top;
					}
					if (VerticalAlignment == CellContentVerticalAlignment.Center)
					{
						newGravity = newGravity | GravityFlags.CenterVertical;
					}
					if (VerticalAlignment == CellContentVerticalAlignment.Stretch)
					{
						newGravity = newGravity | GravityFlags.FillVertical;
					}
					if (VerticalAlignment == CellContentVerticalAlignment.Bottom)
					{
						newGravity = newGravity | GravityFlags.Bottom;
					}

					textView.Gravity = newGravity;
					if (model.IsPlaceholdContentNeeded)
					{
						cell.UpdatePlaceholderGravity(newGravity);
					}
				}

				if (model.IsDirtyById(CellModel.FontInfoPropertyId))
				{
					FontInfo fi = model.FontInfo;
					if (fi == null)
					{
						// A null font falls back to the default font, so the steps below always
						// have one.
						fi = FontUtil.GetDefaultFont();
					}

					if (AndroidAPIConverter.GetTypeface(fi) == null)
					{
						// With no typeface, only the style is applied to the platform default
						// typeface.
						textView.SetTypeface(null, AndroidAPIConverter.GetFontStyle(fi, null));
					}
					else
					{
						textView.SetTypeface(AndroidAPIConverter.GetTypeface(fi), AndroidAPIConverter.GetFontStyle(fi, null));
					}

					// The size is applied in raw pixels; a zero or negative size keeps the view's
					// current size.
					if (fi.FontSize > 0)
					{
						textView.SetTextSize(ComplexUnitType.Px, (float)fi.FontSize);
					}
				}
			}
		}
	}
}
