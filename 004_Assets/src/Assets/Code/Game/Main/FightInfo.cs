/*
 * Holds the fixed description of one fight: the allied and opposing fighters, the board
 * environment, the game settings, an optional reconnection event and spectator flags, plus a turn
 * state that can be changed. Index lookups map a player index received during play to a side or a
 * fighter by comparing it with each fighter's Index. The two fighters are therefore expected to
 * have distinct indices. Two CreateFake factories build a complete instance without server data,
 * one from playground load parameters and one from deck presets, and both fall back to
 * Config.Default when no config is given. The nested Config and EnvironmentInfo classes only hold
 * values set once in their constructors.
 */
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.Common;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Main
{
    public class FightInfo
    {
        /// <summary>
        /// Says which side is acting and whether it is in its turn or its movement phase.
        /// </summary>
        public enum FightTurnState
        {
            None,
            MyTurn,
            MyMovement,
            OpponentTurn,
            OpponentMovement
        }
        
        /// <summary>
        /// Starts as None, because None is the first member of the enum and so its default value.
        /// </summary>
        public FightTurnState TurnState { get; set; }
        
        public readonly Fighter Allied;
        public readonly OpponentFighter Opponent;
        public readonly Config FightConfig;

        public readonly EnvironmentInfo Environment;
        /// <summary>
        /// Stays null unless a reconnection event was passed to the constructor, which is not the
        /// case for a fake fight.
        /// </summary>
        public readonly ReconnectionEvent RecoMessage;
        
        /// <summary>
        /// Unlike IsSpectator, this flag can be changed after construction.
        /// </summary>
        public bool IsDoubleSpectator {get; set;}
        public readonly bool IsSpectator;

        public FightInfo(Fighter allied, OpponentFighter opponent, EnvironmentInfo environment, Config fightConfig, ReconnectionEvent recoMessage = null, bool isSpectator = false)
        {
            Allied = allied;
            Opponent = opponent;
            Environment = environment;
            FightConfig = fightConfig;
            
            RecoMessage = recoMessage;
            IsSpectator = isSpectator;
        }

        /// <summary>
        /// Only MyTurn counts, so this is false during MyMovement even though the allied side is
        /// still acting.
        /// </summary>
        public bool IsMyTurn { get { return TurnState == FightTurnState.MyTurn; } }
        
        /// <summary>
        /// The lower index plays first. CreateFake with isFirst true gives the ally 0 and the
        /// opponent 1, so this is true.
        /// </summary>
        public bool PlayerIsFirst { get { return Allied.Index < Opponent.Index; } }

        /// <summary>
        /// AI matches show a shared localized name, the tutorial steps show the opponent's god
        /// name, and every other game type shows the real nickname.
        /// </summary>
        public string OpponentNickname
        {
            get
            {
                switch (FightConfig.GameType)
                {
                    case GameType.VERSUS_IA:
                    case GameType.IA_VS_IA:
                        return GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.FIGHT_IA_NICKNAME);
                    case GameType.TUTORIAL_STEP_1:
                    case GameType.TUTORIAL_STEP_2:
                    case GameType.TUTORIAL_STEP_3:
                        return i18n.DisplayedText(Opponent.God);
                    default:
                        return Opponent.Nickname;
                }
            }
            
        }
        
        /// <summary>
        /// Both flags depend only on FightConfig.GameType, through its extension methods.
        /// </summary>
        public bool OpponentIsIA {get {return FightConfig.GameType.UseIA();} }
        public bool OpponentIsHiddenIA {get {return FightConfig.GameType.IsHiddenIA();} }

        /// <summary>
        /// The allied index is checked first, so a shared index would report Allied. An index that
        /// matches neither fighter throws.
        /// </summary>
        public FightSide GetSide(int index)
        {
            if(Allied.Index == index) return FightSide.Allied;
            if(Opponent.Index == index) return FightSide.Opponent;
            throw new System.ArgumentOutOfRangeException("index");
        }

        /// <summary>
        /// Uses the same lookup as GetSide, but an unknown index yields null instead of throwing,
        /// so callers must check the result.
        /// </summary>
        public Fighter GetFighter(int index)
        {
            if(Allied.Index == index) return Allied;
            if(Opponent.Index == index) return Opponent;
            return null;
        }
        
        /// <summary>
        /// Only Allied and Opponent map to a fighter. Any other FightSide value, such as
        /// AlliedOrOpponent, throws.
        /// </summary>
        public Fighter GetFighter(FightSide side)
        {
            if(side == FightSide.Allied) return Allied;
            if (side == FightSide.Opponent) return Opponent;
            throw new System.ArgumentException("Illegal FightSide value", "side");
        }
        
        /// <summary>
        /// Builds a fight from playground parameters with the fixed ids j1 and j2, empty decks and
        /// default stats. Each card back is chosen per god from the deck configuration. Setting
        /// isFirst to false swaps the indices, so the ally gets 1 and the opponent 0.
        /// </summary>
        public static FightInfo CreateFake(PlaygroundView.LoadParameters playgroundParameters, bool isFirst = true, Config config = null)
        {
            God allyGod = playgroundParameters.allyGod;
            God opponentGod = playgroundParameters.opponentGod;
            
            Fighter.Customisation allyCustomisation = new Fighter.Customisation();
            allyCustomisation.cardBack = OmgMain.DeckConfiguration.GetCardBack(allyGod);
            
            Fighter.Customisation opponentCustomisation = new Fighter.Customisation();
            opponentCustomisation.cardBack = OmgMain.DeckConfiguration.GetCardBack(opponentGod);
            
            // The indices come from isFirst, so PlayerIsFirst agrees with it.
            Fighter allied = new Fighter("j1", allyGod, default(Fighter.Stats), isFirst ? 0 : 1, allyCustomisation, DeckInstance.Empty, 0, 0);
            OpponentFighter opponent = new OpponentFighter("j2", opponentGod, default(Fighter.Stats), isFirst ? 1 : 0, opponentCustomisation, DeckInstance.Empty, 0);

            EnvironmentInfo environment = new EnvironmentInfo(
                playgroundParameters.allyEnvironmentName,
                playgroundParameters.opponentEnvironmentName,
                playgroundParameters.backgroundName);
            
            // The reconnection event and spectator flag keep their constructor defaults, so the
            // result is a fresh, non-spectated fight.
            FightInfo fightInfo = new FightInfo(allied, opponent, environment, config ?? Config.Default());
            
            return fightInfo;
        }
        
        /// <summary>
        /// Each given preset loads its data first, because its card ids and god are read right
        /// after.
        /// </summary>
        public static FightInfo CreateFake(DeckPreset myDeck = null, DeckPreset opponentDeck = null, bool isFirst = true, Config config = null)
        {
            
            if(myDeck != null) myDeck.LoadData();
            if(opponentDeck != null) opponentDeck.LoadData();
            
            // A null preset gives an empty deck instead of failing.
            DeckInstance allied = (myDeck == null ? DeckInstance.Empty: DeckInstance.Create(myDeck.Data.TradingCardIds));
            DeckInstance opponent = (opponentDeck == null ? DeckInstance.Empty: DeckInstance.Create(opponentDeck.Data.TradingCardIds));
            
            // Without a preset, the gods fall back to the enum values 1 and 2, so the two sides
            // still get different gods.
            God allyGod = (God)(myDeck == null ? 1 : (int)myDeck.Data.God);
            God opponentGod = (God)(opponentDeck == null ? 2 : (int)opponentDeck.Data.God);

            Fighter.Customisation allyCustomisation = new Fighter.Customisation();
            allyCustomisation.cardBack = OmgMain.DeckConfiguration.GetCardBack(allyGod);
            
            Fighter.Customisation opponentCustomisation = new Fighter.Customisation();
            opponentCustomisation.cardBack = OmgMain.DeckConfiguration.GetCardBack(opponentGod);

            Fighter fightAlly = new Fighter("j1", allyGod, default(Fighter.Stats), isFirst ? 0 : 1, allyCustomisation, allied, 0, 0);
            OpponentFighter fightOpponent = new OpponentFighter("j2", opponentGod, default(Fighter.Stats), isFirst ? 1 : 0, opponentCustomisation, opponent, 0);

            // The board names reuse the gods' names as strings, and the background name is fixed.
            EnvironmentInfo env = new EnvironmentInfo(allyGod.ToString(), opponentGod.ToString(), "Amakna");

            FightInfo fightInfo = new FightInfo(fightAlly, fightOpponent, env, config ?? Config.Default());
            
            return fightInfo;
        }

        /// <summary>
        /// Holds the game type, the board size as a Vector2 and a base life value, none of which
        /// can be changed after construction.
        /// </summary>
        public class Config
        {
            public readonly GameType GameType;
            public readonly Vector2 BoardSize;
            public readonly int DofusBaseLife;

            public Config(GameType gameType, Vector2 boardSize, int dofusBaseLife)
            {
                GameType = gameType;
                BoardSize = boardSize;
                DofusBaseLife = dofusBaseLife;
            }

            /// <summary>
            /// Used as the fallback by both CreateFake methods: a VERSUS_IA game on a 10 by 5 board
            /// with base life 5. Each call returns a new instance.
            /// </summary>
            public static Config Default()
            {
                return new Config(GameType.VERSUS_IA, new Vector2(10, 5), 5);
            }

            /// <summary>
            /// True only for the three tutorial steps.
            /// </summary>
            public bool IsTuto 
            {
                get 
                {
                    return this.GameType == GameType.TUTORIAL_STEP_1 || this.GameType == GameType.TUTORIAL_STEP_2 || this.GameType == GameType.TUTORIAL_STEP_3; 
                }
            }
        }
        
        /// <summary>
        /// Keeps the two board names and the background name exactly as given, with no checks.
        /// </summary>
        public class EnvironmentInfo
        {
            public readonly string AllyBoardName;
            public readonly string OpponentBoardName;
            public readonly string BackgroundName;

            public EnvironmentInfo(string allyBoardName, string opponentBoardName, string backgroundName)
            {
                AllyBoardName = allyBoardName;
                OpponentBoardName = opponentBoardName;
                BackgroundName = backgroundName;
            }
        }
    }
}
