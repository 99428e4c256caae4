using System.Linq;
using System.Text;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Network;
using UnityEngine;

namespace Pelnerix.GameConsole
{
    /// <summary>
    /// A registered console command: its description, the action run when it is typed and an
    /// optional completion for its arguments.
    /// </summary>
    public class CommandHandler
    {
        private readonly CommandDescr m_descr;
        private CommandExecution m_action;

        public CommandHandler(CommandDescr descr, CommandExecution action, CompletionHandler completion)
        {
            m_descr = descr;
            m_action = action;
            Completion = completion;
        }

        public string Name
        {
            get { return m_descr.Name; }
        }

        public string SimpleDescription
        {
            get { return m_descr.Description; }
        }

        public CompletionHandler Completion { get; private set; }

        /// <summary>The arguments a line must give for the command to run.</summary>
        public int ArgumentCount
        {
            get { return m_descr.Arguments.Length; }
        }

        /// <summary>
        /// Usage line, description, then one line per argument.
        /// </summary>
        public string FullHelp
        {
            get
            {
                var help = new StringBuilder(Name);
                foreach (var arg in m_descr.Arguments)
                    help.Append(" <").Append(arg.Name).Append('>');
                help.Append("\n  ").Append(SimpleDescription);
                foreach (var arg in m_descr.Arguments)
                    help.Append("\n  ").Append(arg.Name).Append(": ").Append(arg.Description);
                return help.ToString();
            }
        }

        public void AddAction(CommandExecution action)
        {
            m_action += action;
        }

        public void DoAction(ConsoleCommand cmd)
        {
            m_action(cmd);
        }

        /// <summary>
        /// Runs the command on the game server: the command path and its arguments go to the admin
        /// service, and the server's answer is written to the log.
        /// </summary>
        public static void DistantExecution(ConsoleCommand cmd)
        {
            var message = AdminPublicProtocol.AdminExecuteCmd.CreateBuilder()
                .SetCommand(cmd.Name)
                .AddRangeArgs(cmd.Arguments)
                .Build();
            OmgMain.Connection.Ask<AdminPublicProtocol.AdminExecuteEvent>(message, OmgServerConnection.ADMIN_SERVICE_ID,
                answer => Debug.Log(answer.Result));
        }
    }
}
