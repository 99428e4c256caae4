/*
 * Declares fast-chat configuration data, supplying a default FastChatConfigData and its JSON
 * config file name.
 */
using com.pelnerix.omg.data;

public class FastChatConfigurationAsset : SerializableData<FastChatConfigData>, IDataConfiguration
{
    public override FastChatConfigData CreateNewData()
    {
        return new FastChatConfigData();
    }

    public override string GetFileName()
    {
        return "config/FastChatConfiguration.json";
    }
}
