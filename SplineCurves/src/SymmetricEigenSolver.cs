using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace SplineCurves
{
    public sealed partial class SymmetricEigenSolver
    {
        private DenseMatrix matriz;

        private DenseMatrix vectores;

        private VectorBuffer auxiliar;

        private VectorBuffer valores;

        private int dimension;

        private int ultimo;

        private bool concavo;

        private double escala;

        #region constructores
        /// <summary>
        /// The input matrix must pass the cik check; otherwise the exception from cii is thrown.
        /// </summary>
        public SymmetricEigenSolver(DenseMatrix mat, Boolean concavo)
        {
            if (!mat.cik()) throw DenseMatrix.cii();
            // The solver works on its own copy, so the caller's matrix is not changed.
            this.matriz = new DenseMatrix(mat);
            this.concavo = concavo;
            this.dimension = this.matriz.aas();
            this.ultimo = this.dimension - 1;
            this.vectores = new DenseMatrix(this.matriz);
            this.auxiliar = new VectorBuffer(this.dimension);
            this.valores = new VectorBuffer(this.dimension);
            this.cjh();
            this.aby();
            // When concavo is true, the vector matrix is passed to abx together with the values;
            // otherwise null is passed in its place.
            if (concavo)
            {
                this.abx(this.valores, this.vectores);
            }
            else
            {
                this.abx(this.valores, null);
            }
        }
        #endregion
    }
}
