/// <summary>
/// Image format for captured pictures: 0 is JPG and 1 is PNG.
/// </summary>
public enum AndroidCameraImageFormat {
	JPG = 0,
	PNG = 1
}
