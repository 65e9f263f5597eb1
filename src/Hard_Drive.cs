using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// The machine identity that the licence check compares against.
    /// </summary>
    class Hard_Drive
    {
        /// <summary>
        /// The volume serial number of a drive ("C" for C:), read through WMI. Where WMI is not
        /// available (Mono) this throws, and the licence check refuses.
        /// </summary>
        public string GetHDDSerialNumber(string drive)
        {
            using (ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + drive + ":\""))
            {
                disk.Get();
                return disk["VolumeSerialNumber"].ToString();
            }
        }

        /// <summary>
        /// The code derived from a volume serial number: the first 16 hex digits of its SHA-256
        /// hash, in upper case.
        /// </summary>
        public string getHDSerialCode(string serial)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.ASCII.GetBytes(serial));
                return BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
        }
    }
}
