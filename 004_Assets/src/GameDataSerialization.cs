using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using com.pelnerix.omg.bundle;
using System.Collections.Generic;
using System.IO;
using System;
using Assets.Code.Core.Json;
using System.Runtime.Serialization.Formatters;

public static class GameDataSerialization
{
    private const string EXPORT_FOLDER = "../../../omg-data";

    public const string RUNTIME_JSON_PATH = "Assets/Data/bindata";

    public static readonly JsonSerializerSettings JSON_SETTINGS = CreateDefaultJsonSettings();

    public static JsonSerializerSettings CreateDefaultJsonSettings()
    {
        var settings = new JsonSerializerSettings()
        {
            TypeNameAssemblyFormat = FormatterAssemblyStyle.Simple,
            TypeNameHandling = TypeNameHandling.Objects,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            Converters = new List<JsonConverter>()
                {
                    new JsonVector3Converter(),
                    new JsonColorConverter(),
                    new JsonCardDataIdConverter(),
                    new JsonAICastTargetSelectorIdConverter(),
                    new JsonTradingCardIdConverter(),
                    new JsonVersionIdConverter(),
                    new JsonExtensionIdConverter(),
                    new JsonSeasonIdConverter(),
                    new JsonCustomisationIdConverter(),
                    new JsonEvolutiveCardIdConverter(),
                    new JsonOfferingIdConverter(),
                    new JsonOfferingSheetIdConverter(),
                    new JsonDeckPresetIdConverter(),
                    new JsonBoosterIdConverter(),
                    new JsonCardBackIdConverter(),
                    new JsonQuestIdConverter(),
                    new JsonShopEntryIdConverter(),
                    new JsonShopCategoryIdConverter(),
                    new JsonDungeonIdConverter(),
                    new JsonDungeonRoomIdConverter(),
                }
        };

        settings.ContractResolver = new DefaultContractResolver();
        return settings;
    }

    public static void EnsureDirectory(string filename)
    {
        string parentDir = Directory.GetParent(filename).FullName;

        if (!Directory.Exists(parentDir))
        {
            Directory.CreateDirectory(parentDir);
        }
    }
    public static string GetExportPath()
    {
        return UnityEngine.Application.dataPath + "/" + EXPORT_FOLDER + "/";
    }

    /// <summary>
    /// Deserialize a json file from the data bundle or the export folder to an objet T.
    /// </summary>
    /// <returns>The deserialized object.</returns>
    /// <typeparam name="T">The class of the object to deserialize.</typeparam>
    public static T Deserialize<T>(string file)
    {
        try
        {
            string json = ReadFile(file);

            return JsonConvert.DeserializeObject<T>(json, JSON_SETTINGS);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError(file  + "> " + e.ToString());
        }

        return default(T);
    }

    public static IList<string> GetAllPropertyName(string file)
    {
        List<string> propertyNames = new List<string>();
        string json = ReadFile(file);

        using (StringReader reader = new StringReader(json))
        using (JsonTextReader jsonReader = new JsonTextReader(reader))
        {
            int depth = 0;
            while (jsonReader.Read())
            {
                switch (jsonReader.TokenType)
                {
                    case JsonToken.PropertyName:
                        if (depth == 1)
                        {
                            propertyNames.Add((string)jsonReader.Value);
                        }
                        break;
                    case JsonToken.StartArray:
                    case JsonToken.StartConstructor:
                    case JsonToken.StartObject:
                        ++depth;
                        break;
                    case JsonToken.EndArray:
                    case JsonToken.EndConstructor:
                    case JsonToken.EndObject:
                        --depth;
                        break;
                }
            }
        }

        return propertyNames;
    }

    public static bool UseBundles
    {
        get
        {
            #if UNITY_EDITOR || DEBUG_DATAS
            return false;
            #else
            return true;
            #endif
        }
    }

    private static string ReadFile(string file)
    {
        if (UseBundles)
        {
            return AssetBundleManager.LoadAssetImmediate<UnityEngine.TextAsset>("data/bin", RUNTIME_JSON_PATH + "/" + file).text;
        }
        else
        {
            string path = GetExportPath() + file;
            return System.IO.File.ReadAllText(path);
        }
    }
}
