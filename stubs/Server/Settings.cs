// Stand-in server (not the game's server): its settings, read from server.json beside the program. A feature
// keeps its part of an account (and of the settings) in a partial class of its own file.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Pelnerix.OMG.Player;

namespace StandInServer
{
    public sealed partial class Account
    {
        public string Login { get; set; }
        public string Password { get; set; }
        public string NickName { get; set; }
        /// <summary>PELNERIX, or GUEST / an external platform's name.</summary>
        public string AccountType { get; set; }
        public int Kamas { get; set; }
        public int TutorialStep { get; set; }
        /// <summary>What the client saved with UpdateClientPrefsCmd, kept while the server runs.</summary>
        [JsonIgnore]
        public PlayerPublicProtocol.ClientPreferences ClientPrefs { get; set; }
    }

    public sealed partial class Settings
    {
        public string Host { get; set; }
        public int HttpPort { get; set; }
        public int GamePort { get; set; }
        public int ChatPort { get; set; }
        public string ChatServiceName { get; set; }
        public string Version { get; set; }
        /// <summary>Folder of the asset bundles served under /bundles/, relative to the settings file.</summary>
        public string BundlesFolder { get; set; }
        /// <summary>JSON of the Haapi CMS items by template key (NEWS, CHANGELOG...), relative to the settings file.</summary>
        public string NewsFile { get; set; }
        public List<Account> Accounts { get; set; }

        public static Settings Read(string path)
        {
            var settings = JsonConvert.DeserializeObject<Settings>(File.ReadAllText(path));
            var folder = Path.GetDirectoryName(Path.GetFullPath(path));
            settings.BundlesFolder = Path.GetFullPath(Path.Combine(folder, settings.BundlesFolder));
            settings.NewsFile = Path.GetFullPath(Path.Combine(folder, settings.NewsFile));
            return settings;
        }
    }
}
