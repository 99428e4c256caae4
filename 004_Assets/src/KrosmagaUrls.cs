/// <summary>
/// Indexes for nine URL kinds, numbered 0 to 8, covering shop and account links.
/// </summary>
public enum KrosmagaUrls : int {
    HaapiUrl = 0,
    BundlesUrl = 1,
    PelnerixShopUrl = 2,
    ShopArticleUrl = 3,
    GCSUrl = 4,
    ManageAccountUrl = 5,
    CreateAccountUrl = 6,
    LostPasswordUrl = 7,
    DownloadKrosmagaUrl = 8,
}
