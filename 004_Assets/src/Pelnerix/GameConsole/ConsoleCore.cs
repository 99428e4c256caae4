/*
 * Core game-console contracts: delegates for running a command and auto-completing partial input,
 * a labelled node, and a command manager that registers commands, attaches actions by name and
 * finds the best completion. The NGUI symbol defined here applies to this file only.
 */
#define NGUI

using System.Collections.Generic;
using Debug = UnityEngine.Debug;

namespace Pelnerix.GameConsole
{
	public delegate void CommandExecution(ConsoleCommand cmd);

	public delegate AutoCompleteResult CompletionHandler(string partial);


	internal interface INode
	{
		string Label { get; }
	}


	internal interface ICommandManager
	{
		/// <summary>
		/// When visible is omitted it is true, and that default is taken from the interface
		/// declaration at each call site.
		/// </summary>
		void RegisterGlobal(CommandHandler command, bool visible = true);
		void Register(CommandHandler command);
		void AddActionForCommand(string commandName, CommandExecution action);
		IEnumerable<CommandHandler> AllCommands { get; }
		CommandHandler GetCommand(string commandName);
		AutoCompleteResult BestMatch(string partial);
	}
}
