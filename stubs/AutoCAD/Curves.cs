// Stand-in for the host's AutoCAD .NET API (Autodesk.AutoCAD.Geometry): curves. NurbCurve3d
// evaluates a B-spline over the given knots, rational when weights are given; the curve through
// fit points is the plain degree 1 curve through them, and the fit tangents are not used.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public abstract class Curve3d
    {
    }

    public sealed class NurbCurve3d : Curve3d
    {
        private readonly int degree;

        private readonly double[] knots;

        private readonly Point3d[] points;

        private readonly double[] weights;

        /// <summary>The knots given define the curve; periodic is not used by this stand-in.</summary>
        public NurbCurve3d(int degree, KnotCollection knots, Point3dCollection controlPoints, DoubleCollection weights, bool periodic)
        {
            this.degree = degree;
            this.knots = new double[knots.Count];
            for (int i = 0; i < knots.Count; i++) this.knots[i] = knots[i];
            points = new Point3d[controlPoints.Count];
            this.weights = new double[controlPoints.Count];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = controlPoints[i];
                this.weights[i] = weights == null ? 1.0 : weights[i];
            }
        }

        public NurbCurve3d(int degree, KnotCollection knots, Point3dCollection controlPoints, bool periodic)
            : this(degree, knots, controlPoints, null, periodic)
        {
        }

        public NurbCurve3d(Point3dCollection fitPoints, Vector3dCollection endTangents, bool closed)
            : this(1, FitKnots(fitPoints.Count + (closed ? 1 : 0)), FitPoints(fitPoints, closed), null, false)
        {
        }

        public NurbCurve3d(Point3dCollection fitPoints, Vector3d startTangent, Vector3d endTangent, bool startTangentDefined, bool endTangentDefined)
            : this(fitPoints, null, false)
        {
        }

        public double StartParam => knots[degree];

        public double EndParam => knots[knots.Length - 1 - degree];

        public Point3d ControlPointAt(int index) => points[index];

        public Point3d EvaluatePoint(double param)
        {
            double[] n = Basis(param, degree);
            double x = 0, y = 0, z = 0, w = 0;
            for (int i = 0; i < points.Length; i++)
            {
                double f = n[i] * weights[i];
                x += f * points[i].X;
                y += f * points[i].Y;
                z += f * points[i].Z;
                w += f;
            }
            return new Point3d(x / w, y / w, z / w);
        }

        public Vector3d GetFirstDerivative(double param)
        {
            // C = A / w, so C' = (A' - w' C) / w, and A' - w' C is the sum of dN w (P - C); the basis
            // derivatives dN come from the basis of degree - 1.
            double[] n = Basis(param, degree), m = Basis(param, degree - 1);
            Point3d c = EvaluatePoint(param);
            Vector3d a = new Vector3d();
            double w = 0;
            for (int i = 0; i < points.Length; i++)
            {
                double dn = degree * (Ratio(m[i], knots[i + degree] - knots[i]) - Ratio(m[i + 1], knots[i + degree + 1] - knots[i + 1]));
                a = a + (points[i] - c) * (dn * weights[i]);
                w += n[i] * weights[i];
            }
            return a * (1.0 / w);
        }

        /// <summary>The parameter of the curve point nearest to point; ArgumentException when it is farther than the tolerance.</summary>
        public double GetParameterOf(Point3d point, Tolerance tolerance)
        {
            const int samples = 256;
            double best = StartParam, distance = double.MaxValue;
            void Try(double t)
            {
                double d = t < StartParam || t > EndParam ? double.MaxValue : EvaluatePoint(t).DistanceTo(point);
                if (d < distance)
                {
                    best = t;
                    distance = d;
                }
            }
            for (int i = 0; i <= samples; i++) Try(StartParam + (EndParam - StartParam) * i / samples);
            for (double step = (EndParam - StartParam) / samples; step > 1e-15 * (EndParam - StartParam); step /= 2)
            {
                double centre = best;
                Try(centre - step);
                Try(centre + step);
            }
            if (distance > tolerance.EqualPoint) throw new ArgumentException();
            return best;
        }

        /// <summary>The B-spline basis functions of the given degree at param, held to the curve's range.</summary>
        private double[] Basis(double param, int order)
        {
            double t = Math.Max(StartParam, Math.Min(EndParam, param));
            double[] n = new double[knots.Length - 1];
            int span = 0;
            for (int i = 0; i < n.Length; i++)
            {
                if (knots[i] <= t && t < knots[i + 1]) span = i;
            }
            if (t >= EndParam)
            {
                // The end of the range belongs to the last span that is not empty.
                for (span = n.Length - 1; knots[span] >= knots[span + 1]; span--) { }
            }
            n[span] = 1;
            for (int k = 1; k <= order; k++)
            {
                for (int i = 0; i < n.Length - k; i++)
                {
                    n[i] = Ratio(t - knots[i], knots[i + k] - knots[i]) * n[i]
                        + Ratio(knots[i + k + 1] - t, knots[i + k + 1] - knots[i + 1]) * n[i + 1];
                }
            }
            return n;
        }

        private static double Ratio(double a, double b) => b == 0 ? 0 : a / b;

        private static KnotCollection FitKnots(int count)
        {
            KnotCollection knots = new KnotCollection();
            knots.Add(0);
            for (int i = 0; i < count; i++) knots.Add(i);
            knots.Add(count - 1);
            return knots;
        }

        private static Point3dCollection FitPoints(Point3dCollection fitPoints, bool closed)
        {
            Point3dCollection points = new Point3dCollection();
            for (int i = 0; i < fitPoints.Count; i++) points.Add(fitPoints[i]);
            if (closed) points.Add(fitPoints[0]);
            return points;
        }
    }
}
