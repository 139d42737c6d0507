using UnityEngine;

/// <summary>
/// The yes/no or OK box. Its buttons (ClickYes, ClickNo) close it and run the callback given.
/// </summary>
public class MessageBox : MonoBehaviour
{
	public delegate void ButtonYesEvent1();
	public delegate void ButtonNoEvent1();

	public enum Enum_Type
	{
		ButtonOK,
		ButtonYesNo,
	}

	public enum Enum_ButtonFlash
	{
		None,
	}

	/// <summary>
	/// Button words and button backgrounds.
	/// </summary>
	public enum Enum_Word_Type
	{
		是,
		否_灰色,
		立即前往,
		返回,
		左键背景_1,
		右键背景_1,
		右键背景_2,
	}

	public UILabel label_text;
	public UILabel label_yes;
	public UILabel label_no;
	public UISprite sprite_yes;
	public UISprite sprite_no;

	private ButtonYesEvent1 onYes;
	private ButtonNoEvent1 onNo;

	private static MessageBox current = null;

	public static bool isShow
	{
		get { return current; }
	}

	public static Transform ShowMessageBox(Enum_Type type, string text, ButtonYesEvent1 onYes, ButtonNoEvent1 onNo)
	{
		Transform trans = ConstTools.NewPrefab(Enum_PrefabName.MessageBox.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
		MessageBox box = trans.GetComponent<MessageBox>();
		box.label_text.text = text;
		box.onYes = onYes;
		box.onNo = onNo;
		// An OK box has the one button.
		box.label_no.gameObject.SetActive(type == Enum_Type.ButtonYesNo);
		box.sprite_no.gameObject.SetActive(type == Enum_Type.ButtonYesNo);
		current = box;
		return trans;
	}

	/// <summary>
	/// Button texts and background sprites; the pressed sprites and the flash are not shown here.
	/// </summary>
	public static void SetMessageBox(Transform trans, Enum_ButtonFlash flash, string strYes, string strNo, string spriteYes, string spriteYesDown, string spriteNo, string spriteNoDown)
	{
		MessageBox box = trans.GetComponent<MessageBox>();
		box.label_yes.text = strYes;
		box.label_no.text = strNo;
		box.sprite_yes.spriteName = spriteYes;
		box.sprite_no.spriteName = spriteNo;
	}

	public static void SetMessageBox_2(Transform trans, Enum_Word_Type wordYes, Enum_Word_Type wordNo, Enum_Word_Type bgYes, Enum_Word_Type bgNo)
	{
		SetMessageBox(trans, Enum_ButtonFlash.None, wordYes.ToString(), wordNo.ToString(), bgYes.ToString(), string.Empty, bgNo.ToString(), string.Empty);
	}

	public void ClickYes()
	{
		Destroy(gameObject);
		if (onYes != null)
		{
			onYes();
		}
	}

	public void ClickNo()
	{
		Destroy(gameObject);
		if (onNo != null)
		{
			onNo();
		}
	}
}
