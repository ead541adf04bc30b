// Stand-in for the host's AutoCAD .NET API (Autodesk.AutoCAD.Geometry): points, vectors, a matrix,
// a tolerance, a plane and a line, computed for real, holding only the members the project calls.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Point2d
    {
        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }

        public override string ToString() => $"({X:0.####}, {Y:0.####})";
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Point3d Origin => new Point3d(0, 0, 0);

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Z { get; private set; }

        public void Set(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point3d TransformBy(Matrix3d matrix)
        {
            double[] row = new double[4];
            for (int i = 0; i < 4; i++)
            {
                row[i] = matrix[i, 0] * X + matrix[i, 1] * Y + matrix[i, 2] * Z + matrix[i, 3];
            }
            return new Point3d(row[0] / row[3], row[1] / row[3], row[2] / row[3]);
        }

        public double DistanceTo(Point3d other) => (this - other).Length;

        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);

        public override string ToString() => $"({X:0.####}, {Y:0.####}, {Z:0.####})";
    }

    public struct Vector3d
    {
        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public double Length => Math.Sqrt(DotProduct(this));

        public double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;

        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);

        public Vector3d GetNormal() => this * (1.0 / Length);

        /// <summary>Turns the vector by angle (radians, counter-clockwise) about axis.</summary>
        public Vector3d RotateBy(double angle, Vector3d axis)
        {
            Vector3d k = axis.GetNormal();
            return this * Math.Cos(angle) + k.CrossProduct(this) * Math.Sin(angle) + k * (k.DotProduct(this) * (1 - Math.Cos(angle)));
        }

        public static Vector3d operator *(Vector3d v, double f) => new Vector3d(v.X * f, v.Y * f, v.Z * f);

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static Vector3d operator -(Vector3d v) => v * -1.0;
    }

    /// <summary>A 4 by 4 transformation matrix on homogeneous coordinates, given row by row.</summary>
    public struct Matrix3d
    {
        /// <summary>
        /// default(Matrix3d) leaves data null in this stub, so reading any entry throws
        /// NullReferenceException, unlike AutoCAD's Matrix3d, whose default value reads as sixteen
        /// zeros.
        /// </summary>
        private readonly double[] data;

        public Matrix3d(double[] data)
        {
            this.data = (double[])data.Clone();
        }

        public static Matrix3d Identity => new Matrix3d(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });

        public double this[int row, int column] => data[row * 4 + column];
    }

    public sealed class Tolerance
    {
        public Tolerance(double equalVector, double equalPoint)
        {
            EqualVector = equalVector;
            EqualPoint = equalPoint;
        }

        public double EqualVector { get; }

        public double EqualPoint { get; }
    }

    public sealed class Plane
    {
        public Plane(Point3d a, Point3d b, Point3d c)
        {
            Normal = (b - a).CrossProduct(c - a).GetNormal();
        }

        public Vector3d Normal { get; }
    }

    public sealed class Line3d
    {
        public Line3d()
        {
        }

        public Line3d(Point3d point, Vector3d direction)
        {
            PointOnLine = point;
            Direction = direction;
        }

        public Point3d PointOnLine { get; }

        public Vector3d Direction { get; }

        /// <summary>The point where both lines meet within the tolerance, or null when they are parallel or skew.</summary>
        public Point3d[] IntersectWith(Line3d other, Tolerance tolerance)
        {
            Vector3d d1 = Direction.GetNormal(), d2 = other.Direction.GetNormal(), w = PointOnLine - other.PointOnLine;
            double b = d1.DotProduct(d2), den = 1 - b * b;
            if (d1.CrossProduct(d2).Length <= tolerance.EqualVector) return null;
            double s = (b * d2.DotProduct(w) - d1.DotProduct(w)) / den;
            double t = (d2.DotProduct(w) - b * d1.DotProduct(w)) / den;
            Point3d p = PointOnLine + d1 * s;
            if (p.DistanceTo(other.PointOnLine + d2 * t) > tolerance.EqualPoint) return null;
            return new[] { p };
        }
    }
}
