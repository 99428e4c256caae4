/// <summary>
/// Script context exposing its triggering event, plus settable parent and sequence links.
/// </summary>
public interface IScriptContext {
    Pelnerix.OMG.Games.Data.Events.GameEvent trigger {
        get;
    }
    ScriptContext parent {
        get;
        set;
    }
    ScriptSequenceInstance sequence {
        get;
        set;
    }

}
