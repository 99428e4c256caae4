
/*
 * Enumerates kinds of game: ranked, unranked, training, three tutorials, tournament, friend and
 * seven unlock games. Each value carries a French Description label and an EditionName string
 * equal to its member name.
 */
namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Values are distinct powers of two from 1 to 16384, so each takes its own bit and values can
    /// be combined with bitwise OR. For example, Ranked | Training is 5, and (x &amp; Training) !=
    /// 0 tests for training.
    /// </summary>
    public enum GameTypeFlag
    {
        [System.ComponentModel.Description("Partie classee"),
        EditionName("Ranked")]
        Ranked = 1,

        [System.ComponentModel.Description("Partie non classee"),
        EditionName("Unranked")]
        Unranked = 2,

        [System.ComponentModel.Description("Entrainement"),
        EditionName("Training")]
        Training = 4,

        [System.ComponentModel.Description("Tuto 1"),
        EditionName("Tutorial1")]
        Tutorial1 = 8,

        [System.ComponentModel.Description("Tuto 2"),
        EditionName("Tutorial2")]
        Tutorial2 = 16,

        [System.ComponentModel.Description("Tuto 3"),
        EditionName("Tutorial3")]
        Tutorial3 = 32,

        [System.ComponentModel.Description("Tournoi"),
        EditionName("Tournament")]
        Tournament = 64,

        [System.ComponentModel.Description("Amical"),
        EditionName("Friend")]
        Friend = 128,

        /// <summary>
        /// The seven Unlock values continue the doubling after Friend at 128, from 256 up to 16384,
        /// one bit per class name.
        /// </summary>
        [System.ComponentModel.Description("Deblocage Cra"),
        EditionName("UnlockCra")]
        UnlockCra = 256,

        [System.ComponentModel.Description("Deblocage Eca"),
        EditionName("UnlockEcaflip")]
        UnlockEcaflip = 512,

        [System.ComponentModel.Description("Deblocage Eni"),
        EditionName("UnlockEniripsa")]
        UnlockEniripsa = 1024,

        [System.ComponentModel.Description("Deblocage Sacri"),
        EditionName("UnlockSacrier")]
        UnlockSacrier = 2048,

        [System.ComponentModel.Description("Deblocage Sadida"),
        EditionName("UnlockSadida")]
        UnlockSadida = 4096,

        [System.ComponentModel.Description("Deblocage Sram"),
        EditionName("UnlockSram")]
        UnlockSram = 8192,

        [System.ComponentModel.Description("Deblocage Xelor"),
        EditionName("UnlockXelor")]
        UnlockXelor = 16384,
    }
}
