namespace GooglePlayGames
{
    /// <summary>
    /// Play Games Unity Plugin version string, of the form: PIPELINE VERSION.BUILD-DATE.COMMIT-
    /// DETAILS.DIRTY.P4-CHANGELIST.  This is updated as part of the build process.
    /// </summary>
    public class PluginVersion
    {
        // Google Play Games for Unity Plugin version.
        // Please update this value and the Version.java version for each release.
        /// <summary>
        /// CPP Plugin version. Used by the native code to get the plugin version.
        /// </summary>
        public const string VersionKeyCPP = "00911";

        /// <summary>
        /// Unity Plugin version.
        /// </summary>
        public const string VersionKeyU5 = "00915";

        /// <summary>
        /// Current plugin version number, should match version in Version.java.
        /// </summary>
        public const int VersionInt = 2325;

        /// <summary>
        /// Version number, this value is updated via the build process so it should not be updated
        /// manually.
        /// </summary>
        public const string VersionString = "0.9.15";

        /// <summary>
        /// Play Games Unity Plugin version key. Used to verify the aar version.
        /// Key name is built on the format used on other platforms ie:
        ///   const string key = Define.GPG_PLATFORM + Define.VERSION_CHECK_KEY;
        /// Gpg platform is Android.
        /// </summary>
        public const string VersionKey = VersionKeyU5;

        /// <summary>
        /// The minimum Gms core version code is used to check play services on the device.
        /// </summary>
        public const int MinGmsCoreVersionCode = 0;
    }
}
