/*
 * Checks that, once ExceptionService.Instantiate has run, an exception submitted through the
 * default Exceptionless client carries the current program version under the @version data key.
 */
using System;
using CyveVik.Services;
using Exceptionless;
using Exceptionless.Models;
using Xunit;

namespace CyveVik.Tests.Services
{
    public class ExceptionServiceTests
    {
        [Fact]
        public void SubmittedExceptionReachesTheHandlerThatSetsTheVersion()
        {
            ExceptionService.Instantiate();
            Event submitted = null;
            // Subscribing after Instantiate puts this handler after the service's own, so it sees
            // the event with the version already set.
            EventHandler<EventSubmittingEventArgs> after = (sender, e) => submitted = e.Event;
            ExceptionlessClient.Default.SubmittingEvent += after;

            new InvalidOperationException("test").ToExceptionless().Submit();

            // The handler is removed so the static default client keeps no reference into later
            // tests.
            ExceptionlessClient.Default.SubmittingEvent -= after;
            Assert.Equal(UpdateService.GetCurrentVersion(), submitted.Data["@version"]);
        }
    }
}
