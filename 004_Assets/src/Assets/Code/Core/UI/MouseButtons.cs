namespace Assets.Code.Core.UI
{
    /// <summary>
    /// Button numbers of Input.GetMouseButton*.
    /// </summary>
    public static class MouseButtons
    {
        public const int Left = 0;
        public const int Right = 1;
    }
}
