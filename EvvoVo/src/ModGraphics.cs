/*
 * Drawing helpers for the program's windows and controls. Two methods paint a small-cornered
 * rounded rectangle filled with a vertical gradient over a black drop shadow offset down and
 * right, one sized from a UserControl and one from a Form. Both store their target in a static
 * field and read its size from there, so each call overwrites what the previous call left.
 * Get_FormRelativePoint converts a control's position into form coordinates through screen
 * coordinates, and AdjustBrightness returns a brightened copy of a bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;



namespace EvvoVo
{

    // ******************************
    // Module Drawings
    // ******************************

    static class ModGraphics
    {
        /// <summary>
        /// The gradient runs from _Color_DropGradient2 at the top to the lighter
        /// _Color_DropGradient1 at the bottom.
        /// </summary>
        internal static Color _Color_DropGradient2 = Color.FromArgb(0x46, 0x51, 0x64);
        internal static Color _Color_DropGradient1 = Color.FromArgb(0x78, 0x83, 0x96);

        internal class GroupBoxConstants
        {
            /// <summary>
            /// Each corner is a quarter arc, and four of them make up a closed rounded outline.
            /// </summary>
            public const int SweepAngle = 90;
            public const int MinControlHeight = 32;
            public const int MinControlWidth = 96;
        }

        /// <summary>
        /// Overwritten on every DrawRndRect_UserControl call and read for Width and Height during
        /// that call; gFMe plays the same role for DrawRndRect_Form.
        /// </summary>
        internal static UserControl gMe;   // A copy of the UserControl passed as an argument.
        internal static Form gFMe;   // A copy of the Form passed as an argument.

        /// <summary>
        /// Subtracts the form's client origin in screen coordinates from the control's, giving the
        /// control's top-left in the form's client coordinates; with the control at screen
        /// (300,220) and the form's client origin at (100,120), the result is (200,100). If either
        /// call throws, (0,0) is returned.
        /// </summary>
        internal static Point Get_FormRelativePoint(Control p_Ctl, Form frm)
        {
            Point rtn = new Point();
            try
            {
                Point relativePoint1 = p_Ctl.PointToScreen(Point.Empty);
                Point relativePoint2 = frm.PointToScreen(Point.Empty);

                rtn = (relativePoint1 - new Size(relativePoint2));
            }
            catch (Exception ex)
            {
            }
            return rtn;
        }

        /// <summary>
        /// Same computation as the overload above, with the parameters in the opposite order and a
        /// FrmMain as the form.
        /// </summary>
        internal static Point Get_FormRelativePoint(FrmMain fm, Control p_Ctl)
        {
            Point rtn = new Point();
            try
            {
                Point relativePoint1 = p_Ctl.PointToScreen(Point.Empty);
                Point relativePoint2 = fm.PointToScreen(Point.Empty);

                rtn = (relativePoint1 - new Size(relativePoint2));
            }
            catch (Exception ex)
            {
            }
            return rtn;
        }

        public static void DrawRndRect_UserControl(Graphics g, UserControl gm)
        {
            gMe = gm;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int radius = 4;
            bool withShadow = true;
            Color transparent = Color.Transparent;
            int shadowSize = 3;
            int penWidth = 1;
            Color borderColor = Color.DarkGray;
            Color shadowColor = Color.Black;

            // With radius 4 each corner arc fits an 8-by-8 box.
            int diameter = radius * 2;
            int sizeShadow = radius * 2;

            int xShadow, xBorder;
            if (withShadow)
            {
                xShadow = 0;
                // The right-hand arcs start so that the shadow, shifted by shadowSize, ends at the
                // last pixel: for Width 100, xBorder = 100 - 9 - 3 = 88, the face reaches 96 and
                // the shadow reaches 99.
                xBorder = gMe.Width - (diameter + 1) - shadowSize;
            }
            else
            {
                xShadow = 0;
                xBorder = gMe.Width - (diameter + 1);
            }

            int yShadow, yBorder;
            if (withShadow)
            {
                yShadow = 0;
                // Same calculation vertically, so the shadow's bottom edge lands on Height - 1.
                yBorder = gMe.Height - (sizeShadow + 1) - shadowSize;
            }
            else
            {
                yShadow = 0;
                yBorder = gMe.Height - (sizeShadow + 1);
            }

            Brush brushPenShadow = new SolidBrush(transparent);
            Pen penBorder = new Pen(brushPenShadow, penWidth);
            LinearGradientBrush linearGradientBrush = null;
            Brush penBrushBorder = new SolidBrush(borderColor);
            SolidBrush roundedRectangleBrush = null;
            GraphicsPath graphPath = null;

            try
            {
                if (withShadow)
                {
                    roundedRectangleBrush = new SolidBrush(shadowColor);
                    graphPath = new GraphicsPath();
                    // Arcs are added clockwise from top-left (180), top-right (270), bottom-right
                    // (360) and bottom-left (90), and CloseAllFigures joins them with straight
                    // edges; the shadow copy is shifted by shadowSize on both axes.
                    graphPath.AddArc(xShadow + shadowSize, yShadow + shadowSize, diameter, sizeShadow, 180, GroupBoxConstants.SweepAngle);
                    graphPath.AddArc(xBorder + shadowSize, yShadow + shadowSize, diameter, sizeShadow, 270, GroupBoxConstants.SweepAngle);
                    graphPath.AddArc(xBorder + shadowSize, yBorder + shadowSize, diameter, sizeShadow, 360, GroupBoxConstants.SweepAngle);
                    graphPath.AddArc(xShadow + shadowSize, yBorder + shadowSize, diameter, sizeShadow, 90, GroupBoxConstants.SweepAngle);
                    graphPath.CloseAllFigures();
                    g.FillPath(roundedRectangleBrush, graphPath);
                }

                // The face is filled after the shadow so that it covers all of the shadow except a
                // strip of shadowSize pixels along the right and bottom.
                GraphicsPath gp = new GraphicsPath();
                try
                {
                    gp.AddArc(xShadow, yShadow, diameter, sizeShadow, 180, GroupBoxConstants.SweepAngle);
                    gp.AddArc(xBorder, yShadow, diameter, sizeShadow, 270, GroupBoxConstants.SweepAngle);
                    gp.AddArc(xBorder, yBorder, diameter, sizeShadow, 360, GroupBoxConstants.SweepAngle);
                    gp.AddArc(xShadow, yBorder, diameter, sizeShadow, 90, GroupBoxConstants.SweepAngle);
                    gp.CloseAllFigures();
                    // The gradient rectangle spans the whole control, so the colours are the same
                    // whatever the rounded shape's inset.
                    linearGradientBrush = new LinearGradientBrush(new Rectangle(0, 0, gMe.Width, gMe.Height), _Color_DropGradient2, _Color_DropGradient1, LinearGradientMode.Vertical);
                    g.FillPath(linearGradientBrush, gp);
                }
                catch (Exception ex_sd)
                {
                }
                finally
                {
                    gp.Dispose();
                    gp = null;
                }
            }
            catch(Exception ex1)
            {

            }
            finally
            {
                // Every GDI object created above is released here, whether or not drawing threw.
                brushPenShadow.Dispose();
                brushPenShadow = null;
                penBorder.Dispose();
                penBorder = null;
                linearGradientBrush?.Dispose();
                linearGradientBrush = null;
                penBrushBorder.Dispose();
                penBrushBorder = null;
                roundedRectangleBrush.Dispose();
                roundedRectangleBrush = null;
                graphPath.Dispose();
                graphPath = null;
            }
        }


        /// <summary>
        /// Same drawing as DrawRndRect_UserControl, sized from a Form; here the shadow's brush and
        /// path are released in their own finally as soon as the shadow is filled.
        /// </summary>
        public static void DrawRndRect_Form(ref Graphics g, Form gm)
        {
            gFMe = gm;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int radius = 4;
            bool withShadow = true;
            Color transparent = Color.Transparent;
            int shadowSize = 3;
            int penWidth = 1;
            Color borderColor = Color.DarkGray;
            Color shadowColor = Color.Black;

            int diameter = radius * 2;
            int sizeShadow = radius * 2;

            int xShadow, xBorder;
            if (withShadow)
            {
                xShadow = 0;
                // For a form 300 wide, xBorder = 300 - 9 - 3 = 288, and the shadow's right edge
                // reaches 299.
                xBorder = gFMe.Width - (diameter + 1) - shadowSize;
            }
            else
            {
                xShadow = 0;
                xBorder = gFMe.Width - (diameter + 1);
            }

            int yShadow, yBorder;
            if (withShadow)
            {
                yShadow = 0;
                yBorder = gFMe.Height - (sizeShadow + 1) - shadowSize;
            }
            else
            {
                yShadow = 0;
                yBorder = gFMe.Height - (sizeShadow + 1);
            }

            Brush brushPenShadow = new SolidBrush(transparent);
            Pen penBorder = new Pen(brushPenShadow, penWidth);
            LinearGradientBrush linearGradientBrush = null;
            Brush penBrushBorder = new SolidBrush(borderColor);
            
            try
            {
                if (withShadow)
                {
                    SolidBrush roundedRectangleBrush = new SolidBrush(shadowColor);
                    GraphicsPath graphPath = new GraphicsPath();
                    try
                    {
                        graphPath.AddArc(xShadow + shadowSize, yShadow + shadowSize, diameter, sizeShadow, 180, GroupBoxConstants.SweepAngle);
                        graphPath.AddArc(xBorder + shadowSize, yShadow + shadowSize, diameter, sizeShadow, 270, GroupBoxConstants.SweepAngle);
                        graphPath.AddArc(xBorder + shadowSize, yBorder + shadowSize, diameter, sizeShadow, 360, GroupBoxConstants.SweepAngle);
                        graphPath.AddArc(xShadow + shadowSize, yBorder + shadowSize, diameter, sizeShadow, 90, GroupBoxConstants.SweepAngle);
                        graphPath.CloseAllFigures();
                        g.FillPath(roundedRectangleBrush, graphPath);
                    }
                    catch (Exception ex_sd)
                    {
                    }
                    finally
                    {
                        roundedRectangleBrush.Dispose();
                        roundedRectangleBrush = null;
                        graphPath.Dispose();
                        graphPath = null;
                    }
                    
                }

                GraphicsPath gp = new GraphicsPath();
                try
                {
                    gp.AddArc(xShadow, yShadow, diameter, sizeShadow, 180, GroupBoxConstants.SweepAngle);
                    gp.AddArc(xBorder, yShadow, diameter, sizeShadow, 270, GroupBoxConstants.SweepAngle);
                    gp.AddArc(xBorder, yBorder, diameter, sizeShadow, 360, GroupBoxConstants.SweepAngle);
                    gp.AddArc(xShadow, yBorder, diameter, sizeShadow, 90, GroupBoxConstants.SweepAngle);
                    gp.CloseAllFigures();
                    // As in the UserControl version, the gradient covers the form's full size.
                    linearGradientBrush = new LinearGradientBrush(new Rectangle(0, 0, gFMe.Width, gFMe.Height), _Color_DropGradient2, _Color_DropGradient1, LinearGradientMode.Vertical);
                    g.FillPath(linearGradientBrush, gp);
                }
                catch (Exception ex_sd)
                {
                }
                finally
                {
                    gp.Dispose();
                    gp = null;
                }
            }
            catch (Exception ex1)
            {
            }
            finally
            {
                brushPenShadow.Dispose();
                brushPenShadow = null;
                penBorder.Dispose();
                penBorder = null;
                linearGradientBrush?.Dispose();
                linearGradientBrush = null;
                penBrushBorder.Dispose();
                penBrushBorder = null;
            }
        }

        /// <summary>
        /// Returns a new bitmap of the same size, drawn from Image through a color matrix; Image
        /// itself is not changed or disposed, so the caller owns both bitmaps.
        /// </summary>
        public static Bitmap AdjustBrightness(Bitmap Image, int Brightness = 80)
        {
            Bitmap TempBitmap = Image;
            // Matrix values are fractions of full intensity: the default 80 gives about 0.314,
            // which raises each colour channel by roughly 80 out of 255, with results clamped at
            // full; a negative value darkens instead.
            float FinalValue = (float)Brightness / 255.0f;
            Bitmap NewBitmap = new Bitmap(TempBitmap.Width, TempBitmap.Height);
            Graphics NewGraphics = Graphics.FromImage(NewBitmap);
            // The fifth row is the translation row: it adds FinalValue to red, green and blue and
            // 1 to alpha, so every output pixel comes out fully opaque.
            float[][] FloatColorMatrix = {
        new float[] {1, 0, 0, 0, 0},
        new float[] {0, 1, 0, 0, 0},
        new float[] {0, 0, 1, 0, 0},
        new float[] {0, 0, 0, 1, 0},
        new float[] {FinalValue, FinalValue, FinalValue, 1, 1}
    };

            ColorMatrix NewColorMatrix = new ColorMatrix(FloatColorMatrix);
            ImageAttributes Attributes = new ImageAttributes();

            // SkipGrays leaves gray pixels unadjusted, so only coloured pixels are brightened.
            Attributes.SetColorMatrix(NewColorMatrix, ColorMatrixFlag.SkipGrays);
            NewGraphics.DrawImage(TempBitmap, new Rectangle(0, 0, TempBitmap.Width, TempBitmap.Height), 0, 0, TempBitmap.Width, TempBitmap.Height, GraphicsUnit.Pixel, Attributes);

            Attributes.Dispose();
            NewGraphics.Dispose();

            return NewBitmap;
        }
    }
}
