/*
 * Sets up the default Exceptionless client and enriches each event it submits with the licensed
 * user, the saved API model and the current version. Instantiate must run first: it caches the
 * license service in a static field and attaches the submit handler, which reads that field for
 * every event.
 */
using CyveVik.API;
using CyveVik.Models;
using Exceptionless;
using Exceptionless.Models.Data;

namespace CyveVik.Services
{
    class ExceptionService
    {
        private static LicenseService _licenseService;

        internal static void Instantiate()
        {
            try
            {
                // If getting the license service throws, the field stays null and events are sent
                // without a user identity.
                _licenseService = LicenseService.GetInstance();
            }
            catch { }
            
            ExceptionlessClient.Default.Startup("YOUR_EXCEPTIONLESS_API_KEY");

            ExceptionlessClient.Default.Configuration.IncludeUserName = true;
            ExceptionlessClient.Default.Configuration.IncludeMachineName = true;
            ExceptionlessClient.Default.Configuration.IncludeIpAddress = true;

            ExceptionlessClient.Default.SubmittingEvent += OnSubmittingEvent;
        }

        private static void OnSubmittingEvent(object sender, EventSubmittingEventArgs e)
        {
            var user = new UserInfo();

            var userData = _licenseService?.GetUser();

            if (userData != null)
            {
                user.Identity = userData.UserId.ToString();
                user.Name = userData.UserName;
                e.Event.SetUserIdentity(user);
            }
            

            // A failure reading the saved model drops only the two attachments; the version below
            // is still set.
            try
            {
                var api = new SaveAPIFile();
                var apiModel = api.GetSavedAPIDataModelAsString();

                e.Event.AddObject(new TempModel(apiModel), "CyveVik File .pstrAPI");
                e.Event.AddObject(apiModel, "CyveVikModel");
            }
            catch { }


            e.Event.SetVersion(UpdateService.GetCurrentVersion());
        }
    }


    class TempModel
    {

        public TempModel(string modelForFile)
        {
            ModelForFile = modelForFile;
        }

        public string ModelForFile { get; set; }
    }
}
