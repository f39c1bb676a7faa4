// Stand-in for the profile and property models of the analytics client (PolyAnalytics), which cannot be had here.
namespace PolyAnalytics.MPLibraryNETFramework.Models
{
    /// <summary>Properties sent with every tracked event.</summary>
    public class SuperProperties
    {
        public string UserId { get; set; }
        public string CompanyId { get; set; }
        public string UniversityId { get; set; }
        public string LicenseId { get; set; }
        public string AccessType { get; set; }
    }

    public class UserProfile
    {
        public UserProfile(string id, string name)
        {
        }
    }

    public class CompanyProfile
    {
        public CompanyProfile(string id, string owner)
        {
        }
    }

    public class UniversityProfile
    {
        public UniversityProfile(string id, string owner)
        {
        }
    }
}
