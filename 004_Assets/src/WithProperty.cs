/// <summary>
/// Set, query and unset operations, each working on one SummonProperty per call.
/// </summary>
public interface WithProperty {
    void SetProperty(com.pelnerix.omg.data.SummonProperty property);
    bool HasProperty(com.pelnerix.omg.data.SummonProperty property);
    void UnsetProperty(com.pelnerix.omg.data.SummonProperty property);
}
