namespace RsyncClientHelperGUI
{
  public static partial class GlobalData
  {
    /// <summary>
    /// Static and null until assigned, so every reader must handle null.
    /// </summary>
    public static RsyncClientProfile rsyncClientProfile;
    public static RsyncClientReference rsyncClientReference = null;
    public static MainWindow mainGUI = null;
    public const string ARGUMENT_CATEGORY_SOURCE = "Source";
    public const string ARGUMENT_CATEGORY_DESTINATION = "Destination";
    public const string ARGUMENT_TYPE_LOCALPATH = "Local path";
    public const string ARGUMENT_TYPE_REMOTESSH = "Remote SSH";
    public const string ARGUMENT_TYPE_RSYNCSERVER = "Rsync server";
    /// <summary>
    /// 873 and 22 are the standard rsync daemon and SSH ports.
    /// </summary>
    public const int ARGUMENT_RSYNC_DEFAULT_PORT = 873;
    public const int ARGUMENT_SSH_DEFAULT_PORT = 22;
  }
}
