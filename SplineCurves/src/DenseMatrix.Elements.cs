/*
 * Keeps a matrix of doubles in datos and solves square linear systems with it. Solve copies datos
 * into auxiliar, factors that copy in place into L and U with row pivoting, records the row order
 * in indices, then runs forward and back substitution, so datos is left as it was. Each Solve
 * overwrites auxiliar, indices and valorAuxiliar, which therefore hold the latest call's factors
 * only.
 */
using System;

namespace SplineCurves
{
    public sealed partial class DenseMatrix
    {
        public double this[int fila, int columna]
        {
            get { return this.datos[fila, columna]; }
        }

        internal void SetElement(int fila, int columna, double valor)
        {
            this.datos[fila, columna] = valor;
        }

        internal int RowCount()
        {
            return this.filas;
        }

        internal int ColumnCount()
        {
            return this.columnas;
        }

        /// <summary>
        /// True for a square matrix whose elements equal their mirror across the diagonal.
        /// </summary>
        internal bool IsSymmetric()
        {
            // Only the upper triangle is walked and compared exactly with its mirror, so a
            // rounding difference of any size makes the matrix count as not symmetric.
            if (!this.esCuadrada) return false;
            for (int i1 = 0; i1 <= this.filas - 1; i1++)
            {
                for (int i2 = i1 + 1; i2 <= this.columnas - 1; i2++)
                {
                    if (this.datos[i1, i2] != this.datos[i2, i1]) return false;
                }
            }
            return true;
        }

        internal static ArgumentException NotSymmetricError()
        {
            return new ArgumentException();
        }

        private ArgumentException NotZeroBasedError()
        {
            return new ArgumentException();
        }

        /// <summary>
        /// Solves this square matrix times x equals b by LU decomposition with partial pivoting,
        /// leaving the factors in auxiliar and the row order in indices.
        /// </summary>
        internal VectorBuffer Solve(VectorBuffer b)
        {
            int n = this.filas;
            this.auxiliar = (double[,]) this.datos.Clone();
            this.indices = new int[n];
            for (int i = 0; i <= n - 1; i++) this.indices[i] = i;
            // After this loop auxiliar holds L below the diagonal, with its unit diagonal not
            // stored, and U on and above it. For rows {1,1,1}, {3,4,5}, {6,12,20}, column 0 picks
            // row 2 because |6| is the largest, so indices becomes 2, 1, 0.
            for (int k = 0; k <= n - 1; k++)
            {
                int pivote = k;
                for (int i = k + 1; i <= n - 1; i++)
                {
                    if (Math.Abs(this.auxiliar[i, k]) > Math.Abs(this.auxiliar[pivote, k])) pivote = i;
                }
                if (pivote != k)
                {
                    for (int j = 0; j <= n - 1; j++)
                    {
                        this.valorAuxiliar = this.auxiliar[k, j];
                        this.auxiliar[k, j] = this.auxiliar[pivote, j];
                        this.auxiliar[pivote, j] = this.valorAuxiliar;
                    }
                    int indice = this.indices[k];
                    this.indices[k] = this.indices[pivote];
                    this.indices[pivote] = indice;
                }
                for (int i = k + 1; i <= n - 1; i++)
                {
                    // The pivot is divided by without a check, so a singular matrix gives infinite
                    // or NaN results rather than an exception.
                    this.auxiliar[i, k] /= this.auxiliar[k, k];
                    for (int j = k + 1; j <= n - 1; j++)
                    {
                        this.auxiliar[i, j] -= this.auxiliar[i, k] * this.auxiliar[k, j];
                    }
                }
            }
            VectorBuffer x = new VectorBuffer(n);
            for (int i = 0; i <= n - 1; i++)
            {
                // b is read in the pivoted row order. With indices 2, 1, 0 and b = (1, 0, 0), the
                // first sum starts from b[2] = 0, and the two passes end at x = (10, -15, 6).
                double suma = b[this.indices[i]];
                for (int j = 0; j < i; j++) suma -= this.auxiliar[i, j] * x[j];
                x[i] = suma;
            }
            for (int i = n - 1; i >= 0; i--)
            {
                double suma = x[i];
                for (int j = i + 1; j <= n - 1; j++) suma -= this.auxiliar[i, j] * x[j];
                x[i] = suma / this.auxiliar[i, i];
            }
            return x;
        }
    }
}
