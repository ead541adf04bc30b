/*
 * Builds NURBS curves and database splines from plain numbers, then checks the center and the two
 * tangent points SplineFrame finds for them, and checks that a curve with parallel end lines is
 * refused.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using SplineCurves;
using Xunit;

public class SplineFrameTests
{
    /// <summary>
    /// Reads the values as x, y pairs and puts each point at z = 0, so an odd count makes xy[i + 1]
    /// run past the end.
    /// </summary>
    private static Point3dCollection Points(params double[] xy)
    {
        Point3dCollection points = new Point3dCollection();
        for (int i = 0; i < xy.Length; i += 2) points.Add(new Point3d(xy[i], xy[i + 1], 0));
        return points;
    }

    private static T Collection<T>(T collection, params double[] values) where T : ItemCollection<double>
    {
        foreach (double v in values) collection.Add(v);
        return collection;
    }

    /// <summary>
    /// Compares to nine decimal places and also requires the point to lie in the z = 0 plane.
    /// </summary>
    private static void AssertPoint(double x, double y, Point3d p)
    {
        Assert.Equal(x, p.X, 9);
        Assert.Equal(y, p.Y, 9);
        Assert.Equal(0, p.Z, 9);
    }

    [Fact]
    public void FitsTheExactQuarterCircle()
    {
        // Degree 2, clamped knots, control points (1,0), (1,1), (0,1) and a middle weight of √2/2
        // give the unit quarter circle about the origin, so the center is (0,0) and the tangent
        // points are the arc's two ends.
        NurbCurve3d arc = new NurbCurve3d(2, Collection(new KnotCollection(), 0, 0, 0, 1, 1, 1), Points(1, 0, 1, 1, 0, 1),
            Collection(new DoubleCollection(), 1, Math.Sqrt(2) / 2, 1), false);

        SplineFrame frame = new SplineFrame(arc);

        AssertPoint(0, 0, frame.Center);
        AssertPoint(1, 0, frame.StartTangentPoint);
        AssertPoint(0, 1, frame.EndTangentPoint);
    }

    [Fact]
    public void FitsADatabaseSplineThroughItsNurbsOrItsFitData()
    {
        DoubleCollection knots = Collection(new DoubleCollection(), 0, 0, 0, 1, 1, 1);
        // The same control points with no weights give a parabolic arc, whose tangent points land
        // at 0.75·√2 ≈ 1.0607 on each axis instead of 1.
        SplineFrame plain = new SplineFrame(new Spline(2, false, false, false, Points(1, 0, 1, 1, 0, 1), knots, null));
        AssertPoint(0, 0, plain.Center);
        AssertPoint(0.75 * Math.Sqrt(2), 0, plain.StartTangentPoint);
        AssertPoint(0, 0.75 * Math.Sqrt(2), plain.EndTangentPoint);

        // A rational spline without fit data is rebuilt from its weights: the exact quarter circle.
        DoubleCollection weights = Collection(new DoubleCollection(), 1, Math.Sqrt(2) / 2, 1);
        SplineFrame exact = new SplineFrame(new Spline(2, true, false, false, Points(1, 0, 1, 1, 0, 1), knots, weights));
        AssertPoint(1, 0, exact.StartTangentPoint);

        // A spline with fit data is rebuilt from its fit points: here the corner path (1,0)-(1,1)-(0,1).
        foreach (FitData fit in new[] { new FitData(Points(1, 0, 1, 1, 0, 1)), new FitData(Points(1, 0, 1, 1, 0, 1), new Vector3d(0, 1, 0), new Vector3d(-1, 0, 0)) })
        {
            // Both fit data forms, one without end tangents and one with end tangents (0,1) and
            // (-1,0), must give the same frame, with tangent points at √2 ≈ 1.4142.
            Spline rational = new Spline(2, true, false, false, Points(1, 0, 1, 1, 0, 1), knots, weights) { FitData = fit };
            SplineFrame frame = new SplineFrame(rational);
            AssertPoint(0, 0, frame.Center);
            AssertPoint(Math.Sqrt(2), 0, frame.StartTangentPoint);
            AssertPoint(0, Math.Sqrt(2), frame.EndTangentPoint);
        }
    }

    [Fact]
    public void RefusesACurveWhoseEndLinesAreParallel()
    {
        // The first control leg runs from (0,0) to (1,1) and the last from (2,0) to (3,1), both
        // along (1,1), so the end lines are parallel and no frame can be built.
        NurbCurve3d curve = new NurbCurve3d(3, Collection(new KnotCollection(), 0, 0, 0, 0, 1, 1, 1, 1), Points(0, 0, 1, 1, 2, 0, 3, 1), false);

        Assert.Throws<ArgumentException>(() => new SplineFrame(curve));
    }
}
