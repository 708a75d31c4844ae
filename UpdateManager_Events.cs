/// <summary>
/// Six string constants, each equal to its own field name; being const, their values compile into
/// referencing code.
/// </summary>
public static class UpdateManager_Events
{
	public const string CheckVersion = "CheckVersion";
	public const string CheckResource = "CheckResource";
	public const string DownloadResource = "DownloadResource";
	public const string DownloadProgress = "DownloadProgress";
	public const string DownloadFinished = "DownloadFinished";
	public const string LoadBundleFinished = "LoadBundleFinished";
}
