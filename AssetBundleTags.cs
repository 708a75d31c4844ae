/// <summary>
/// Names of the asset bundles that assets are loaded from.
/// </summary>
public static class AssetBundleTags
{
    public const string UIPrefab = "uiprefab";
    public const string SpineAssets = "spineassets";
}
