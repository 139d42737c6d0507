/*
 * Builds a scrollable list of stage reward nodes. Start resets the clipped panel and scroll bar
 * and shows the total star count, then InitNode creates one BaoXiang_Node per eligible stage entry
 * and hands each a reference to this model; nodes later call this model's OnEnterGame delegate and
 * ClickBack.
 */
using UnityEngine;
using System.Collections.Generic;
using dradevan.Tools;

public class BaoXiangModel_CS : MonoBehaviour {
	
	public delegate void VoidDelegate();
	
	public GameObject objParent;
	public NumToSprite_CS numToSprite;

	public UIScrollBar bar;
	public UIPanel panel;
	public UISprite spriteBg_in;

	/// <summary>
	/// Called by a node when entry is allowed; while it is null, an enter click spends nothing and
	/// leaves this view open.
	/// </summary>
	public VoidDelegate OnEnterGame;

	// Use this for initialization
	void Start () {
		panel.clipOffset = new Vector2(0f, -100f);
		panel.drawCallClipRange = new Vector4(0f,
		                                      0f,
		                                      spriteBg_in.width,
		                                      spriteBg_in.height - 10);
		bar.value = 0f;
		numToSprite.SetNum_NormalOrder(ConstValue.starGetAll, NumToSprite_CS.Enum_NumNameType._s);
		InitNode();
	}

	private void InitNode()
	{
		List<StageStar_Node> list_data = new List<StageStar_Node>();
		for(int i = 0; i < GodBLL.publicData.List_JiangLi_Stage.Count; ++i)
		{
			// Entries whose field 18 is exactly "k" get no node; each node shows this same field
			// as its description.
			if(GodBLL.publicData.List_JiangLi_Stage[i].strStageStarData[18].Equals("k"))
			{
				continue;
			}
			list_data.Add(GodBLL.publicData.List_JiangLi_Stage[i]);
		}
		
		GameObject objPrefab = Resources.Load("Prefabs/UI/BaoXiang_Node")as GameObject;
		int iNum = list_data.Count;
		int iOffsetY = 215;
		for(int i = 0; i < iNum; ++i)
		{
			GameObject obj = Instantiate(objPrefab,
				                         new Vector3(0f,0f,0f),
				                         Quaternion.identity)as GameObject;
			obj.transform.parent = objParent.transform;
			obj.transform.name = "baoxiang_" + i;
			// Nodes stack downward 215 units apart: indexes 0, 1 and 2 sit at y 155, -60 and -275.
			obj.transform.localPosition = new Vector3(-5 , 155 - i * iOffsetY , 0);
			obj.transform.localScale = new Vector3(1f, 1f, 1f);
			BaoXiang_Node op = obj.transform.GetComponent<BaoXiang_Node>();
			op.Init_BaoXiang_Node(list_data[i],transform.GetComponent<BaoXiangModel_CS>());
		}
		
	}

	//刷新
	public void ClickRefresh()
	{}

	public void ClickBack()
	{
		if(this.gameObject)
		{
			// Nodes call this both after entering a stage and from the first button of their
			// message boxes.
			DestroyImmediate(this.gameObject);
		}
	}
}
