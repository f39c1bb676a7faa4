/*
 * Holds machine and user identifiers, each empty by default, which LicenseCheckModel escapes into
 * the query strings of its license web-call addresses.
 */
namespace LicenseSystem.Models
{
    public class PcInfoModel
    {
        public string HDDSerialNumber { get; set; } = "";

        public string MACAdress { get; set; } = "";

        public string MotherBoardSerial { get; set; } = "";

        public string VolumeSerial { get; set; } = "";

        public string LogonDomain { get; set; } = "";

        public string User { get; set; } = "";

    }


}
