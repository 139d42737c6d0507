using UnityEngine;

/// <summary>
/// Shows a number as one sprite a digit, named "&lt;digit&gt;&lt;suffix&gt;", e.g. "7_s".
/// </summary>
public class NumToSprite_CS : MonoBehaviour
{
	public enum Enum_NumNameType
	{
		_s,
		_c,
		_d,
	}

	public float fWidth = 20f;

	/// <summary>
	/// Right-aligned: the last digit first, each next one further left.
	/// </summary>
	public void SetNum(int num, Enum_NumNameType type)
	{
		Draw(num, type, false, true);
	}

	public void SetNum_NormalOrder(int num, Enum_NumNameType type)
	{
		Draw(num, type, true, true);
	}

	public void SetNum_NormalOrder_NoMake(int num, Enum_NumNameType type)
	{
		Draw(num, type, true, false);
	}

	private void Draw(int num, Enum_NumNameType type, bool isNormalOrder, bool isMakePixelPerfect)
	{
		for (int i = transform.childCount - 1; i >= 0; i--)
		{
			DestroyImmediate(transform.GetChild(i).gameObject);
		}
		string digits = num.ToString();
		for (int i = 0; i < digits.Length; i++)
		{
			UISprite sprite = new GameObject("num " + i).AddComponent<UISprite>();
			sprite.transform.parent = transform;
			sprite.spriteName = digits[isNormalOrder ? i : digits.Length - 1 - i] + type.ToString();
			sprite.transform.localPosition = new Vector3((isNormalOrder ? i : -i) * fWidth, 0f, 0f);
			if (isMakePixelPerfect)
			{
				sprite.MakePixelPerfect();
			}
		}
	}
}
