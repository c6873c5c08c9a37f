/*
 * Holds numeric warning codes from 2000 upward in steps of five, with 2099 as the general warning
 * code.
 */
namespace HomingBeacon.Util
{
    public struct HBWarningCodes
    {
        public static readonly int NOTCONFIG_WARN      = 2000;
        public static readonly int LOADCONFIG_WARN     = 2005;
        public static readonly int SERIVCE_STOPPED_WARN = 2010;
        public static readonly int SERVICE_PAUSED_WARN = 2015;

        public static readonly int GEN_WARN            = 2099;
    }
}
