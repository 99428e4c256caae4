namespace Pelnerix.GameConsole
{
    /// <summary>
    /// Describes a console command: its full path name (e.g. "player/addKama"), what it does and
    /// its arguments in order.
    /// </summary>
    public class CommandDescr
    {
        public readonly string Name;
        public readonly string Description;
        public readonly ArgsDescr[] Arguments;

        public CommandDescr(string name, string description, params ArgsDescr[] arguments)
        {
            Name = name;
            Description = description;
            Arguments = arguments ?? new ArgsDescr[0];
        }
    }
}
