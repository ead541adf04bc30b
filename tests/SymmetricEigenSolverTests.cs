/*
 * Checks SymmetricEigenSolver on a 3 by 3 tridiagonal matrix and its refusal of bad input, then
 * checks DenseMatrix's shape limits, its lower-bound check, its copying and its fill constructor.
 */
using System;
using SplineCurves;
using Xunit;

public class SymmetricEigenSolverTests
{
    [Fact]
    public void GivesSortedEigenvaluesAndEigenvectorsAndLeavesTheInputAlone()
    {
        // With 2 on the diagonal and 1 beside it, this matrix has eigenvalues 2 − √2 ≈ 0.586, 2
        // and 2 + √2 ≈ 3.414, which are expected in ascending order.
        double[,] a = { { 2, 1, 0 }, { 1, 2, 1 }, { 0, 1, 2 } };
        DenseMatrix input = new DenseMatrix(a);

        SymmetricEigenSolver solver = new SymmetricEigenSolver(input, true);

        double[] expected = { 2 - Math.Sqrt(2), 2, 2 + Math.Sqrt(2) };
        for (int k = 0; k < 3; k++)
        {
            Assert.Equal(expected[k], solver.Eigenvalues[k], 10);
            double length = 0;
            for (int i = 0; i < 3; i++)
            {
                double av = 0;
                // Column k of Eigenvectors is read as the k-th eigenvector, so A·v must equal λ·v
                // entry by entry and v must have unit length.
                for (int j = 0; j < 3; j++) av += a[i, j] * solver.Eigenvectors[j, k];
                Assert.Equal(expected[k] * solver.Eigenvectors[i, k], av, 10);
                length += solver.Eigenvectors[i, k] * solver.Eigenvectors[i, k];
            }
            Assert.Equal(1, length, 10);
        }
        // The input still holds its original entries after solving, and passing false leaves
        // Eigenvectors null.
        Assert.Equal(1, input[0, 1]);
        Assert.Equal(2, input[1, 1]);
        Assert.Null(new SymmetricEigenSolver(input, false).Eigenvectors);
    }

    [Fact]
    public void RefusesMatricesThatAreNotSquareAndSymmetric()
    {
        // The off-diagonal entries 2 and 3 differ, so this matrix is square but not symmetric,
        // while the next one is 2 by 3.
        Assert.Throws<ArgumentException>(() => new SymmetricEigenSolver(new DenseMatrix(new double[,] { { 1, 2 }, { 3, 4 } }), true));
        Assert.Throws<ArgumentException>(() => new SymmetricEigenSolver(new DenseMatrix(2, 3), true));
    }

    [Fact]
    public void DenseMatrixChecksItsShapeAndCopiesItsSource()
    {
        // Zero rows and 101 columns are both rejected as out of range.
        Assert.Throws<ArgumentOutOfRangeException>(() => new DenseMatrix(0, 3));
        Assert.Throws<ArgumentOutOfRangeException>(() => new DenseMatrix(3, 101));
        // A 2 by 2 array whose first dimension starts at index 1 is refused.
        Array shifted = Array.CreateInstance(typeof(double), new[] { 2, 2 }, new[] { 1, 0 });
        Assert.Throws<ArgumentException>(() => new DenseMatrix((double[,])shifted));

        double[,] source = { { 1, 2 }, { 3, 4 } };
        DenseMatrix copy = new DenseMatrix(source);
        // Changing the source after construction leaves the matrix entry at 3, and the
        // three-argument constructor fills every entry with its value.
        source[1, 0] = 9;
        Assert.Equal(3, copy[1, 0]);
        Assert.Equal(7.5, new DenseMatrix(2, 2, 7.5)[1, 1]);
    }
}
