// Stand-in for UnityEngine.Cursor (Unity engine): the system cursor's visibility, kept as plain state.
namespace UnityEngine
{
    public static class Cursor
    {
        static bool s_visible = true;

        public static bool visible { get { return s_visible; } set { s_visible = value; } }
    }
}
