/*
 * Checks HBEvent parsing and HBUtil helpers with plain inputs; the only file access is an attempt
 * to read paths that do not exist. Log lines are split at '|' into type, date and message.
 */
using System;
using System.Collections.Generic;
using HomingBeacon.Util;
using Xunit;
using static HomingBeacon.Util.Exceptions;

namespace HomingBeacon.Tests
{
    public class UtilTests
    {
        [Theory]
        [InlineData("info|1/2/2026 10:00|Started.", HBEventType.INFO, "1/2/2026 10:00", "Started.")]
        [InlineData("Ip_Change|1/2/2026 10:00|New IP.", HBEventType.IP_CHANGE, "1/2/2026 10:00", "New IP.")]
        [InlineData("NOTICE|1/2/2026 10:00|Odd.", HBEventType.UNKNOWN, "1/2/2026 10:00", "Odd.")]
        [InlineData("ERROR|yesterday|Failed.", HBEventType.ERROR, "", "Failed.")]
        public void GetEventsParsesEachPart(string line, HBEventType type, string date, string message)
        {
            HBEvent ev = Assert.Single(HBEvent.GetEvents(new[] { line }));
            Assert.Equal(type, ev.EventType);
            Assert.Equal(date, ev.Date);
            Assert.Equal(message, ev.Message);
        }

        [Fact]
        public void GetEventsDropsLinesWithoutThreePartsAndRejectsNull()
        {
            // Only lines with exactly three parts are kept; the four-part and two-part lines are
            // dropped. Null input throws.
            HBEvent[] events = HBEvent.GetEvents(new[] { "INFO|1/2/2026|a|b", "WARNING|1/2/2026", "WARNING|1/2/2026|kept" });
            Assert.Equal("kept", Assert.Single(events).Message);
            Assert.ThrowsAny<Exception>(() => HBEvent.GetEvents(null));
        }

        [Fact]
        public void ParseExceptionTypeMapsKnownTypes()
        {
            Assert.Equal(HBErrorCodes.CONFIG_ERROR, ParseExceptionType(new ConfigurationException("x")));
            Assert.Equal(HBErrorCodes.NULL_ERROR, ParseExceptionType(new NullReferenceException()));
            Assert.Equal(HBErrorCodes.GEN_ERROR, ParseExceptionType(new InvalidOperationException()));
        }

        [Theory]
        [InlineData("/nowhere/HB_Event_Log.log", "HB_Event_Log.log")]
        [InlineData("/nowhere/IP_Change_Log.log", "IP_Change_Log.log")]
        public void GetLinesFromLogNamesTheLogItCannotOpen(string path, string logName)
        {
            HBException ex = Assert.Throws<HBException>(() => HBUtil.GetLinesFromLog(path));
            Assert.Equal(HBErrorCodes.OPENFILE_ERROR, ex.ErrorCode);
            Assert.Equal(string.Format("An error occurred when attempting to open the {0} Log.", logName), ex.Message);
        }

        [Fact]
        public void ReplaceItemsReplacesEachKeyAndTrims()
        {
            // Trace: removing "Microsoft" and "(R)" leaves "  Windows 7 Professional ", and
            // removing the spaces gives "Windows7Professional".
            Dictionary<string, string> items = new Dictionary<string, string> { { "Microsoft", "" }, { "(R)", "" }, { " ", "" } };
            Assert.Equal("Windows7Professional", HBUtil.ReplaceItems(" Microsoft Windows(R) 7 Professional ", items));
        }
    }
}
