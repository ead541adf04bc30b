/*
 * Checks TransitionCurve's points against values worked out by hand, and checks that it refuses
 * sizes near zero.
 */
using System;
using SplineCurves;
using Xunit;

public class TransitionCurveTests
{
    [Fact]
    public void WidensSmoothlyAndHoldsItsEndWidth()
    {
        // With these arguments Y rises from 2 at X = 0 through 3.5 at X = 5 to 5 at X = 10 and
        // then stays at 5, while a length of -10 mirrors X to -5 at parameter 5 with the same Y.
        TransitionCurve curve = new TransitionCurve(0, 0, 2, 10, 3);

        double[,] expected = { { 0, 0, 2 }, { 5, 5, 3.5 }, { 10, 10, 5 }, { 20, 20, 5 } };
        for (int i = 0; i < 4; i++)
        {
            Assert.Equal(expected[i, 1], curve.PointAt(expected[i, 0]).X, 10);
            Assert.Equal(expected[i, 2], curve.PointAt(expected[i, 0]).Y, 10);
        }
        Assert.Equal(-5, new TransitionCurve(0, 0, 2, -10, 3).PointAt(5).X, 10);
        Assert.Equal(3.5, new TransitionCurve(0, 0, 2, -10, 3).PointAt(5).Y, 10);
    }

    [Fact]
    public void RefusesSizesNearZero()
    {
        // A zero third argument, a fourth argument of 1e-10 and a fifth of -1e-10 each throw, so
        // values this small count as zero whatever their sign.
        Assert.Throws<ArgumentException>(() => new TransitionCurve(0, 0, 0, 10, 3));
        Assert.Throws<ArgumentException>(() => new TransitionCurve(0, 0, 2, 1e-10, 3));
        Assert.Throws<ArgumentException>(() => new TransitionCurve(0, 0, 2, 10, -1e-10));
    }
}
