using System;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;

namespace SplineCurves
{
	/// <summary>
	/// Draws the snap marker as two nested V shapes whose tips point down at the snap point.
	/// </summary>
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
			Point2d ptTmp = vd.Viewport.GetNumPixelsInUnitSquare(this.punto);
			// A factor of 1.2 makes this marker a little larger than the other markers, which use
			// 1.1.
			double bas = (double) width * 1.2 / (double)Math.Min(Math.Abs(ptTmp.X), Math.Abs(ptTmp.Y));
			double rd = bas / 2;
			double wh = 1.0 / (double)Math.Abs(ptTmp.Y);
			double wv = 1.0 / (double)Math.Min(Math.Abs(ptTmp.X), Math.Abs(ptTmp.Y));
			Matrix3d w2d = vd.Viewport.EyeToWorldTransform;
			Point3d ptA = new Point3d();
			ptA.Set(this.punto.X - rd, this.punto.Y + rd, this.punto.Z);
			Point3d ptScreenA = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X, this.punto.Y - rd, this.punto.Z);
			Point3d ptScreenB = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X + rd, this.punto.Y + rd, this.punto.Z);
			Point3d ptScreenC = ptA.TransformBy(w2d);
			bool lin1 = vd.Geometry.WorldLine(ptScreenA, ptScreenB);
			bool lin2 = vd.Geometry.WorldLine(ptScreenB, ptScreenC);
			// The inner V is inset by one pixel at its arms and raised by two pixels at its tip,
			// so it stays inside the outer V.
			ptA.Set(this.punto.X - rd + wv, this.punto.Y + rd, this.punto.Z);
			ptScreenA = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X, this.punto.Y - rd + wh + wh, this.punto.Z);
			ptScreenB = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X + rd - wv, this.punto.Y + rd, this.punto.Z);
			ptScreenC = ptA.TransformBy(w2d);
			bool lin3 = vd.Geometry.WorldLine(ptScreenA, ptScreenB);
			bool lin4 = vd.Geometry.WorldLine(ptScreenB, ptScreenC);
		}
	}
}
