// Stand-in for the Sentinel HASP dongle library (Aladdin.HASP), a device that can't be had here.
// It behaves as a machine with no protection key connected: every call answers HaspNotFound,
// so the licence check of ProtectionHL stays in force. It never reports a key.
namespace Aladdin.HASP
{
    public enum HaspStatus
    {
        StatusOk,
        HaspNotFound,
        FeatureNotFound,
        FeatureExpired,
        TooManyOpenFeatures,
        TooManyUsers,
        BrokenSession
    }

    public enum HaspFileId
    {
        ReadOnly
    }

    public class HaspFeature
    {
        public HaspFeature(int feature) { }
    }

    public class HaspFile
    {
        public int FilePos { get; set; }

        public HaspStatus Read(byte[] buffer, int offset, int count) { return HaspStatus.HaspNotFound; }
    }

    public class Hasp
    {
        public Hasp(HaspFeature feature) { }

        public HaspStatus Login(string vendorCode) { return HaspStatus.HaspNotFound; }

        public bool IsLoggedIn() { return false; }

        public HaspStatus Logout() { return HaspStatus.HaspNotFound; }

        public HaspFile GetFile(HaspFileId fileId) { return new HaspFile(); }

        public HaspStatus Encrypt(byte[] data) { return HaspStatus.HaspNotFound; }

        public HaspStatus Decrypt(byte[] data) { return HaspStatus.HaspNotFound; }

        public HaspStatus GetSessionInfo(string format, ref string info) { return HaspStatus.HaspNotFound; }
    }
}
