using Pelnerix.Spin;
using VersionMessage = Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version;

/// <summary>
/// What this build is: its version (checked against the bundle manifest and the server's online
/// version) and its profile ("beta" and "prod" are the released ones).
/// </summary>
public static class BuildInfo
{
    /// <summary>
    /// major.minor.patch.build; a build number of 0 accepts any bundle manifest.
    /// </summary>
    public const string Version = "1.0.0.0";
    public const string Profile = "local";

    /// <summary>
    /// Version of the SpiN protocol the connector speaks.
    /// </summary>
    private const uint SpinMajor = 1;

    public static VersionMessage AppVersionUsed
    {
        get { return BuildInfoHelper.parseVersion(Version); }
    }

    /// <summary>
    /// The versions announced to the game server's proxy after connecting.
    /// </summary>
    public static ProxyProtocol.VersionsUsed Versions
    {
        get { return createVersionsUsed(); }
    }

    /// <summary>
    /// The versions announced to the chat server's proxy after connecting.
    /// </summary>
    public static ProxyProtocol.VersionsUsed createChatVersionsUsed()
    {
        return createVersionsUsed();
    }

    private static ProxyProtocol.VersionsUsed createVersionsUsed()
    {
        return ProxyProtocol.VersionsUsed.CreateBuilder()
            .SetSpin(VersionMessage.CreateBuilder().SetMajor(SpinMajor).BuildPartial())
            .SetApp(AppVersionUsed)
            .Build();
    }
}

public static class BuildInfoHelper
{
    /// <summary>
    /// Reads "major[.minor[.patch[.build]]][-qualifier]"; throws FormatException on anything else.
    /// </summary>
    public static VersionMessage parseVersion(string text)
    {
        string numbers = text.Trim();
        string qualifier = null;
        int dash = numbers.IndexOf('-');
        if (dash >= 0)
        {
            qualifier = numbers.Substring(dash + 1);
            numbers = numbers.Substring(0, dash);
        }

        string[] parts = numbers.Split('.');
        if (parts.Length > 4)
        {
            throw new System.FormatException("Bad version '" + text + "'");
        }

        var builder = VersionMessage.CreateBuilder().SetMajor(uint.Parse(parts[0]));
        if (parts.Length > 1) builder.SetMinor(uint.Parse(parts[1]));
        if (parts.Length > 2) builder.SetPatch(uint.Parse(parts[2]));
        if (parts.Length > 3) builder.SetBuild(uint.Parse(parts[3]));
        if (!string.IsNullOrEmpty(qualifier)) builder.SetQualifier(qualifier);
        return builder.BuildPartial();
    }

    /// <summary>
    /// Puts this build's values in a URL: "${version}" and "${profile}".
    /// </summary>
    public static string FormatURL(string url)
    {
        if (url == null)
        {
            return null;
        }
        return url.Replace("${version}", BuildInfo.Version).Replace("${profile}", BuildInfo.Profile);
    }
}
