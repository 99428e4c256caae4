/// <summary>
/// Two photo sizes: GKPhotoSizeSmall is 0 and GKPhotoSizeNormal is 1.
/// </summary>
public enum GK_PhotoSize
{
	GKPhotoSizeSmall,
	GKPhotoSizeNormal
}
