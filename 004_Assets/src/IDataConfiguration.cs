/// <summary>
/// Marks the data assets that hold a game configuration (deck rules, gods, fast chat, offerings).
/// </summary>
public interface IDataConfiguration
{
}
