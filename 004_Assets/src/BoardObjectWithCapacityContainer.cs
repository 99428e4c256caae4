/// <summary>
/// Board object whose concrete subclasses must supply a summon capacities container.
/// </summary>
public abstract class BoardObjectWithCapacityContainer : BoardObject
{
    #region Properties

    public abstract SummonCapacitiesContainer Capacities
    {
        get;
    }

    #endregion Properties
}
