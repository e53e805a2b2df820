namespace GooglePlayGames
{
    /// <summary>
    /// Determine the plugin version.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// Gets the version int, YYMM.
        /// </summary>
        public const int VersionInt = 2305;

        /// <summary>
        /// Gets the version string, X.Y.Z. Not guaranteed to track the
        /// YYMM (year/month).
        /// </summary>
        /// <value>The version.</value>
        public const string VersionString = "0.9.01";

        /// <summary>
        /// The minimum GMS core version code supported.
        /// </summary>
        public const long MinGmsCoreVersionCode = 4323030;
    }
}
