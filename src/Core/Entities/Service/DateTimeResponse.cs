/*
 * Carries a point in time as a round-trip "O" format string inside a service response, converting
 * it to and from DateTime.
 */
using System;
using System.Globalization;
using WellaVio.Shared.Entities.Service;

namespace WellaVio.AppManager.Core.Entities.Service
{
    public class DateTimeResponse : WebServiceResponseBase
    {
        public string DateTime { get; set; }

        public void SetTime(System.DateTime time)
        {
            DateTime = time.ToString("O");
        }

        public System.DateTime GetTime()
        {
            // RoundtripKind restores the original Kind, so a Utc value comes back as Utc; a null
            // or differently formatted string throws.
            return System.DateTime.ParseExact(DateTime, "O", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }
    }
}
