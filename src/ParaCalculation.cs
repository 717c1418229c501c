/*
 * Wraps an InfoChainBean, which the parameterless constructor leaves null.
 */
using System.Windows.Forms.DataVisualization.Charting;
using ZedGraph;

public class ParaCalculation
{
    public ParaCalculation(InfoChainBean icb)
    {
        this.icb = icb;
    }

    public ParaCalculation()
    {
    }

    public InfoChainBean icb;
}
