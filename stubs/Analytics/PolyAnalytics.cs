// Stand-in for the usage analytics client PolyAnalytics.PolyAnalytics, which cannot be had here.
// It records and sends nothing: every call returns at once.
using System.Threading.Tasks;
using PolyAnalytics.MPLibraryNETFramework.Models;

namespace PolyAnalytics
{
    public class PolyAnalytics
    {
        public PolyAnalytics(string projectToken, SuperProperties superProperties)
        {
        }

        public Task Track(string eventName)
        {
            return Task.CompletedTask;
        }

        public Task SetUserProfile(UserProfile profile)
        {
            return Task.CompletedTask;
        }

        public Task SetCompanyProfile(CompanyProfile profile)
        {
            return Task.CompletedTask;
        }

        public Task SetUniversityProfile(UniversityProfile profile)
        {
            return Task.CompletedTask;
        }
    }
}
