/// <summary>
/// Empty internal class whose only member is a parameterless constructor.
/// </summary>
internal class GenerateFreeEnergy
{
    public GenerateFreeEnergy()
    {
    }
}
