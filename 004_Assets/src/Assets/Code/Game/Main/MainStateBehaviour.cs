/*
 * Base for the main states. It reports chat occupation as in-tutorial until a profile exists with
 * a tutorial step value of 4 or more, and as idle after that. Subclasses may override this.
 */
using Assets.Code.Core.FSM;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Chat;
using Assets.Code.Core.Haapi;
using Pelnerix.Core;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.Main {
    public abstract class MainStateBehaviour : StateBehaviour<MainStateBehaviour>, WithChatOccupation {
        public virtual ChatOccupation ChatOccupation {
            get {
                return (OmgMain.PlayerProfile != null &&
                        (int)OmgMain.PlayerProfile.TutoStep >= 4)
                    ? ChatOccupation.Idle
                    : ChatOccupation.InTutorial;
            }
        }
    }
}
