using System;

/// <summary>
/// Builds a chain bean and hands it to a calculation, then a sphere bean over a small grid, and
/// prints what each holds.
/// </summary>
internal class Program
{
    private unsafe static void Main()
    {
        InfoChainBean icb = new InfoChainBean(100, 80, 0.5, 0.4, 1.2, 0.1, 0.2, 1, -1, 20, 16, 1, 10, 1, 8, 0.01, 0.02, true);
        ParaCalculation calculation = new ParaCalculation(icb);
        icb.kip = 0.75;
        Console.WriteLine("chain: kip = {0}, Np = {1}, ffc_positive = {2}", calculation.icb.kip, calculation.icb.Np, calculation.icb.ffc_positive);

        int[,] Mcolor = new int[4, 5];
        double[,] Value = new double[4, 5];
        double[,] absValue = new double[4, 5];
        double sigma = -0.06;
        InfoSphereBean isb = new InfoSphereBean(100, 80, 0.5, 0.4, 1.2, 0.1, 0.2, 1, -1, 20, 16, 1, 10, 1, 8, 0.01, 0.02, Mcolor, Value, absValue, 3, &sigma, true, 2.5);
        Console.WriteLine("sphere: grid {0} x {1}, sigma = {2}, max_shift = {3}", isb.Value.GetLength(0), isb.Value.GetLength(1), *isb.sigma, isb.max_shift);
    }
}
