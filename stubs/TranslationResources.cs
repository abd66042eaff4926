// Stand-in for the IXVANOR.GenericCam.TranslationResources library (not served by a registry):
// the texts of the password prompt, in English only.
namespace IXVANOR.GenericCam.TranslationResources
{
    public static class GenericCamMessageResources
    {
        public static string TDMGC0016 => "The login failed. Please enter the password again.";

        public static string TDMGC0029 => "The password must not be empty.";

        public static string TDMGC0030 => "Please enter your password.";
    }

    public static class GenericCamScreenResources
    {
        public static string UserName => "User name";

        public static string Password => "Password";
    }
}
