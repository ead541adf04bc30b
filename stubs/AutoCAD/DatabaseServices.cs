// Stand-in for the host's AutoCAD .NET API (Autodesk.AutoCAD.DatabaseServices): no drawing
// database, only objects that hold what the caller gives them.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public static class CustomObjectSnapMode
    {
        /// <summary>The snap marker's size in pixels, as the host side sets it.</summary>
        public static int GlyphSize { get; set; }
    }

    public struct ObjectId
    {
        public static ObjectId Null => new ObjectId();
    }

    public class DBObject : IDisposable
    {
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Dispose here only sets IsDisposed; the real DBObject also releases the native object it
        /// wraps.
        /// </summary>
        public virtual void Dispose()
        {
            IsDisposed = true;
        }
    }

    public sealed class Spline : DBObject
    {
        private readonly NurbsData data;

        public Spline(int degree, bool rational, bool closed, bool periodic, Point3dCollection controlPoints, DoubleCollection knots, DoubleCollection weights)
        {
            data = new NurbsData(degree, rational, periodic, controlPoints, knots, weights);
            Closed = closed;
        }

        public bool Closed { get; }

        public NurbsData NurbsData => data;

        public FitData FitData { get; set; }

        public bool HasFitData => FitData != null;

        public Point3d GetControlPointAt(int index) => data.GetControlPoints()[index];
    }

    public sealed class NurbsData
    {
        private readonly Point3dCollection controlPoints;

        private readonly DoubleCollection knots;

        private readonly DoubleCollection weights;

        public NurbsData(int degree, bool rational, bool periodic, Point3dCollection controlPoints, DoubleCollection knots, DoubleCollection weights)
        {
            Degree = degree;
            Rational = rational;
            Periodic = periodic;
            this.controlPoints = controlPoints;
            this.knots = knots;
            this.weights = weights;
        }

        public int Degree { get; }

        public bool Rational { get; }

        public bool Periodic { get; }

        public Point3dCollection GetControlPoints() => controlPoints;

        public DoubleCollection GetKnots() => knots;

        public DoubleCollection GetWeights() => weights;
    }

    public sealed class FitData
    {
        public FitData(Point3dCollection fitPoints)
        {
            FitPoints = fitPoints;
        }

        public FitData(Point3dCollection fitPoints, Vector3d startTangent, Vector3d endTangent) : this(fitPoints)
        {
            StartTangent = startTangent;
            EndTangent = endTangent;
            TangentsExist = true;
        }

        public Point3dCollection FitPoints { get; }

        public Vector3d StartTangent { get; }

        public Vector3d EndTangent { get; }

        public bool TangentsExist { get; }
    }
}
