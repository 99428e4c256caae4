public partial class UICreator
{
    /// <summary>
    /// Instantiates a screen whose own UI lies lower in its hierarchy (under a ViewBehaviour root),
    /// on the standard canvas, without opening it.
    /// </summary>
    public T LoadUI<T>(ResourcesLoader.UIMenu menu) where T : MonoBehaviourUI
    {
        return CreateUI<T>(menu, false);
    }
}

public static class UIMenuExtensions
{
    /// <summary>
    /// True while an instance of the screen is kept by UICreator.
    /// </summary>
    public static bool IsLoaded(this ResourcesLoader.UIMenu menu)
    {
        return UICreator.Instance.HasUI(menu);
    }
}
