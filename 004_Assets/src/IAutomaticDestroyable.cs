/// <summary>
/// Reports through IsAlive whether the implementing object still counts as alive.
/// </summary>
public interface IAutomaticDestroyable
{
	bool IsAlive();
}
