/*
 * Spawns a Dofus view on the board from the first ScriptContextDofusSpawn in the running sequence.
 * Execute plays the "spawn" animation, while ExecuteReconnection puts the view straight into idle.
 * Both instantiate the prefab, place it at the context's x and y with z at 0, initialize it from
 * the context and register it with the board.
 */
using System.Collections;
using UnityEngine;

[EditionName("Spawn Dofus")]
public class InstructionSpawnDofus : BaseInstruction
{
    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        ScriptContextDofusSpawn scriptContext = sequence.GetFirstContextWithType<ScriptContextDofusSpawn>();

        // Without a spawn context nothing is created; the warning names the sequence and the
        // coroutine ends.
        if (scriptContext == null)
        {
            Debug.LogWarning("InstructionSpawnDofus: Could not find a ScriptContextDofusSpawn context in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        DofusView dofus = Object.Instantiate<DofusView>(OmgMain.MatchPrefabsFactory.DofusPrefab);
        dofus.LocalIsoPosition = new Vector3(scriptContext.x, scriptContext.y, 0);
        dofus.Initialize(scriptContext.id, scriptContext.type, scriptContext.isMine, scriptContext.life, scriptContext.damageBoost);
        dofus.StartAnim("spawn", false);

        // No yield follows, so the coroutine ends here without waiting for the spawn animation to
        // play.
        OmgMain.Playground.Board.AddDofus(dofus);
    }

    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        ScriptContextDofusSpawn scriptContext = sequence.GetFirstContextWithType<ScriptContextDofusSpawn>();

        if (scriptContext == null)
        {
            Debug.LogWarning("InstructionSpawnDofus: Could not find a ScriptContextDofusSpawn context in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        DofusView dofus = Object.Instantiate<DofusView>(OmgMain.MatchPrefabsFactory.DofusPrefab);
        dofus.LocalIsoPosition = new Vector3(scriptContext.x, scriptContext.y, 0);
        dofus.Initialize(scriptContext.id, scriptContext.type, scriptContext.isMine, scriptContext.life, scriptContext.damageBoost);
        dofus.StartIdle();

        OmgMain.Playground.Board.AddDofus(dofus);

        yield break;
    }
}
