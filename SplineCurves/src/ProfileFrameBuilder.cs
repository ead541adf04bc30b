using Autodesk.AutoCAD.Geometry;

namespace SplineCurves
{
    /// <summary>
    /// Fits a frame to two line-point pairs and a middle point: the centre is where the two lines
    /// meet, and the tangent points lie on the lines at the middle point's distance from the centre.
    /// </summary>
    public sealed class ProfileFrameBuilder
    {
        private Tolerance tolerancia = new Tolerance(1.0E-06, 1.0E-06);

        private ProfileStatus estado;

        private Point3d centro;

        private Point3d tangenteInicial;

        private Point3d tangenteFinal;

        public ProfileFrameBuilder(LinePointPair inicio, LinePointPair fin, Point3d medio)
        {
            Point3d[] cruce = inicio.Line.IntersectWith(fin.Line, this.tolerancia);
            if (cruce == null)
            {
                this.estado = ProfileStatus.NoIntersection;
                return;
            }
            this.estado = ProfileStatus.Ok;
            this.centro = cruce[0];
            double radio = this.centro.DistanceTo(medio);
            this.tangenteInicial = this.PuntoTangente(inicio, radio);
            this.tangenteFinal = this.PuntoTangente(fin, radio);
        }

        public ProfileStatus Status
        {
            get { return this.estado; }
        }

        public Point3d GetCenter()
        {
            return this.centro;
        }

        public Point3d GetStartTangentPoint()
        {
            return this.tangenteInicial;
        }

        public Point3d GetEndTangentPoint()
        {
            return this.tangenteFinal;
        }

        /// <summary>
        /// The point on the pair's line at distance radio from the centre, on the side of the pair's point.
        /// </summary>
        private Point3d PuntoTangente(LinePointPair par, double radio)
        {
            Vector3d direccion = par.Line.Direction.GetNormal();
            if ((par.Point - this.centro).DotProduct(direccion) < 0) direccion = -direccion;
            return this.centro + direccion * radio;
        }
    }
}
