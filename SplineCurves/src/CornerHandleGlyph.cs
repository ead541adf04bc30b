/*
 * Draws a marker of fixed screen size at a stored point. SetLocation records the point.
 * SubViewportDraw turns pixel sizes into drawing units, places points around the stored point,
 * maps them through the viewport's eye-to-world transform and draws world lines.
 */
using System;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;

namespace SplineCurves
{
	public sealed class CornerHandleGlyph : Glyph
	{
		private Point3d punto = new Point3d();

		public CornerHandleGlyph()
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
			// The edge is 1.1 times GlyphSize pixels, in drawing units, taken along the axis with
			// fewer pixels per unit. For example, GlyphSize 10 at 2 pixels per unit gives bas 5.5
			// and rd 2.75.
			double bas = width * 1.1 / Math.Min(Math.Abs(pixelsPerUnit.X), Math.Abs(pixelsPerUnit.Y));
			double rd = bas / 2;
			// wh and wv are one pixel in drawing units. The second stroke is set one pixel in by
			// these, so the outline is two pixels thick.
			double wh = 1.0 / Math.Abs(pixelsPerUnit.Y);
			double wv = 1.0 / Math.Min(Math.Abs(pixelsPerUnit.X), Math.Abs(pixelsPerUnit.Y));
			Matrix3d eyeToWorld = vd.Viewport.EyeToWorldTransform;
			// The outer stroke runs up the left edge, then along the top, stopping one pixel short
			// of the right side.
			Point3d ptA = new Point3d();
			ptA.Set(this.punto.X - rd, this.punto.Y - rd, this.punto.Z);
			Point3d ptWorldA = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X - rd, this.punto.Y + rd, this.punto.Z);
			Point3d ptWorldB = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X + rd - wv, this.punto.Y + rd, this.punto.Z);
			Point3d ptWorldC = ptA.TransformBy(eyeToWorld);
			vd.Geometry.WorldLine(ptWorldA, ptWorldB);
			vd.Geometry.WorldLine(ptWorldB, ptWorldC);
			ptA.Set(this.punto.X - rd + wv, this.punto.Y - rd, this.punto.Z);
			ptWorldA = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X - rd + wv, this.punto.Y + rd - wh, this.punto.Z);
			ptWorldB = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X + rd - wv, this.punto.Y + rd - wh, this.punto.Z);
			ptWorldC = ptA.TransformBy(eyeToWorld);
			vd.Geometry.WorldLine(ptWorldA, ptWorldB);
			vd.Geometry.WorldLine(ptWorldB, ptWorldC);
			// A tick runs from near the left edge to the stored point, doubled one pixel below.
			ptA.Set(this.punto.X - rd + wv + wv, this.punto.Y, this.punto.Z);
			ptWorldA = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X - rd + wv + wv, this.punto.Y - wh, this.punto.Z);
			ptWorldB = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X, this.punto.Y - wh, this.punto.Z);
			ptWorldC = ptA.TransformBy(eyeToWorld);
			vd.Geometry.WorldLine(ptWorldA, this.punto.TransformBy(eyeToWorld));
			vd.Geometry.WorldLine(ptWorldB, ptWorldC);
		}
	}
}
