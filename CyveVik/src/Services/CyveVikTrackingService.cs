/*
 * Keeps one static tracking instance, created by BuildInstance when a user signs in and read back
 * through GetInstance, which gives null until then. Each instance wraps its own analytics client
 * built with the user's super properties, and the profile and Track methods pass straight through
 * to that client, returning its tasks without awaiting them.
 */
using System;
using System.Threading.Tasks;
using PolyAnalytics.MPLibraryNETFramework.Models;
using PolyLicense.WinFormsLibrary.Services;

namespace CyveVik.Services
{
    /// <summary>
    /// The program's usage events, sent through the analytics client for the signed-in user.
    /// </summary>
    public class CyveVikTrackingService
    {
        private const string ProjectToken = "YOUR_ANALYTICS_PROJECT_TOKEN";

        private static CyveVikTrackingService _instance;

        private readonly PolyAnalytics.PolyAnalytics _analytics;

        public SuperProperties SuperProperties { get; }

        private CyveVikTrackingService(SuperProperties superProperties)
        {
            SuperProperties = superProperties;
            // The super properties go into the client, so every event sent through it carries the
            // user, company, university, licence and access ids.
            _analytics = new PolyAnalytics.PolyAnalytics(ProjectToken, superProperties);
        }

        /// <summary>
        /// The instance for the signed-in user, or null before anyone has signed in.
        /// </summary>
        public static CyveVikTrackingService GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Starts tracking for a user; it replaces the instance of any earlier user.
        /// </summary>
        public static CyveVikTrackingService BuildInstance(Guid userId, Guid? companyId, Guid? universityId, Guid? licenseId, QueryAccess? accessType)
        {
            // Absent ids stay null rather than becoming empty strings; a second call replaces the
            // instance, so later GetInstance calls see only the newest user.
            _instance = new CyveVikTrackingService(new SuperProperties
            {
                UserId = userId.ToString(),
                CompanyId = companyId?.ToString(),
                UniversityId = universityId?.ToString(),
                LicenseId = licenseId?.ToString(),
                AccessType = accessType?.ToString()
            });
            return _instance;
        }

        public Task SetUserProfile(UserModel user)
        {
            // Only the user's id and name reach the profile.
            return _analytics.SetUserProfile(new UserProfile(user.UserId.ToString(), user.UserName));
        }

        public Task SetCompanyProfile(CompanyProfile profile)
        {
            return _analytics.SetCompanyProfile(profile);
        }

        public Task SetUniversityProfile(UniversityProfile profile)
        {
            return _analytics.SetUniversityProfile(profile);
        }

        public Task TrackSessionStarted()
        {
            return _analytics.Track("Session Started");
        }

        public Task TrackSessionEnded()
        {
            return _analytics.Track("Session Ended");
        }

        public Task TrackPDFCreated()
        {
            return _analytics.Track("PDF Created");
        }
    }
}
