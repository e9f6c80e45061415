/*
 * Checks Module1's numeric helpers against values worked out by hand, each to a stated number of
 * decimal places, and checks that the module's static constructor has set its constants.
 */
using System;
using Xunit;

public class CalculationTests
{
    [Fact]
    public void NormalDensityAtAndAwayFromTheMean()
    {
        // At the mean the exponent is zero, so with a std of 1 the density is 1 / sqrt(2 pi).
        Assert.Equal(0.3989422804, Module1.NormalDensity(3, 3, 1), 9);
        // One std of 2 away from the mean: exp(-1/2) / (sqrt(2 pi) * 2).
        Assert.Equal(0.1209853623, Module1.NormalDensity(2, 0, 2), 9);
    }

    [Fact]
    public void DailyCurveTakesTheCommentsExampleAndTheRootBySine()
    {
        Assert.Equal(7.0, Module1.DailyCurve(5, 2, -5, 1, 3), 12);
        // x = 3 and x = 15 both give d = 1, so B = 1/2 and the root is 1/2; the sine picks its sign.
        Assert.Equal(1.0, Module1.DailyCurve(3, 1, 0, 0, 1), 9);
        Assert.Equal(0.0, Module1.DailyCurve(15, 1, 0, 0, 1), 9);
    }

    [Fact]
    public void DailyCurveOffsetTakesTheCommentsExampleAndTheRootBySine()
    {
        Assert.Equal(7.0, Module1.DailyCurveOffset(0, 2, 3, 0, 1, 2), 12);
        // With a = 1, b = 0 and d = 1: B = -1/2 and the root is 1/2.
        Assert.Equal(0.0, Module1.DailyCurveOffset(1, 1, 0, 2, 0, 1), 9);
        Assert.Equal(-1.0, Module1.DailyCurveOffset(15, 1, 0, 0, 0, 1), 9);
    }

    [Fact]
    public void PowerOfTenQuadratic()
    {
        // Here 0 * 2^2 + 1 * 2 + 0 = 2, so the result is 10^2.
        Assert.Equal(100.0, Module1.PowerOfTenQuadratic(0, 1, 0, 2), 9);
        // 2 * 1.5^2 + 1 * 1.5 - 3 = 3.
        Assert.Equal(1000.0, Module1.PowerOfTenQuadratic(2, 1, -3, 1.5), 9);
    }

    [Fact]
    public void RadiusByTypeTableType14AndFallback()
    {
        Assert.Equal(0.02596, Module1.RadiusByType(1, 1, 1), 5);
        Assert.Equal(Math.Sqrt(16174 / Math.PI) / 1000, Module1.RadiusByType(0, 0, 14), 12);
        // Type 15 here and type 11 in RadiusByTypeAlt are expected to give the same value for
        // these two leading arguments: sqrt(2 / (4000 pi)), about 0.01262.
        Assert.Equal(Math.Sqrt(2 / (4000 * Math.PI)), Module1.RadiusByType(2, 4, 15), 12);
        Assert.Equal(Math.Sqrt(2 / (4000 * Math.PI)), Module1.RadiusByTypeAlt(2, 4, 11), 12);
        // RadiusByTypeAlt's 4 is RadiusByType's 3; its own 3 has another set.
        Assert.Equal(Module1.RadiusByType(2, 4, 3), Module1.RadiusByTypeAlt(2, 4, 4), 12);
        Assert.Equal(Math.Sqrt(2 / (295.0 * 4 + 132.251 + 2 * 6.944) / Math.PI), Module1.RadiusByTypeAlt(2, 4, 3), 12);
    }

    [Fact]
    public void MathHelpers()
    {
        Assert.Equal(-1, Module1.Sign(-0.5));
        // Zero counts as positive, so Sign(0) is 1, not 0.
        Assert.Equal(1, Module1.Sign(0));
        // A negative power gives the reciprocal: 1 / 2^3.
        Assert.Equal(0.125, Module1.pow(2, -3));
        Assert.Equal(48.0, Module1.ScaleByPowerOfTwo(3, 4));
        Assert.Equal(3.0, Module1.SquareRoot(9));
        Assert.Equal(2.5, Module1.abs(-2.5));
    }

    [Fact]
    public void ModuleStartSetsTheConstants()
    {
        // Reading any field runs the static constructor first. It calls CopyInfinity after
        // InitializeInfinity, so the copy is expected to hold the same positive infinity.
        Assert.Equal(vc_attributes.YesNoMaybe.No, Module1.No);
        Assert.Equal(vc_attributes.YesNoMaybe.Maybe, Module1.Maybe);
        Assert.Equal(vc_attributes.AccessType.ReadWrite, Module1.ReadWrite);
        Assert.Equal(double.PositiveInfinity, Module1.Infinity);
        Assert.Equal(double.PositiveInfinity, Module1.InfinityCopy);
    }
}
