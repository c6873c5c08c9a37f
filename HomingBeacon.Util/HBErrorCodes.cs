/*
 * Holds numeric error codes from 1005 upward in steps of five, with 1099 as the general fallback
 * that ParseExceptionType returns.
 */
namespace HomingBeacon.Util
{
    public struct HBErrorCodes
    {
        public static readonly int CONFIG_ERROR    = 1005;
        public static readonly int NULL_ERROR      = 1010;
        public static readonly int SAVEFILE_ERROR  = 1015;
        public static readonly int OPENFILE_ERROR  = 1020;
        public static readonly int SERVICE_ERROR   = 1025;

        public static readonly int GEN_ERROR       = 1099; 
    }
}
