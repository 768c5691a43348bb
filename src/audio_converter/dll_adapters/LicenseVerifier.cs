/*
 * Checks an email and license code pair against a native license routine, trying three license
 * types in a fixed order and reporting which one matched.
 */
namespace Media
{
	class LicenseVerifier
	{
        [System.Runtime.InteropServices.DllImport("audioconverter_dll_lockbox_x64.dll", EntryPoint = "LockBoxRSA", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int __LockBoxRSA(string strUserEmail, string strLicenseCode, int atype);

        /// <summary>
        /// Returns false with type -1 for a null email or code, for either one equal to the
        /// GetString4 table string, or for an email equal to GetString5. Otherwise it runs the
        /// native check for LicenseType1, then 2, then 3. The first call that returns 100 sets type
        /// to that license type and returns true. If no call returns 100, type stays -1.
        /// </summary>
        public static bool TryVerifyLicense(string strUserEmail, string strLicenseCode, out int type)
        {
            type = -1;
            if (strUserEmail == null)
            {
                return false;
            }
            if (strLicenseCode == null)
            {
                return false;
            }
            if (strUserEmail.CompareTo(App.Strings.StringTable.GetString4()) == 0)
            {
                return false;
            }
            if (strLicenseCode.CompareTo(App.Strings.StringTable.GetString4()) == 0)
            {
                return false;
            }
            if (strUserEmail.CompareTo(App.Strings.StringTable.GetString5()) == 0)
            {
                return false;
            }
            if (__LockBoxRSA(strUserEmail, strLicenseCode, AppContext.LicenseType1) == 100)
            {
                type = AppContext.LicenseType1;
                return true;
            }
            if (__LockBoxRSA(strUserEmail, strLicenseCode, AppContext.LicenseType2) == 100)
            {
                type = AppContext.LicenseType2;
                return true;
            }
            if (__LockBoxRSA(strUserEmail, strLicenseCode, AppContext.LicenseType3) == 100)
            {
                type = AppContext.LicenseType3;
                return true;
            }
            return false;
        }

        public static int GetDefaultStatus()
        {
            return 0;
        }
    }
}
