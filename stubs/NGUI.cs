// Stand-in for the NGUI widgets the game uses (global namespace, as NGUI has them). Nothing is drawn:
// a widget keeps the values the scripts give it, and a tween ends on the frame after it starts.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int width = 100;
	public int height = 100;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";

	/// <summary>Sizes the widget to its sprite's pixels; there are no atlases here, so the size stays.</summary>
	public void MakePixelPerfect() { }
}

public class UIFont : MonoBehaviour { }

public class UIPanel : MonoBehaviour
{
	public Vector2 clipOffset;
	public Vector4 drawCallClipRange;
}

public class UIScrollBar : MonoBehaviour
{
	public float value;
}

public class UITable : MonoBehaviour { }

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine = 0;

	/// <summary>Lays the active children out in rows of maxPerLine (0: one row), in child order.</summary>
	public void Reposition()
	{
		int i = 0;
		for (int k = 0; k < transform.childCount; k++)
		{
			Transform child = transform.GetChild(k);
			if (!child.gameObject.activeSelf) continue;
			int x = maxPerLine > 0 ? i % maxPerLine : i;
			int y = maxPerLine > 0 ? i / maxPerLine : 0;
			child.localPosition = new Vector3(x * cellWidth, -y * cellHeight, 0f);
			i++;
		}
	}
}

public class TweenScale : MonoBehaviour
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	void Update()
	{
		transform.localScale = to;
		enabled = false;
	}
}
