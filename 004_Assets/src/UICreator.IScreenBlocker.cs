public partial class UICreator
{
    /// <summary>
    /// Whoever holds the screen blocked through BlockScreen (a reward display, a screen busy with
    /// the server); the blocker stays up while any of them holds it.
    /// </summary>
    public interface IScreenBlocker
    {
    }
}
