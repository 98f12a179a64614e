using System;
using System.Collections.Generic;
using System.Net;

namespace SyviRia.Lib.Xamarin.Service
{
    /// <summary>
    /// Outcome of a service call: whether it worked, its HTTP status and the message to show.
    /// </summary>
    public class RMSWebServiceBaseReturn
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        public Exception Exception { get; set; }
    }

    public class RMSWebServiceReturn<T> : RMSWebServiceBaseReturn
    {
        public T Content { get; set; }
    }

    public class RMSWebServiceListReturn<T> : RMSWebServiceBaseReturn
    {
        public List<T> Content { get; set; }
    }
}
