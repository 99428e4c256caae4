using System.Collections;
using com.pelnerix.omg.data;

/// <summary>
/// Standalone deck window with nothing extra to load.
/// </summary>
public class DeckWindow_Standalone : DeckWindow
{
    protected override IEnumerator loadResourcesCoroutines(God god)
    {
        yield break;
    }
}
