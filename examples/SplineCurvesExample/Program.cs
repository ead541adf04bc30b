// Does the host program's part: sets up the stand-in viewport, has each glyph draw, and runs the
// matrix, spline frame, transition curve and object scope on small inputs of its own.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using SplineCurves;

internal static class Program
{
    private static void Main()
    {
        // GlyphSize is static, so this one setting holds for all three glyphs below.
        CustomObjectSnapMode.GlyphSize = 10;
        foreach (Glyph glyph in new Glyph[] { new CornerHandleGlyph(), new EdgeHandleGlyph(), new MidpointHandleGlyph() })
        {
            // Each glyph draws into a fresh ViewportDraw, so the printed segments are that glyph's
            // alone.
            ViewportDraw vd = new ViewportDraw();
            vd.Viewport.PixelsInUnitSquare = new Point2d(5, 5);
            glyph.SetLocation(new Point3d(10, 20, 0));
            glyph.Draw(vd);
            Console.WriteLine($"{glyph.GetType().Name}: {vd.Geometry.Segments.Count} segments");
            foreach (Point3d[] segment in vd.Geometry.Segments) Console.WriteLine($"  {segment[0]} - {segment[1]}");
        }

        // Three control points with knots 0,0,0,1,1,1 make a single degree 2 arc from (1,0,0) to
        // (0,1,0). The knot count is points plus degree plus one, 3 + 2 + 1 = 6.
        Point3dCollection points = new Point3dCollection();
        points.Add(new Point3d(1, 0, 0));
        points.Add(new Point3d(1, 1, 0));
        points.Add(new Point3d(0, 1, 0));
        DoubleCollection knots = new DoubleCollection();
        foreach (double k in new double[] { 0, 0, 0, 1, 1, 1 }) knots.Add(k);
        using (Spline spline = new Spline(2, false, false, false, points, knots, null))
        {
            SplineFrame frame = new SplineFrame(spline);
            Console.WriteLine($"Spline frame: centre {frame.Center}, tangent points {frame.StartTangentPoint} and {frame.EndTangentPoint}");
        }

        // Its eigenvalues are 2 - √2, 2 and 2 + √2, so the next line prints 0.5858, 2 and 3.4142.
        SymmetricEigenSolver solver = new SymmetricEigenSolver(new DenseMatrix(new double[,] { { 2, 1, 0 }, { 1, 2, 1 }, { 0, 1, 2 } }), true);
        Console.WriteLine($"Eigenvalues: {solver.Eigenvalues[0]:0.####}, {solver.Eigenvalues[1]:0.####}, {solver.Eigenvalues[2]:0.####}");

        TransitionCurve transition = new TransitionCurve(0, 0, 2, 10, 3);
        foreach (double d in new double[] { 0, 2.5, 5, 7.5, 10 }) Console.WriteLine($"Transition at {d}: {transition.PointAt(d)}");

        // owned is made outside any using, so the printed IsDisposed shows whether the end of the
        // scope disposed it.
        Spline owned = new Spline(2, false, false, false, points, knots, null);
        using (new DbObjectScope(ObjectId.Null, owned))
        {
        }
        Console.WriteLine($"Object disposed by its scope: {owned.IsDisposed}");
    }
}
