/*
 * Enumerates key names such as Hostname, Password, LastIP and Frequency, plus a final None member.
 */
namespace HomingBeacon.Util
{
    public enum KeyNames
    {
        Configured,
        Frequency,
        Hostname,
        InstallPath,
        IsHostname,
        LastIP,
        LastUpdate,
        NewErrors,
        NewWarnings,
        Password,
        SetNumber,
        ShowTip,
        UpdateNeeded,
        Username,
        None
    }
}
