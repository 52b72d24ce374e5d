/// <summary>
/// Keeps a size laid out on a screen refWidth wide: after buttoncalculations, Screen.width/ydashval
/// is the width and Screen.width/zval the height, so the aspect stays on any screen.
/// </summary>
public class guiControl
{
	public static float ydashval;
	public static float zval;

	public static void buttoncalculations(float width, float height, float refWidth, float refHeight)
	{
		ydashval=refWidth/width;
		zval=refWidth/height;
	}
}
