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

        private bool conVectores;

        private double escala;

        #region constructores
        /// <summary>
        /// The input matrix must be symmetric; otherwise an ArgumentException is thrown.
        /// </summary>
        public SymmetricEigenSolver(DenseMatrix mat, Boolean conVectores)
        {
            if (!mat.IsSymmetric()) throw DenseMatrix.NotSymmetricError();
            // The solver works on its own copy, so the caller's matrix is not changed.
            this.matriz = new DenseMatrix(mat);
            this.conVectores = conVectores;
            this.dimension = this.matriz.ColumnCount();
            this.ultimo = this.dimension - 1;
            this.vectores = new DenseMatrix(this.matriz);
            this.auxiliar = new VectorBuffer(this.dimension);
            this.valores = new VectorBuffer(this.dimension);
            this.Tridiagonalize();
            this.DiagonalizeTridiagonal();
            // When conVectores is true, the vector matrix is passed to SortByValue together with the
            // values; otherwise null is passed in its place.
            if (conVectores)
            {
                this.SortByValue(this.valores, this.vectores);
            }
            else
            {
                this.SortByValue(this.valores, null);
            }
        }
        #endregion
    }
}
