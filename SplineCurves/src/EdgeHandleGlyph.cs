/*
 * Draws a V-shaped marker of fixed screen size at a stored point. SetLocation records the point.
 * SubViewportDraw turns pixel sizes into drawing units, maps the V's points through the
 * eye-to-world transform and draws world lines.
 */
using System;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;

namespace SplineCurves
{
	public sealed class EdgeHandleGlyph : Glyph
	{
		private Point3d punto = new Point3d();

		public EdgeHandleGlyph()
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
			// A factor of 1.2 makes the edge GlyphSize times 1.2 pixels. At 5 pixels per unit with
			// GlyphSize 10, bas is 2.4 and rd is 1.2.
			double bas = width * 1.2 / Math.Min(Math.Abs(pixelsPerUnit.X), Math.Abs(pixelsPerUnit.Y));
			double rd = bas / 2;
			double wh = 1.0 / Math.Abs(pixelsPerUnit.Y);
			double wv = 1.0 / Math.Min(Math.Abs(pixelsPerUnit.X), Math.Abs(pixelsPerUnit.Y));
			Matrix3d eyeToWorld = vd.Viewport.EyeToWorldTransform;
			Point3d ptA = new Point3d();
			// The outer V runs from the top-left corner down to the bottom centre, then up to the
			// top-right corner.
			ptA.Set(this.punto.X - rd, this.punto.Y + rd, this.punto.Z);
			Point3d ptWorldA = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X, this.punto.Y - rd, this.punto.Z);
			Point3d ptWorldB = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X + rd, this.punto.Y + rd, this.punto.Z);
			Point3d ptWorldC = ptA.TransformBy(eyeToWorld);
			vd.Geometry.WorldLine(ptWorldA, ptWorldB);
			vd.Geometry.WorldLine(ptWorldB, ptWorldC);
			// The inner V starts one pixel inside each top corner and meets two pixels above the
			// outer apex, thickening the stroke.
			ptA.Set(this.punto.X - rd + wv, this.punto.Y + rd, this.punto.Z);
			ptWorldA = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X, this.punto.Y - rd + wh + wh, this.punto.Z);
			ptWorldB = ptA.TransformBy(eyeToWorld);
			ptA.Set(this.punto.X + rd - wv, this.punto.Y + rd, this.punto.Z);
			ptWorldC = ptA.TransformBy(eyeToWorld);
			vd.Geometry.WorldLine(ptWorldA, ptWorldB);
			vd.Geometry.WorldLine(ptWorldB, ptWorldC);
		}
	}
}
