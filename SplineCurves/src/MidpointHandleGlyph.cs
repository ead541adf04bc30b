/*
 * Draws a marker of fixed screen size at a stored point, shaped as a square open on its right
 * side. SetLocation records the point. SubViewportDraw turns pixel sizes into drawing units, maps
 * the corner points through the eye-to-world transform and draws world lines.
 */
using System;
using System.Linq;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;

namespace SplineCurves
{
	public sealed class MidpointHandleGlyph : Glyph
	{
		private Point3d punto = new Point3d();

		public MidpointHandleGlyph()
		{
		}

		public override void SetLocation(Point3d point)
		{
			this.punto = point;
		}

		protected override void SubViewportDraw(ViewportDraw vd)
		{
			int width = Autodesk.AutoCAD.DatabaseServices.CustomObjectSnapMode.GlyphSize;
			Point2d pixelsPerUnit = vd.Viewport.GetNumPixelsInUnitSquare(this.punto);
			// The edge is 1.1 times GlyphSize pixels, in drawing units. For example, GlyphSize 8
			// at 4 pixels per unit gives bas 2.2 and rd 1.1.
			double bas = width * 1.1 / Math.Min(Math.Abs(pixelsPerUnit.X), Math.Abs(pixelsPerUnit.Y));
			double rd = bas / 2;
			// wh is one pixel vertically. wv is one pixel on the axis with fewer pixels per unit,
			// as in bas.
			double wh = 1.0 / Math.Abs(pixelsPerUnit.Y);
			double wv = 1.0 / Math.Min(Math.Abs(pixelsPerUnit.X), Math.Abs(pixelsPerUnit.Y));
			Matrix3d eyeToWorld = vd.Viewport.EyeToWorldTransform;
			Point3d ptA = new Point3d();
			// The outer stroke runs along the bottom, up the left and along the top. The bottom
			// stops two pixels short of the right side and the top stops one pixel short.
			ptA.Set(this.punto.X + rd - wv * 2, this.punto.Y - rd, this.punto.Z);
			Point3d ptWorldA = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X - rd, this.punto.Y - rd, this.punto.Z);
			Point3d ptWorldB = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X - rd, this.punto.Y + rd, this.punto.Z);
			Point3d ptWorldC = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X + rd - wv, this.punto.Y + rd, this.punto.Z);
			Point3d ptWorldD = ptA.TransformBy(eyeToWorld);
			vd.Geometry.WorldLine(ptWorldA, ptWorldB);
			vd.Geometry.WorldLine(ptWorldB, ptWorldC);
			vd.Geometry.WorldLine(ptWorldC, ptWorldD);
			// The inner stroke repeats the shape one pixel inside, so the outline is two pixels
			// thick.
			ptA.Set(this.punto.X + rd - wv * 2, this.punto.Y - rd + wh, this.punto.Z);
			ptWorldA = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X - rd + wv, this.punto.Y - rd + wh, this.punto.Z);
			ptWorldB = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X - rd + wv, this.punto.Y + rd - wh, this.punto.Z);
			ptWorldC = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X + rd - wv, this.punto.Y + rd - wh, this.punto.Z);
			ptWorldD = ptA.TransformBy(eyeToWorld);
			vd.Geometry.WorldLine(ptWorldA, ptWorldB);
			vd.Geometry.WorldLine(ptWorldB, ptWorldC);
			vd.Geometry.WorldLine(ptWorldC, ptWorldD);
		}
	}
}
