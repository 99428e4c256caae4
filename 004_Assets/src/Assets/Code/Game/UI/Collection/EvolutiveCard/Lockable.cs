/*
 * Internal contract for UI pieces that can be toggled locked; each call receives the material to
 * show in the locked state.
 */
using Assets.Art.UI.NewUI.Code.Collection;
using UnityEngine;

namespace Assets.Code.Game.UI.Collection.EvolutiveCard
{
    internal interface Lockable
    {
        void SetLocked( bool locked, Material lockedMaterial );
        GameObject gameObject { get; }
    }
}
