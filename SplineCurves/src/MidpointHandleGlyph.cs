using System;
using System.Linq;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;

namespace SplineCurves
{
	/// <summary>
	/// Draws the snap marker as two nested three-sided outlines around the snap point.
	/// </summary>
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
			// The glyph size is given in pixels and is turned into drawing units using the pixel
			// density at the point; for example, a size of 10 at 5 pixels per unit gives a side of
			// 10 × 1.1 / 5 = 2.2, so rd is 1.1.
			int width = Autodesk.AutoCAD.DatabaseServices.CustomObjectSnapMode.GlyphSize;
			Point2d ptTmp = vd.Viewport.GetNumPixelsInUnitSquare(this.punto);
			double bas = (double) width * 1.1 / (double)Math.Min(Math.Abs(ptTmp.X), Math.Abs(ptTmp.Y));
			double rd = bas / 2;
			// wh and wv are one pixel measured in drawing units, and the inner outline is drawn
			// inset by them.
			double wh = 1.0 / (double)Math.Abs(ptTmp.Y);
			double wv = 1.0 / (double)Math.Min(Math.Abs(ptTmp.X), Math.Abs(ptTmp.Y));
			// The corners are set in eye coordinates and moved to world coordinates before
			// drawing.
			Matrix3d w2d = vd.Viewport.EyeToWorldTransform;
			Point3d ptA = new Point3d();
			ptA.Set(this.punto.X + rd - wv * 2, this.punto.Y - rd, this.punto.Z);
			Point3d ptScreenA = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X - rd, this.punto.Y - rd, this.punto.Z);
			Point3d ptScreenB = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X - rd, this.punto.Y + rd, this.punto.Z);
			Point3d ptScreenC = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X + rd - wv, this.punto.Y + rd, this.punto.Z);
			Point3d ptScreenD = ptA.TransformBy(w2d);
			bool lin1 = vd.Geometry.WorldLine(ptScreenA, ptScreenB);
			bool lin2 = vd.Geometry.WorldLine(ptScreenB, ptScreenC);
			bool lin3 = vd.Geometry.WorldLine(ptScreenC, ptScreenD);
			ptA.Set(this.punto.X + rd - wv * 2, this.punto.Y - rd + wh, this.punto.Z);
			ptScreenA = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X - rd + wv, this.punto.Y - rd + wh, this.punto.Z);
			ptScreenB = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X - rd + wv, this.punto.Y + rd - wh, this.punto.Z);
			ptScreenC = ptA.TransformBy(w2d);
			ptA.Set(this.punto.X + rd - wv, this.punto.Y + rd - wh, this.punto.Z);
			ptScreenD = ptA.TransformBy(w2d);
			bool lin4 = vd.Geometry.WorldLine(ptScreenA, ptScreenB);
			bool lin5 = vd.Geometry.WorldLine(ptScreenB, ptScreenC);
			bool lin6 = vd.Geometry.WorldLine(ptScreenC, ptScreenD);
		}
	}
}
