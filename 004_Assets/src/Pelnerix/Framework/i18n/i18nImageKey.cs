/*
 * Keys for localized images, numbered 0 to 5, such as victory and defeat texts.
 */
namespace Pelnerix.Framework.i18n {
    public enum i18nImageKey : int {
        victoryText = 0,
        defeatText = 1,
        defeatCleanText = 2,
        dofusDestroyText = 3,
        dofusFakeDestroyText = 4,
        necromAndPaladirText = 5,
    }
}
