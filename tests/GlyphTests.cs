/*
 * Draws each handle glyph into a stub viewport and checks how many segments it emits and how far
 * they reach from its location once the eye-to-world transform is applied.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using SplineCurves;
using Xunit;

public class GlyphTests
{
    [Theory]
    [InlineData(typeof(CornerHandleGlyph), 6, 1.1)]
    [InlineData(typeof(EdgeHandleGlyph), 4, 1.2)]
    [InlineData(typeof(MidpointHandleGlyph), 6, 1.1)]
    public void DrawsItsOutlineAroundThePointInWorldCoordinates(Type type, int segments, double halfSide)
    {
        // GlyphSize is static and shared by every case, so each case sets it again before drawing.
        CustomObjectSnapMode.GlyphSize = 10;
        ViewportDraw vd = new ViewportDraw();
        vd.Viewport.PixelsInUnitSquare = new Point2d(5, 5);
        // Row 0 adds 100 to X and the last row keeps w at 1, so the location (10, 20, 0) lands at
        // (110, 20, 0), which is the point the checks below measure from.
        vd.Viewport.EyeToWorldTransform = new Matrix3d(new double[] { 1, 0, 0, 100, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });
        Glyph glyph = (Glyph)Activator.CreateInstance(type);
        glyph.SetLocation(new Point3d(10, 20, 0));

        glyph.Draw(vd);

        Assert.Equal(segments, vd.Geometry.Segments.Count);
        // Only the largest offset on each axis is kept, so the asserts compare the outline's
        // half-width and half-height with halfSide to nine decimal places.
        double maxX = 0, maxY = 0;
        foreach (Point3d[] segment in vd.Geometry.Segments)
        {
            foreach (Point3d p in segment)
            {
                maxX = Math.Max(maxX, Math.Abs(p.X - 110));
                maxY = Math.Max(maxY, Math.Abs(p.Y - 20));
            }
        }
        Assert.Equal(halfSide, maxX, 9);
        Assert.Equal(halfSide, maxY, 9);
    }
}
