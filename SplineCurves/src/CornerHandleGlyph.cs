using System;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;

namespace SplineCurves
{
	/// <summary>
	/// Draws the snap marker as two nested L-shaped outlines, plus a short tick line that runs
	/// toward the snap point.
	/// </summary>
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
			// Pixel density at the point converts the glyph's pixel size into drawing units; a
			// zero density would give infinite sizes.
			Point2d ptTmp = vd.Viewport.GetNumPixelsInUnitSquare(this.punto);
			double bas = (double) width * 1.1 / (double)Math.Min(Math.Abs(ptTmp.X), Math.Abs(ptTmp.Y));
			double rd = bas / 2;
			// wh and wv are one pixel in drawing units and space the inner lines one pixel from
			// the outer ones.
			double wh = 1.0 / (double)Math.Abs(ptTmp.Y);
			double wv = 1.0 / (double)Math.Min(Math.Abs(ptTmp.X), Math.Abs(ptTmp.Y));
			Matrix3d w2d = vd.Viewport.EyeToWorldTransform;
			Point3d ptA = new Point3d();
			ptA.Set(this.punto.X - rd, this.punto.Y - rd, this.punto.Z);
			Point3d ptScreenA = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X - rd, this.punto.Y + rd, this.punto.Z);
			Point3d ptScreenB = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X + rd - wv, this.punto.Y + rd, this.punto.Z);
			Point3d ptScreenC = ptA.TransformBy(w2d);
			bool lin1 = vd.Geometry.WorldLine(ptScreenA, ptScreenB);
			bool lin2 = vd.Geometry.WorldLine(ptScreenB, ptScreenC);
			ptA.Set(this.punto.X - rd + wv, this.punto.Y - rd, this.punto.Z);
			ptScreenA = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X - rd + wv, this.punto.Y + rd - wh, this.punto.Z);
			ptScreenB = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X + rd - wv, this.punto.Y + rd - wh, this.punto.Z);
			ptScreenC = ptA.TransformBy(w2d);
			bool lin3 = vd.Geometry.WorldLine(ptScreenA, ptScreenB);
			bool lin4 = vd.Geometry.WorldLine(ptScreenB, ptScreenC);
			// This third pair of lines ends at the point itself, marking the exact snap location.
			ptA.Set(this.punto.X - rd + wv + wv, this.punto.Y, this.punto.Z);
			ptScreenA = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X - rd + wv + wv, this.punto.Y - wh, this.punto.Z);
			ptScreenB = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X, this.punto.Y - wh, this.punto.Z);
			ptScreenC = ptA.TransformBy(w2d);
			bool lin5 = vd.Geometry.WorldLine(ptScreenA, this.punto.TransformBy(w2d));
			bool lin6d = vd.Geometry.WorldLine(ptScreenB, ptScreenC);
		}
	}
}
