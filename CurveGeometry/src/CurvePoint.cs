using Autodesk.AutoCAD.Geometry;

namespace CurveGeometry {
    /// <summary>
    /// A point on a curve together with the curve parameter at which it lies.
    /// </summary>
    public sealed class CurvePoint {
        public CurvePoint(Point3d point, double parameter) {
            Point = point;
            Parameter = parameter;
        }

        public Point3d Point { get; }

        public double Parameter { get; }
    }
}
