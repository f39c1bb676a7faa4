using System;
using System.Linq;
using System.Drawing;
using System.IO;

namespace LicenseSystem.Models
{
    /// <summary>
    /// Holds the program, customer and machine data the license checks use, and builds the query
    /// URLs for each server script from it.
    /// </summary>
    public class LicenseCheckModel
    {

        //PC info
        public PcInfoModel PCInfo { get; set; } = new PcInfoModel();

        //LogoStuff
        public Image ProgramLogo { get; set; } = null;

        // the version
        public string ProgramVersion { get; set; } = "";

        //this is the name of the program
        public string ProgramName { get; set; } = "";

        //this is the application data folder of the program
        public string AppDataFolder { get; set; } = "";

        //this is set in the program to get the SerialnumberFilePath (it is a path to a folder)
        public string SerialNumberFileFolder { get; set; } = "";

        //This is the webpage where the customer can contact us
        public string contactWebPage { get; set; } = "www.contact-site.example/contact";

        //this is the file holding the Serialnumber, inside the SerialNumberFileFolder
        public string SerialNumberFilePath
        {
            get
            {
                // Plain concatenation, so SerialNumberFileFolder must end with a path separator or
                // the file name is glued onto the folder name.
                return SerialNumberFileFolder + "mrtlog.txt";
            }
        }

        //This is the actual serialnumber after it has been read from the file, "" if it is not accessed.
        private string serialNumber { get; set; } = "";

        /// <summary>
        /// Read lazily from SerialNumberFilePath and cached once non-empty; while the file is
        /// missing or empty the read is retried on every access.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                if (serialNumber == "")
                {
                    if (File.Exists(SerialNumberFilePath))
                    {
                        // ReadAllText returns the content unchanged, so a trailing newline in the
                        // file becomes part of the serial number sent to the server.
                        serialNumber = File.ReadAllText(SerialNumberFilePath);
                    }

                }
                return serialNumber;
            }
        }

        //this is a webaddress that would be used for various web Calls
        public string WebAddress { get; set; } = "http://license-server.example/LicensSystem/";

        //This is one of the main functions to sign a user into the program
        public string webAddressSignUp
        {
            // Built fresh on each read, so it always reflects the current PCInfo and ProgramName.
            get
            {
                string wpp = "";
                wpp = WebAddress + "LicensSystem-SignUp.php?";
                wpp = wpp + "HDD=" + QueryValue(PCInfo.HDDSerialNumber);
                wpp = wpp + "&MAC=" + QueryValue(PCInfo.MACAdress);
                wpp = wpp + "&MotherBoardSerial=" + QueryValue(PCInfo.MotherBoardSerial);
                wpp = wpp + "&VolumeSerial=" + QueryValue(PCInfo.VolumeSerial);
                // The domain goes out as domane here and in sign-out, but as LogonDomain in the
                // other calls.
                wpp = wpp + "&domane=" + QueryValue(PCInfo.LogonDomain);
                wpp = wpp + "&User=" + QueryValue(PCInfo.User);
                wpp = wpp + "&program=" + QueryValue(ProgramName);
                return wpp;
            }
        }

        //encodes a value for use in a query string of the web calls
        private static string QueryValue(string value)
        {
            // EscapeDataString throws on null, so null becomes an empty value; for example "a b&c"
            // becomes "a%20b%26c", which keeps & and spaces from breaking the query.
            return Uri.EscapeDataString(value ?? "");
        }

        //webcall to verify that the users license is valid
        public string webAddressOnlineVerify
        {
            get
            {
                string wpp = "";
                wpp = WebAddress + "LicensSystem-VerifyOnline.php?";
                wpp = wpp + "HDD=" + QueryValue(PCInfo.HDDSerialNumber);
                wpp = wpp + "&MAC=" + QueryValue(PCInfo.MACAdress);
                wpp = wpp + "&MotherBoardSerial=" + QueryValue(PCInfo.MotherBoardSerial);
                wpp = wpp + "&VolumeSerial=" + QueryValue(PCInfo.VolumeSerial);
                wpp = wpp + "&LogonDomain=" + QueryValue(PCInfo.LogonDomain);
                wpp = wpp + "&User=" + QueryValue(PCInfo.User);
                // Reading SerialNumber here may touch the file system.
                wpp = wpp + "&SerialNumber=" + QueryValue(SerialNumber);
                wpp = wpp + "&program=" + QueryValue(ProgramName);
                wpp = wpp + "&ver=" + QueryValue(ProgramVersion);
                return wpp;

            }
        }

        //sign out of this license
        public string webAddressSignOut
        {
            get
            {
                string wpp = "";
                // Returns "" when there is no license key, so callers must check for an empty URL
                // before requesting it.
                if (LicensKey != "" && LicensKey != null)
                {
                    wpp = WebAddress + "LicensSystem-SignOut.php?";
                    wpp = wpp + "HDD=" + QueryValue(PCInfo.HDDSerialNumber);
                    wpp = wpp + "&MAC=" + QueryValue(PCInfo.MACAdress);
                    wpp = wpp + "&MotherBoardSerial=" + QueryValue(PCInfo.MotherBoardSerial);
                    wpp = wpp + "&VolumeSerial=" + QueryValue(PCInfo.VolumeSerial);
                    wpp = wpp + "&SerialNumber=" + QueryValue(SerialNumber);
                    wpp = wpp + "&domane=" + QueryValue(PCInfo.LogonDomain);
                    wpp = wpp + "&User=" + QueryValue(PCInfo.User);
                    wpp = wpp + "&program=" + QueryValue(ProgramName);
                    wpp = wpp + "&LicensKey=" + QueryValue(LicensKey);
                }
                return wpp;
            }
        }

        //negative if it is not a valid license anymore. but not if it is just a demo
        public double SecondsLeftofLicense { get; set; } = 0.0;

        //thisis if it is a valid license as checked with the server
        public bool LicenseValid { get; set; } = false;

        //This is to check if the cutomer can demo the license/
        public bool DemoValid { get; set; } = false;

        //This would send the licens key to the server to check if the license is still valid, where the serial number would also be added
        public string webAddressCheckIfLicenseStillValid
        {
            get
            {
                string wpp = WebAddress + "CheckIfLicenseStillValid.php?";
                wpp = wpp + "HDD=" + QueryValue(PCInfo.HDDSerialNumber);
                wpp = wpp + "&MAC=" + QueryValue(PCInfo.MACAdress);
                wpp = wpp + "&MotherBoardSerial=" + QueryValue(PCInfo.MotherBoardSerial);
                wpp = wpp + "&VolumeSerial=" + QueryValue(PCInfo.VolumeSerial);
                wpp = wpp + "&LogonDomain=" + QueryValue(PCInfo.LogonDomain);
                wpp = wpp + "&User=" + QueryValue(PCInfo.User);
                wpp = wpp + "&program=" + QueryValue(ProgramName);
                wpp = wpp + "&LicensKey=" + QueryValue(LicensKey);
                wpp = wpp + "&SerialNumber=" + QueryValue(SerialNumber);
                return wpp;
            }

        }


        //This is to uninstall
        public string webAddressUninstall
        {
            get
            {
                string wpp = WebAddress + "Uninstall.php?";
                wpp = wpp + "HDD=" + QueryValue(PCInfo.HDDSerialNumber);
                wpp = wpp + "&MAC=" + QueryValue(PCInfo.MACAdress);
                wpp = wpp + "&MotherBoardSerial=" + QueryValue(PCInfo.MotherBoardSerial);
                wpp = wpp + "&VolumeSerial=" + QueryValue(PCInfo.VolumeSerial);
                wpp = wpp + "&LogonDomain=" + QueryValue(PCInfo.LogonDomain);
                wpp = wpp + "&User=" + QueryValue(PCInfo.User);
                wpp = wpp + "&program=" + QueryValue(ProgramName);
                wpp = wpp + "&SerialNumber=" + QueryValue(SerialNumber);
                return wpp;
            }

        }

        //This is to update the license/
        public string webAddressUpdateLicense(string licenseType, int extensionTime)
        {
            string wpp = WebAddress + "UpdateLicense.php?";
            wpp = wpp + "HDD=" + QueryValue(PCInfo.HDDSerialNumber);
            wpp = wpp + "&MAC=" + QueryValue(PCInfo.MACAdress);
            wpp = wpp + "&MotherBoardSerial=" + QueryValue(PCInfo.MotherBoardSerial);
            wpp = wpp + "&VolumeSerial=" + QueryValue(PCInfo.VolumeSerial);
            wpp = wpp + "&LogonDomain=" + QueryValue(PCInfo.LogonDomain);
            wpp = wpp + "&User=" + QueryValue(PCInfo.User);
            wpp = wpp + "&program=" + QueryValue(ProgramName);
            wpp = wpp + "&LicensKey=" + QueryValue(LicensKey);
            wpp = wpp + "&SerialNumber=" + QueryValue(SerialNumber);
            // An int needs no escaping; it is sent as its decimal text.
            wpp = wpp + "&ExtensionTime=" + extensionTime.ToString();
            wpp = wpp + "&LicenseType=" + QueryValue(licenseType);
            // StripeCustomerID defaults to null, which QueryValue sends as an empty Customer
            // value.
            wpp = wpp + "&Customer=" + QueryValue(StripeCustomerID);
            return wpp;

        }


        //this is the licenseKey that would be sent to the server
        public string LicensKey { get; set; } = "";

        //this is the message shown if the machine does not have an internet connection.
        public string ConnectionErrorMessage
        {
            get
            {
                // Composed on each read so a changed contactWebPage shows up in the message.
                string t = "Please check your internet connection and try again, if this does not solve your problem then please contact us at " + contactWebPage;
                return t;
            }
        }

        //this is the type of license that the cutomer has (e.g.Demo or Subcriber or Peretual)
        public string LicenseType { get; set; } = "";

        //this text represents the type of license to the user
        public string LicenseTypeText
        {
            get
            {
                string t = "";

                // Case-sensitive match; any other value is shown with " License" appended, e.g.
                // "Demo" gives "Demo License" and an empty type gives " License".
                if (LicenseType == "Subscriber")
                {
                    t = "Pro License";
                }
                else
                {
                    t = LicenseType + " License";
                }
                return t;
            }
        }

        //time that is left of the license
        public string TimeLeftofLicense { get; set; } = "";

        //this is the date that the license is not valid
        private DateTime expirationTime = new DateTime();
        /// <summary>
        /// Defaults to DateTime.MinValue until the server response sets it.
        /// </summary>
        public DateTime ExpirationTime { get => expirationTime; set => expirationTime = value; }

        //the verification Time is the last time that the program checked with the web server to verify the license
        private DateTime lastVerificationTime = new DateTime();
        /// <summary>
        /// Also DateTime.MinValue until the first verification is recorded.
        /// </summary>
        public DateTime LastVerificationTime { get => lastVerificationTime; set => lastVerificationTime = value; }

        //this is the stripe customer id, if it not null it it the customer is a subcriber 
        public string StripeCustomerID { get; set; } = null;

        //this is the customer's name
        public string CustomerName { get; set; } = "";

        //This is customer's email address
        public string CustomerEmail { get; set; } = "";

        //this if the email address of the user is verified/
        public bool EmailVerified { get; set; } = false;



    }
}
