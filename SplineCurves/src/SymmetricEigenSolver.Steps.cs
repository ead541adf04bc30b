/*
 * Finds the eigenvalues and eigenvectors of a symmetric matrix in steps that share the fields
 * vectores, valores and auxiliar. Tridiagonalize reduces the matrix held in vectores, leaving the
 * diagonal in valores, the off-diagonal in auxiliar and the accumulated reflections in vectores.
 * DiagonalizeTridiagonal works from exactly that layout and rotates vectores until its columns are
 * eigenvectors. SortByValue orders the values and the columns together, and ultimo is the last
 * index of each loop.
 */
using System;

namespace SplineCurves
{
    public sealed partial class SymmetricEigenSolver
    {
        /// <summary>
        /// The eigenvalues in ascending order.
        /// </summary>
        public VectorBuffer Eigenvalues
        {
            get { return this.valores; }
        }

        /// <summary>
        /// The eigenvectors as columns, in the order of the eigenvalues; null when conVectores is
        /// false.
        /// </summary>
        public DenseMatrix Eigenvectors
        {
            // The vectors go through the same rotations whether or not conVectores is set; the
            // flag only decides whether they are returned.
            get { return this.conVectores ? this.vectores : null; }
        }

        /// <summary>
        /// Reduces the matrix in vectores to tridiagonal form by Householder reflections: the
        /// diagonal goes to valores, the off-diagonal to auxiliar (auxiliar[i] below valores[i]),
        /// and vectores ends holding the accumulated transformation.
        /// </summary>
        private void Tridiagonalize()
        {
            DenseMatrix a = this.vectores;
            // Rows are reduced from the last one up. Row 1 has a single element left of the
            // diagonal, so escala stays zero there and that element becomes the off-diagonal with
            // no reflection.
            for (int i = this.ultimo; i >= 1; i--)
            {
                int l = i - 1;
                double h = 0.0;
                this.escala = 0.0;
                if (l > 0)
                {
                    for (int k = 0; k <= l; k++) this.escala += Math.Abs(a[i, k]);
                }
                if (this.escala == 0.0)
                {
                    this.auxiliar[i] = a[i, l];
                }
                else
                {
                    // Dividing by escala, the row's sum of absolute values, keeps h from
                    // overflowing or underflowing, and g then takes the sign opposite to f so that
                    // f - g adds magnitudes. For rows 2,1,0 / 1,2,1 / 0,1,2, row 2 gives escala 1,
                    // h 1, f 1 and g -1, so auxiliar[2] = -1, h becomes 2 and a[2,1] becomes 2.
                    for (int k = 0; k <= l; k++)
                    {
                        a.SetElement(i, k, a[i, k] / this.escala);
                        h += a[i, k] * a[i, k];
                    }
                    double f = a[i, l];
                    double g = f >= 0.0 ? -Math.Sqrt(h) : Math.Sqrt(h);
                    this.auxiliar[i] = this.escala * g;
                    h -= f * g;
                    a.SetElement(i, l, f - g);
                    f = 0.0;
                    for (int j = 0; j <= l; j++)
                    {
                        a.SetElement(j, i, a[i, j] / h);
                        g = 0.0;
                        for (int k = 0; k <= j; k++) g += a[j, k] * a[i, k];
                        for (int k = j + 1; k <= l; k++) g += a[k, j] * a[i, k];
                        // auxiliar[j] is borrowed here for p, the matrix times the reflection
                        // vector over h; these slots belong to rows not yet reduced, which set
                        // them again later. The next loop turns p into q and subtracts both
                        // rank-one terms from the lower triangle only.
                        this.auxiliar[j] = g / h;
                        f += this.auxiliar[j] * a[i, j];
                    }
                    double hh = f / (h + h);
                    for (int j = 0; j <= l; j++)
                    {
                        f = a[i, j];
                        g = this.auxiliar[j] - hh * f;
                        this.auxiliar[j] = g;
                        for (int k = 0; k <= j; k++) a.SetElement(j, k, a[j, k] - (f * this.auxiliar[k] + g * a[i, k]));
                    }
                }
                // valores[i] keeps h for the accumulation pass below, where a zero marks a row
                // without a reflection, and that row is skipped.
                this.valores[i] = h;
            }
            this.valores[0] = 0.0;
            this.auxiliar[0] = 0.0;
            for (int i = 0; i <= this.ultimo; i++)
            {
                if (this.valores[i] != 0.0)
                {
                    for (int j = 0; j < i; j++)
                    {
                        double g = 0.0;
                        for (int k = 0; k < i; k++) g += a[i, k] * a[k, j];
                        for (int k = 0; k < i; k++) a.SetElement(k, j, a[k, j] - g * a[k, i]);
                    }
                }
                this.valores[i] = a[i, i];
                a.SetElement(i, i, 1.0);
                for (int j = 0; j < i; j++)
                {
                    a.SetElement(j, i, 0.0);
                    a.SetElement(i, j, 0.0);
                }
            }
        }

        /// <summary>
        /// Diagonalises the tridiagonal form by the QL method with implicit shifts, leaving the
        /// eigenvalues in valores and the eigenvectors in the columns of vectores.
        /// </summary>
        private void DiagonalizeTridiagonal()
        {
            // After this shift auxiliar[i] links rows i and i+1, and the last slot is zero.
            for (int i = 1; i <= this.ultimo; i++) this.auxiliar[i - 1] = this.auxiliar[i];
            this.auxiliar[this.ultimo] = 0.0;
            for (int l = 0; l <= this.ultimo; l++)
            {
                // Thirty sweeps are far more than a symmetric matrix needs for one eigenvalue.
                for (int iteracion = 0; iteracion < 30; iteracion++)
                {
                    int m = l;
                    while (m < this.ultimo)
                    {
                        double dd = Math.Abs(this.valores[m]) + Math.Abs(this.valores[m + 1]);
                        // An off-diagonal element counts as zero when adding it to dd leaves dd
                        // unchanged in double precision; m is then the end of the block still to
                        // be split.
                        if (Math.Abs(this.auxiliar[m]) + dd == dd) break;
                        m++;
                    }
                    // m == l means valores[l] has converged. If all 30 sweeps pass without this,
                    // the next l is taken with no error and valores[l] keeps its last estimate.
                    if (m == l) break;
                    double g = (this.valores[l + 1] - this.valores[l]) / (2.0 * this.auxiliar[l]);
                    double r = Math.Sqrt(g * g + 1.0);
                    g = this.valores[m] - this.valores[l] + this.auxiliar[l] / (g + (g >= 0.0 ? r : -r));
                    double s = 1.0, c = 1.0, p = 0.0;
                    int i = m - 1;
                    // Plane rotations run from m-1 back to l, each also turning columns i and i+1
                    // of vectores.
                    for (; i >= l; i--)
                    {
                        double f = s * this.auxiliar[i];
                        double b = c * this.auxiliar[i];
                        r = Math.Sqrt(f * f + g * g);
                        this.auxiliar[i + 1] = r;
                        // A zero r means an off-diagonal underflowed, so the block splits there;
                        // the check after the loop then skips the closing update and starts
                        // another sweep.
                        if (r == 0.0)
                        {
                            this.valores[i + 1] -= p;
                            this.auxiliar[m] = 0.0;
                            break;
                        }
                        s = f / r;
                        c = g / r;
                        g = this.valores[i + 1] - p;
                        r = (this.valores[i] - g) * s + 2.0 * c * b;
                        p = s * r;
                        this.valores[i + 1] = g + p;
                        g = c * r - b;
                        for (int k = 0; k <= this.ultimo; k++)
                        {
                            f = this.vectores[k, i + 1];
                            this.vectores.SetElement(k, i + 1, s * this.vectores[k, i] + c * f);
                            this.vectores.SetElement(k, i, c * this.vectores[k, i] - s * f);
                        }
                    }
                    if (r == 0.0 && i >= l) continue;
                    this.valores[l] -= p;
                    this.auxiliar[l] = g;
                    this.auxiliar[m] = 0.0;
                }
            }
        }

        /// <summary>
        /// Sorts the values ascending and, when a matrix is given, moves its columns with them.
        /// </summary>
        private void SortByValue(VectorBuffer valores, DenseMatrix vectores)
        {
            // This is a selection sort: each position takes the smallest remaining value, found by
            // strict comparison, and its column moves along when vectores is given.
            for (int i = 0; i < this.ultimo; i++)
            {
                int menor = i;
                for (int j = i + 1; j <= this.ultimo; j++)
                {
                    if (valores[j] < valores[menor]) menor = j;
                }
                if (menor == i) continue;
                double valor = valores[i];
                valores[i] = valores[menor];
                valores[menor] = valor;
                if (vectores == null) continue;
                for (int k = 0; k <= this.ultimo; k++)
                {
                    valor = vectores[k, i];
                    vectores.SetElement(k, i, vectores[k, menor]);
                    vectores.SetElement(k, menor, valor);
                }
            }
        }
    }
}
