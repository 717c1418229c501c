/*
 * Checks that both beans keep each constructor argument in the matching field, and that they hold
 * references rather than copies: a calculation sees later writes to its chain bean, and a sphere
 * bean shares the caller's arrays and sigma variable.
 */
using Xunit;

public class BeanTests
{
    [Fact]
    public void ChainBeanReachesCalculationByReference()
    {
        // Every argument differs from the rest, so two parameters stored in each other's fields
        // fail the comparison.
        var bean = new InfoChainBean(1.5, 2.5, 3.5, 4.5, 5.5, 6.5, 7.5, 8.5, 9.5, 10, 11, 12, 13, 14, 15, 16.5, 17.5, true);
        var calculation = new ParaCalculation(bean);
        var icb = calculation.icb;
        Assert.Equal(new double[] { 1.5, 2.5, 3.5, 4.5, 5.5, 6.5, 7.5, 8.5, 9.5, 16.5, 17.5 },
            new[] { icb.plen, icb.mlen, icb.kip, icb.kim, icb.ka, icb.vc01, icb.vc10, icb.zp, icb.zn, icb.ffc_minus, icb.ffc_positive });
        Assert.Equal(new[] { 10, 11, 12, 13, 14, 15 }, new[] { icb.Np, icb.Nm, icb.mpMin, icb.mpMax, icb.mmMin, icb.mmMax });
        Assert.True(icb.@checked);
        // Writing after the calculation is built must show through calculation.icb, which
        // therefore holds this same object.
        bean.kip = 99;
        Assert.Equal(99, calculation.icb.kip);
    }

    [Fact]
    public unsafe void SphereBeanHoldsEveryArgumentAndTheCallersMemory()
    {
        var color = new int[2, 3];
        var value = new double[2, 3];
        var absValue = new double[2, 3];
        double sigma = -0.06;
        var bean = new InfoSphereBean(1.5, 2.5, 3.5, 4.5, 5.5, 6.5, 7.5, 8.5, 9.5, 10, 11, 12, 13, 14, 15, 16.5, 17.5, color, value, absValue, 21, &sigma, true, 24.5);
        Assert.Equal(new double[] { 1.5, 2.5, 3.5, 4.5, 5.5, 6.5, 7.5, 8.5, 9.5, 16.5, 17.5, 24.5 },
            new[] { bean.plen, bean.mlen, bean.kip, bean.kim, bean.ka, bean.vc01, bean.vc10, bean.zp, bean.zn, bean.ffc_minus, bean.ffc_positive, bean.max_shift });
        Assert.Equal(new[] { 10, 11, 12, 13, 14, 15, 21 }, new[] { bean.Np, bean.Nm, bean.mpMin, bean.mpMax, bean.mmMin, bean.mmMax, bean.mpId });
        Assert.Same(color, bean.Mcolor);
        Assert.Same(value, bean.Value);
        Assert.Same(absValue, bean.absValue);
        Assert.True(bean.dhchecked);
        // The bean holds a pointer to this local, so the new value is read back through it.
        sigma = 0.03;
        Assert.Equal(0.03, *bean.sigma);
    }
}
