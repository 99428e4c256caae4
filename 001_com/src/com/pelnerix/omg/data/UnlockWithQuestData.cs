/*
 * Field-less AbstractUnlockData subclass; its type is all it carries.
 */
namespace com.pelnerix.omg.data
{
[EditionName("UnlockWithQuest")]
public class UnlockWithQuestData : AbstractUnlockData
{
    public UnlockWithQuestData()
    {
    }
}
}
