/// <summary>
/// Image sources Library, Album and Camera, numbered 0 to 2.
/// </summary>
public enum ISN_ImageSource
{
	Library,
	Album,
	Camera
}
