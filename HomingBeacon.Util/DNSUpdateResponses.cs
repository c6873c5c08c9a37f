/*
 * Lists possible DNS update outcomes; an HTTPResponseException carries one of them in its
 * DNSResponse property.
 */
namespace HomingBeacon.Util
{
    public enum DNSUpdateResponses
    {
        OK,
        INVALID_PASSWORD,
        INVALID_SUBSCRIPTION,
        INVALID_HOSTNAME,
        INVALID_USERNAME,
        INVALID_IP,
        BLACKLISTED,
        MAINTENANCE_MODE,
        GEN_ERROR,
        NOT_CONNECTED,
        UNKNOWN
    }
}
