/*
 * Moves the iso object held by the first ScriptContextIsoObjectMovement straight to that context's
 * targeted cell, with no animation or wait. Board objects also get their container cell updated.
 * Summons and trap AoEs also have their parent's board markers hidden before the move and shown
 * after it. An iso object that is not a BoardObject only has its position set.
 */
using System.Collections;
using com.pelnerix.omg.data;
using UnityEngine;

[EditionName("Teleport Fight Object")]
public class InstructionTeleport : BaseInstruction
{
    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        ScriptContextIsoObjectMovement context = sequence.GetFirstContextWithType<ScriptContextIsoObjectMovement>();

        if (context == null)
        {
            Debug.LogWarning("InstructionTeleport: Could not find a ScriptContextIsoObjectMovement in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        IsoObject isoObject = context.isoObject;

        if (isoObject != null)
        {
            Vector3 targetCell = context.targetedCell;
            BoardObject boardObject = isoObject as BoardObject;

            if (boardObject != null)
            {
                Board board = OmgMain.Playground.Board;

                if (isoObject is SummonController)
                {
                    SummonController summon = (SummonController)isoObject;

                    // Hide runs only if the summon starts on this column, and Show only if it
                    // lands there; with column 5, a move from x 5 to x 3 hides and does not show
                    // again.
                    int lastColumn = BoardHelper.GetInFrontOfDofusColumn(boardObject.IsMine);

                    if (summon.LocalIsoPosition.x == lastColumn)
                    {
                        board.HideDofusAttacker(summon.Parent);
                    }

                    summon.LocalIsoPosition = targetCell;
                    board.UpdateContainerCell(summon);

                    if (targetCell.x == lastColumn)
                    {
                        board.ShowDofusAttacker(summon.Parent);
                    }
                }
                else if (isoObject is AoeController)
                {
                    AoeController aoe = (AoeController)isoObject;

                    if (aoe.Is(AoeType.Trap))
                    {
                        // The trap is hidden before its position changes, and ShowTrap runs only
                        // after the container cell is updated, so it sees the trap at its new
                        // cell.
                        board.HideTrap(aoe.Parent);
                        aoe.LocalIsoPosition = targetCell;
                        board.UpdateContainerCell(aoe);
                        board.ShowTrap(aoe.Parent);
                    }
                    else
                    {
                        boardObject.LocalIsoPosition = targetCell;
                        board.UpdateContainerCell(boardObject);
                    }
                }
                else
                {
                    boardObject.LocalIsoPosition = targetCell;
                    board.UpdateContainerCell(boardObject);
                }
                yield break;
            }
            else
            {
                // For objects that are not BoardObjects only the position changes; the board's
                // container cells are left as they are.
                isoObject.LocalIsoPosition = targetCell;
                yield break;
            }
        }
        else
        {
            yield break;
        }
    }
}
