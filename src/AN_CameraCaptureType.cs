/// <summary>
/// Camera capture choice: 0 asks for a thumbnail, 1 for a full-size photo.
/// </summary>
public enum AN_CameraCaptureType  {

	Thumbnail = 0,
	FullSizePhoto = 1
}
