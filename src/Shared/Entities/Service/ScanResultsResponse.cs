/*
 * Web service response listing application updates, together with a DateTime stamp.
 */
using System;
using System.Collections.Generic;

namespace WellaVio.Shared.Entities.Service
{
    public class ScanResultsResponse : WebServiceResponseBase
    {
        public List<ApplicationUpdate> Updates { get; set; }

        public DateTime TimeStamp { get; set; }
    }
}
