namespace Assets.Code.Game.Offerings
{
    /// <summary>
    /// Two values kept together, read as _0 and _1 (an evolutive card and a level index, an
    /// offering type and a page).
    /// </summary>
    public class Tuple<T0, T1>
    {
        public readonly T0 _0;
        public readonly T1 _1;

        public Tuple(T0 first, T1 second)
        {
            _0 = first;
            _1 = second;
        }
    }

    public static class Tuple
    {
        public static Tuple<T0, T1> Create<T0, T1>(T0 first, T1 second)
        {
            return new Tuple<T0, T1>(first, second);
        }
    }
}
