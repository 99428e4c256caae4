/*
 * Looks up the launcher settings named by Variable through untyped, string and nullable int
 * accessors; TransitionConnection reads the port, application id, partner and language through it.
 */
namespace Pelnerix.Transition
{
    public class TransitionEnvVariables
    {
        public enum Variable
        {
            LANGUAGE,
            PORT,
            APPLICATION_ID,
            PARTNER
        }

        public object ValueOf(Variable arg)
        {
            return null;
        }

        public string StringValueOf(Variable arg)
        {
            return null;
        }

        public int? IntValueOf(Variable arg)
        {
            return null;
        }
    }
}
