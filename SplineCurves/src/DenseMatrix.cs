/*
 * Holds a rectangular matrix of doubles in a two-dimensional array. Each constructor sets the row
 * and column counts and records whether the matrix is square. It sets ultimoIndice to the last
 * index when square and to -1 otherwise. It then fills the storage with zeros, one repeated value,
 * a copy of a zero-based array, or a copy of another matrix's storage.
 */
using System;
using System.Runtime.CompilerServices;

namespace SplineCurves
{
    public sealed partial class DenseMatrix
    {
        public enum ElementState
        {
            Empty,

            Filled
        }

        private double[,] datos;

        private int filas;

        private int columnas;

        private int ultimoIndice;

        private bool esCuadrada;

        private double[,] auxiliar;

        private double valorAuxiliar;

        private int[] indices;

        /// <summary>
        /// This is the upper limit for rows and columns in the count-based constructors. For
        /// example, 0 or 101 throws ArgumentOutOfRangeException.
        /// </summary>
        private const int DimensionMaxima = 100;

        /// <summary>
        /// With no arguments the matrix is a 3-by-3 zero matrix.
        /// </summary>
        public DenseMatrix() : this(3, 3)
        {
        }

        /// <summary>
        /// The count constructor zeroes the matrix first, then every cell is overwritten with valor
        /// through SetElement.
        /// </summary>
        public DenseMatrix(int numFilas, int numColumnas, double valor) : this(numFilas, numColumnas)
        {
            for (int i1 = 0; i1 <= this.filas - 1; i1++)
            {
                for (int i2 = 0; i2 <= this.columnas - 1; i2++)
                {
                    this.SetElement(i1, i2, valor);
                }
            }
        }

        public DenseMatrix(int numFilas, int numColumnas)
        {
            if (numFilas < 1 || numFilas > DimensionMaxima) throw new ArgumentOutOfRangeException();
            if (numColumnas < 1 || numColumnas > DimensionMaxima) throw new ArgumentOutOfRangeException();
            this.filas = numFilas;
            this.columnas = numColumnas;
            this.esCuadrada = this.columnas == this.filas;
            if (this.esCuadrada)
            {
                this.ultimoIndice = this.columnas - 1;
            }
            else
            {
                this.ultimoIndice = -1;
            }
            this.datos = new double[this.filas, this.columnas];
            MatrixZeroFiller.Fill(this.datos);
        }

        public DenseMatrix(double[,] valores)
        {
            // Arrays with nonzero lower bounds are rejected, because the counts below are upper
            // bound plus one, which only equals the length when the array is zero-based.
            if (valores.GetLowerBound(0) != 0 || valores.GetLowerBound(1) != 0) throw NotZeroBasedError();
            this.filas = valores.GetUpperBound(0) + 1;
            this.columnas = valores.GetUpperBound(1) + 1;
            this.esCuadrada = this.columnas == this.filas;
            if (this.esCuadrada)
            {
                this.ultimoIndice = this.columnas - 1;
            }
            else
            {
                this.ultimoIndice = -1;
            }
            this.datos = new double[this.filas, this.columnas];
            // Copies filas*columnas elements in row-major order. For example, a 2-by-3 source
            // copies 6 values.
            Array.Copy(valores, this.datos, this.filas * this.columnas);
        }

        public DenseMatrix(DenseMatrix otra)
        {
            this.filas = otra.RowCount();
            this.columnas = otra.ColumnCount();
            this.esCuadrada = this.columnas == this.filas;
            if (this.esCuadrada)
            {
                this.ultimoIndice = this.columnas - 1;
            }
            else
            {
                this.ultimoIndice = -1;
            }
            this.datos = new double[this.filas, this.columnas];
            // Copies into a new array, so the two matrices never share storage.
            Array.Copy(otra.datos, this.datos, this.filas * this.columnas);
        }

        /// <summary>
        /// Equals and GetHashCode defer to the base implementation and compare no matrix contents.
        /// </summary>
        public override sealed bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override sealed int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
