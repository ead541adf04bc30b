using System;
using Autodesk.AutoCAD.Geometry;

namespace SplineCurves
{
    public sealed partial class SplineFrame
    {
        public Point3d Center
        {
            get { return this.centro; }
        }

        public Point3d StartTangentPoint
        {
            get { return this.tangenteInicial; }
        }

        public Point3d EndTangentPoint
        {
            get { return this.tangenteFinal; }
        }

        /// <summary>
        /// The direction at punto perpendicular to the curve in the frame's plane: the tangent at
        /// punto's parameter turned by a right angle about the normal.
        /// </summary>
        private Vector3d PerpendicularAt(Point3d punto, NurbCurve3d curva)
        {
            Double parametro = curva.GetParameterOf(punto, this.tolerancia);
            return curva.GetFirstDerivative(parametro).RotateBy(MedioPi, this.normal);
        }
    }
}
