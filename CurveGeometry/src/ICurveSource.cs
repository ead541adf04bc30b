/*
 * Declares a contract over an AutoCAD Curve3d, covering queries that return CurvePoint results,
 * lines or points. Most point queries come in pairs, with one overload taking an explicit
 * Tolerance. Transform returns nothing, so it acts on the source itself.
 */
using Autodesk.AutoCAD.Geometry;

namespace CurveGeometry {
    public interface ICurveSource {
        Curve3d Curve();

        Vector3d Direction();

        Plane SupportPlane();

        bool IsDegenerate();

        CurvePoint ClosestPointTo(Point3d point);

        CurvePoint ClosestPointTo(Point3d point, Tolerance tolerance);

        /// <summary>
        /// Returns an array, so zero or several hits can be reported.
        /// </summary>
        CurvePoint[] IntersectWithVector(Vector3d vector);

        CurvePoint[] IntersectWithVector(Vector3d vector, Tolerance tolerance);

        CurvePoint[] SplitAtPoint(Point3d point);

        CurvePoint[] SplitAtPoint(Point3d point, Tolerance tolerance);

        Line3d TangentLineAt(Point3d point);

        Line3d TangentLineAt(Point3d point, Tolerance tolerance);

        Line3d ProjectOntoAxis(Point3d point);

        Line3d ProjectOntoAxis(Point3d point, Tolerance tolerance);

        Point3d[] SamplePoints(int count);

        Point3d GetProjectedPoint(Point3d point);

        Point3d GetProjectedPoint(Point3d point, Tolerance tolerance);

        void Transform(Matrix3d matrix);
    }
}
