// Stand-in for the crash reporting client Exceptionless, which cannot be had here. It builds each event and
// raises SubmittingEvent for it, as the real client does before sending, and then sends it nowhere.
using System;
using System.Collections.Generic;
using Exceptionless.Models;
using Exceptionless.Models.Data;

namespace Exceptionless
{
    public class ExceptionlessClient
    {
        public static ExceptionlessClient Default { get; } = new ExceptionlessClient();

        public ExceptionlessConfiguration Configuration { get; } = new ExceptionlessConfiguration();

        public event EventHandler<EventSubmittingEventArgs> SubmittingEvent;

        /// <summary>
        /// Ignores the key and starts nothing in this stub, unlike the library, which sets the API
        /// key and begins reporting unhandled exceptions.
        /// </summary>
        public void Startup(string apiKey)
        {
        }

        public void SubmitEvent(Event ev)
        {
            SubmittingEvent?.Invoke(this, new EventSubmittingEventArgs(ev));
        }
    }

    public class ExceptionlessConfiguration
    {
        public bool IncludeUserName { get; set; }
        public bool IncludeMachineName { get; set; }
        public bool IncludeIpAddress { get; set; }
    }

    public class EventSubmittingEventArgs : EventArgs
    {
        public EventSubmittingEventArgs(Event ev)
        {
            Event = ev;
        }

        public Event Event { get; }
    }

    public class EventBuilder
    {
        public EventBuilder(Event target)
        {
            Target = target;
        }

        public Event Target { get; }

        public void Submit()
        {
            ExceptionlessClient.Default.SubmitEvent(Target);
        }
    }

    public static class ExceptionlessExtensions
    {
        public static EventBuilder ToExceptionless(this Exception exception)
        {
            var ev = new Event { Type = "error", Message = exception.Message };
            ev.Data["@error"] = exception.ToString();
            return new EventBuilder(ev);
        }
    }

    public static class EventExtensions
    {
        public static void SetUserIdentity(this Event ev, UserInfo user)
        {
            ev.Data["@user"] = user;
        }

        public static void AddObject(this Event ev, object data, string name)
        {
            ev.Data[name] = data;
        }

        public static void SetVersion(this Event ev, string version)
        {
            ev.Data["@version"] = version;
        }
    }
}

namespace Exceptionless.Models
{
    public class Event
    {
        public string Type { get; set; }
        public string Message { get; set; }
        public Dictionary<string, object> Data { get; } = new Dictionary<string, object>();
    }
}

namespace Exceptionless.Models.Data
{
    public class UserInfo
    {
        public string Identity { get; set; }
        public string Name { get; set; }
    }
}
