// Stand-in for the host's AutoCAD .NET API (Autodesk.AutoCAD.GraphicsInterface): the host side
// sets the viewport's pixel density and eye-to-world matrix, has a glyph draw, and reads back the
// segments it drew.
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.GraphicsInterface
{
    public abstract class Glyph
    {
        public abstract void SetLocation(Point3d point);

        protected abstract void SubViewportDraw(ViewportDraw vd);

        /// <summary>The host side's call that has the glyph draw itself into vd.</summary>
        public void Draw(ViewportDraw vd)
        {
            SubViewportDraw(vd);
        }
    }

    public sealed class ViewportDraw
    {
        public Viewport Viewport { get; } = new Viewport();

        public ViewportGeometry Geometry { get; } = new ViewportGeometry();
    }

    public sealed class Viewport
    {
        /// <summary>Pixels per drawing unit in X and Y, as the host side sets it.</summary>
        public Point2d PixelsInUnitSquare { get; set; }

        public Matrix3d EyeToWorldTransform { get; set; } = Matrix3d.Identity;

        public Point2d GetNumPixelsInUnitSquare(Point3d point) => PixelsInUnitSquare;
    }

    public sealed class ViewportGeometry
    {
        /// <summary>Each segment drawn, in the order drawn.</summary>
        public List<Point3d[]> Segments { get; } = new List<Point3d[]>();

        public bool WorldLine(Point3d start, Point3d end)
        {
            Segments.Add(new[] { start, end });
            return true;
        }
    }
}
