namespace Pelnerix.GameConsole
{
    /// <summary>
    /// Name and help text of one argument of a console command.
    /// </summary>
    public class ArgsDescr
    {
        public readonly string Name;
        public readonly string Description;

        public ArgsDescr(string name, string description)
        {
            Name = name;
            Description = description;
        }
    }
}
