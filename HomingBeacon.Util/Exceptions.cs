/*
 * Groups the application's exception types as nested classes and maps an exception to a numeric
 * code from HBErrorCodes. HBException carries a settable ErrorCode, and HTTPResponseException
 * carries a DNS update outcome.
 */
using System;

namespace HomingBeacon.Util
{
    public class Exceptions
    {
        public class HBException : Exception
        {
            public HBException(string message) : base(message) { }

            public int ErrorCode { get; set; }
        }

        public class ConfigurationException : Exception
        {
            public ConfigurationException(string message) : base(message) { }
        }

        public class HTTPResponseException : Exception
        {
            public HTTPResponseException(string message) : base(message) { }

            public DNSUpdateResponses DNSResponse { get; set; }
        }

        /// <summary>
        /// Matching is by runtime type, checked in order. Any other type falls to GEN_ERROR,
        /// including an HBException, whose own ErrorCode is ignored here.
        /// </summary>
        public static int ParseExceptionType(Exception ex)
        {
            if (ex is ConfigurationException) {
                return HBErrorCodes.CONFIG_ERROR;
            } else if (ex is NullReferenceException)
            {
                return HBErrorCodes.NULL_ERROR;
            }else{
                return HBErrorCodes.GEN_ERROR;
            }
        }
    }
}
