/*
 * Pairs a Line3d with a Point3d, read only through Line and Point. The parameterless constructor
 * gives a new Line3d and the origin.
 */
using Autodesk.AutoCAD.Geometry;

namespace SplineCurves
{
    public sealed class LinePointPair
    {
        private Line3d linea;

        private Point3d punto;

        public LinePointPair()
        {
            this.linea = new Line3d();
            this.punto = Point3d.Origin;
        }

        public LinePointPair(Line3d linea_3d, Point3d punto)
        {
            this.linea = linea_3d;
            this.punto = punto;
        }

        public Line3d Line
        {
            get { return this.linea; }
        }

        public Point3d Point
        {
            get { return this.punto; }
        }
    }
}
