// Stand-in for the NGUI 2.x widgets that the scripts use. Nothing is drawn:
// each widget is a plain component that holds the values the scripts set and read back.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled }

	public string spriteName = "";

	public virtual Type type { get { return Type.Simple; } }
}

public class UISlicedSprite : UISprite
{
}

public class UIFilledSprite : UISprite
{
	public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
}

public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;
}

// A horizontal slider: a drag moves the thumb along fullSize.x pixels, the value from 0 to 1.
public class UISlider : MonoBehaviour
{
	public float sliderValue = 1f;
	public Vector2 fullSize = new Vector2(100f, 20f);

	void OnDrag(Vector2 delta)
	{
		sliderValue = Mathf.Clamp01(sliderValue + delta.x / fullSize.x);
	}
}
