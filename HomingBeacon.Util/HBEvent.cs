/*
 * Turns log lines of the form type|date|message into HBEvent objects. GetEvents splits each string
 * on '|', maps the first field case-insensitively to an HBEventType, keeps the second only if it
 * parses as a date, and uses the third as the message. Malformed lines are dropped silently, so
 * the result can be shorter than the input.
 */
using System;
using System.Collections.Generic;

namespace HomingBeacon.Util
{
    /// <summary>
    /// Defines the various HB event types
    /// </summary>
    public enum HBEventType
    {
        INFO,
        WARNING,
        ERROR,
        IP_CHANGE,
        UNKNOWN
    }

    public class HBEvent
    {
        /// <summary>
        /// Gets or sets the event type
        /// </summary>
        public HBEventType EventType { get; set; }

        /// <summary>
        /// Gets or sets the event date/time as a string
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        /// Gets or sets the messge that describes the event
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Private, so GetEvents is the only way to create instances; each starts as UNKNOWN with
        /// an empty Date and Message until the parsed fields fill it.
        /// </summary>
        private HBEvent()
        {
            this.EventType = HBEventType.UNKNOWN;
            this.Date = String.Empty;
            this.Message = String.Empty;
        }

        public static HBEvent[] GetEvents(string[] eventArray)
        {
            List<HBEvent> list = new List<HBEvent>();
            string[] arr = null;
            HBEvent ev = null;
            string type = String.Empty;
            DateTime dt = DateTime.MinValue;
            string message = String.Empty;

            // A null array throws here, outside the try; a null element fails inside it and is
            // skipped.
            foreach (string eventString in eventArray) {
                try
                {
                    // A message containing '|' yields more than three parts, so the whole line is
                    // rejected by the length check below.
                    arr = eventString.Split('|');

                    if (arr.Length != 3) {
                        throw new ArgumentException("Wrong number of event arguments provided.");
                    }

                    ev = new HBEvent();

                    type = arr[0];
                    if (type.Equals(HBEventType.INFO.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        ev.EventType = HBEventType.INFO;
                    }
                    else if (type.Equals(HBEventType.WARNING.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        ev.EventType = HBEventType.WARNING;
                    }
                    else if (type.Equals(HBEventType.ERROR.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        ev.EventType = HBEventType.ERROR;
                    }
                    else if (type.Equals(HBEventType.IP_CHANGE.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        ev.EventType = HBEventType.IP_CHANGE;
                    }
                    else {
                        ev.EventType = HBEventType.UNKNOWN;
                    }

                    dt = DateTime.MinValue;   // reset to MinValue
                    DateTime.TryParse(arr[1], out dt);
                    // Date stays empty when parsing fails; otherwise the raw text is kept as
                    // written, not reformatted. For example, "Info|not a date|Started" gives an
                    // INFO event with an empty Date and the Message "Started".
                    if (dt != DateTime.MinValue) {
                        ev.Date = arr[1];
                    }
                    ev.Message = arr[2];

                    list.Add(ev);
                }
                catch { }
            }

            return list.ToArray();
        }
    }
}
