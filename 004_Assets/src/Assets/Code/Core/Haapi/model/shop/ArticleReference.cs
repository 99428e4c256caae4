/*
 * Data holders describing what a purchased reference contains. Reference carries a type and,
 * through ReferenceGameAction and GameActionDefinition, a list of game actions. Each action names
 * a type, game id and quantity, plus ids for a booster, customisation or god. Kard nests itself
 * through kard_multiple, so one kard may group further kards. ReferenceKard holds a kard list,
 * while ReferenceKrosmaster and Krosmaster hold pedestal data.
 */
using Pelnerix.Framework.i18n;
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class Reference
    {
        public string description;
        public string name;
        public bool free;
        public int quantity;
        public ReferenceTypeEnum type;
        public ReferenceGameAction reference_gameaction;
    }

    public class ReferenceKard
    {
        public string id;
        public string type;
        public string name;
        public string description;
        public string image;
        public List<Kard> kards;
    }

    public class Kard
    {
        public int id;
        public string type;
        public string name;
        public string description;
        public List<Kard> kard_multiple;
    }

    public class ReferenceKrosmaster
    {
        public string pedestal;
        public int id;
    }

    public class Krosmaster
    {
        public int id;
        public string name;
        public string pedestal_name;
        public int pedestal_id;
    }

    public class ReferenceGameAction
    {
        public GameActionDefinition definition;
    }

    public class GameActionDefinition
    {
        public long id;
        public List<GameActionAction> actions;
    }

    public class GameActionAction
    {
        public GameActionType type;
        public int game_id;
        public int quantity;
        public string booster_guid;
        public int customisation_id;
        public int god_id;
    }
}
