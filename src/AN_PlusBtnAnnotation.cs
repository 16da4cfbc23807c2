/// <summary>
/// Annotation styles for the plus button, numbered 0 to 2 starting with none.
/// </summary>
public enum AN_PlusBtnAnnotation  {
	
	
	ANNOTATION_NONE		= 0,
	ANNOTATION_BUBBLE 	= 1,
	ANNOTATION_INLINE 	= 2
	
	
}
