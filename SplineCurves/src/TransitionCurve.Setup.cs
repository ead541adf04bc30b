using System;
using Autodesk.AutoCAD.Geometry;

namespace SplineCurves
{
    public sealed partial class TransitionCurve
    {
        /// <summary>
        /// The point of the transition's edge at distance d from its start: the width there is
        /// held at its start value before the start and at its end value past the end.
        /// </summary>
        public Point2d PointAt(Double d)
        {
            Double t = Math.Max(0.0, Math.Min(1.0, d / Math.Abs(this.expansionLargo)));
            Double forma = this.coeficiente1 * t + this.coeficiente2 * Math.Pow(t, 2) + this.coeficiente3 * Math.Pow(t, 3)
                + this.coeficiente4 * Math.Pow(t, 4) + this.coeficiente5 * Math.Pow(t, 5);
            return new Point2d(this.posicionX + (Int32) this.orientacionInicial * d,
                this.posicionY + this.anchoInicial + this.expansionAncho * forma);
        }

        private void SetOrientations()
        {
            this.orientacionInicial = (Orientation) Math.Sign(this.expansionLargo);
            this.orientacion = (Orientation) Math.Sign(this.expansionAncho);
        }

        /// <summary>
        /// At t = 1 the shape has value 1, slope 0 and curvature 0; the rows give these on the
        /// coefficients of t^3, t^4 and t^5.
        /// </summary>
        private void SetEndConditions()
        {
            Double[,] condiciones = { { 1, 1, 1 }, { 3, 4, 5 }, { 6, 12, 20 } };
            for (Int32 i1 = 0; i1 <= 2; i1++)
            {
                for (Int32 i2 = 0; i2 <= 2; i2++)
                {
                    this.matriz.SetElement(i1, i2, condiciones[i1, i2]);
                }
            }
            this.terminos = new VectorBuffer(3);
            this.terminos[0] = 1.0;
        }

        /// <summary>
        /// Value and slope are zero at t = 0, so the t and t^2 coefficients are zero.
        /// </summary>
        private void SolveCoefficients()
        {
            this.solucion = this.matriz.Solve(this.terminos);
            this.coeficiente1 = 0.0;
            this.coeficiente2 = 0.0;
            this.coeficiente3 = this.solucion[0];
            this.coeficiente4 = this.solucion[1];
            this.coeficiente5 = this.solucion[2];
        }

        private void MarkCalculated()
        {
            this.calculado = true;
        }
    }
}
