namespace EoS.Phases
{
    /// <summary>
    /// A phase of a container of phases; one that is printed is also an IThermoElastic.
    /// </summary>
    public interface IPhase
    {
    }
}
