namespace Pelnerix.GameConsole
{
    /// <summary>
    /// Completion of a partial input: the completed text and the candidates it was chosen from.
    /// </summary>
    public class AutoCompleteResult
    {
        public readonly string Result;
        public readonly string[] Suggestions;

        public AutoCompleteResult(string result, string[] suggestions)
        {
            Result = result;
            Suggestions = suggestions ?? new string[0];
        }
    }
}
