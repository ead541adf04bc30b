/*
 * Sets up a curve from a position x, y and the values anchoIni, expLarg and expAncho. It rejects
 * each of the last three whose magnitude is below 1e-9. The constructor stores the inputs, creates
 * a 3-by-3 zero matrix and sets orientacion to Neutral. It then calls SetOrientations,
 * SetEndConditions, SolveCoefficients and MarkCalculated in that order, so each call follows the
 * fields set before it.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace SplineCurves
{
    public sealed partial class TransitionCurve
    {
        private const Int32 Divisiones = 2;

        private Double posicionX;

        private Double posicionY;

        private Double anchoInicial;

        private Double expansionLargo;

        private Double expansionAncho;

        private Double coeficiente1;

        private Double coeficiente2;

        private Double coeficiente3;

        private Double coeficiente4;

        private Double coeficiente5;

        private Orientation orientacionInicial;

        private Orientation orientacion;

        private DenseMatrix matriz;

        private DenseMatrix matrizAuxiliar;

        private String descripcion;

        private String etiqueta;

        private Double valor1;

        private Double valor2;

        private Double valor3;

        private Boolean calculado;

        private Double valor4;

        private Double valor5;

        private Double valor6;

        private VectorBuffer terminos;

        private VectorBuffer solucion;

        private VectorBuffer vectorC;

        private Double valor7;

        private Double valor8;

        private Double valor9;


        public TransitionCurve(Double x, Double y, Double anchoIni, Double expLarg, Double expAncho)
        {
            // Exact zeros and tiny values both throw ArgumentException. For example, 5e-10 fails
            // and 1e-9 passes, since the test is strictly less than.
            if (Math.Abs(anchoIni) < 1.0E-09) throw new ArgumentException(StringResources.GetString(2581));
            if (Math.Abs(expLarg) < 1.0E-09) throw new ArgumentException(StringResources.GetString(2727));
            if (Math.Abs(expAncho) < 1.0E-09) throw new ArgumentException(StringResources.GetString(2848));
            this.posicionX = x;
            this.posicionY = y;
            this.anchoInicial = anchoIni;
            this.expansionLargo = expLarg;
            this.expansionAncho = expAncho;
            // The matrix starts zero-filled before the later steps run.
            this.matriz = new DenseMatrix(3, 3);
            this.descripcion = "";
            // orientacion is set to Neutral before SetOrientations runs.
            this.orientacion = Orientation.Neutral;
            this.SetOrientations();
            this.SetEndConditions();
            this.SolveCoefficients();
            this.MarkCalculated();
        }

        /// <summary>
        /// Casting a member to int gives -1, 0 or 1.
        /// </summary>
        public enum Orientation
        {
            Negative = -1,

            Neutral = 0,

            Positive = 1
        }
    }
}
