// Stand-in for the USB/CPU licence-key library, which talks to a key device that is not here.
// It finds no key, so the program always runs as the trial version.
namespace SirialNumbers
{
    public class clsSirialNumbers
    {
        /// <summary>
        /// 1 = licensed, -9999 = no key found, other = key not authenticated.
        /// This stand-in always answers -9999.
        /// </summary>
        public int Sirial_Numbers(int aGroup, ref int aNumber, string aKey, bool aCpuLicence)
        {
            return -9999;
        }
    }
}
