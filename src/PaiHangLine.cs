/*
 * Fills one leaderboard row from rank, name and distance strings. Ranks 1 to 3 show a medal sprite
 * and the icon. Other ranks are drawn as number sprites whose style and position depend on whether
 * the row is the player's own. InitAndSave calls SaveOnly and then Init with the numbers turned
 * into text.
 */
using UnityEngine;

public class PaiHangLine : MonoBehaviour
{
		public GameObject objRoot;
		public PaiHangRoot phRoot;
		
		public UILabel label_ID;
		public UILabel label_text1;
		public UILabel label_text2;
		public UILabel label_text3;
		
		public GameObject objMy;
		public GameObject objHead;
		
		public GameObject objBg;
		public bool isShowBg = false;
		
		public GameObject objNum_paiming;
		public GameObject objNum_juli;

		public UISprite sprite_icon;
		public UISprite sprite_123;
		public int indexIcon = 0;
		/// <summary>
		/// indexIcon picks one of these names, so it must be between 0 and 5.
		/// </summary>
		string[] nameIcon = new string[] { "jp", "yp", "tp", "heng","hj","lj" };

		void Start ()
		{
		}

		public void Init (string str1, string str2, string str3, bool isMy)
		{
			sprite_icon.spriteName = nameIcon [indexIcon];
			sprite_icon.gameObject.SetActive (false);

			objBg.SetActive (true);
				// str1 must be an integer string, since int.Parse throws otherwise.
				int paiming = int.Parse (str1);
				if (paiming == 1 || paiming == 2 || paiming == 3) {
					sprite_123.gameObject.SetActive (true);
					objNum_paiming.SetActive(false);
					// The medal sprite name repeats the rank digit three times; for example, rank
					// 2 uses "222".
					sprite_123.spriteName = "" + paiming + paiming + paiming;
					sprite_123.MakePixelPerfect ();
					sprite_icon.gameObject.SetActive (true);
				} else {
					sprite_123.gameObject.SetActive (false);
					NumToSprite_CS numToSprite_CS = objNum_paiming.GetComponent<NumToSprite_CS> ();
					if (isMy) {
							numToSprite_CS.SetNum (paiming, NumToSprite_CS.Enum_NumNameType._c);
							// The player's own row uses number style _c at x -125, and other rows
							// use _d at x -135.
							objNum_paiming.transform.localPosition = new Vector3 (-125, 0, 0);
					} else {
							numToSprite_CS.SetNum (paiming, NumToSprite_CS.Enum_NumNameType._d);
							objNum_paiming.transform.localPosition = new Vector3 (-135, 0, 0);
					}
				}

				if (isMy) {
						// The player's own name gets a green colour tag. The distance is always
						// yellow and followed by 米.
						label_text2.text = "[00ff00]" + str2 + "[-]";
				} else {
						label_text2.text = str2;
				}
				label_text3.text = "[ffff00]" + str3 + "[-]米";
				objMy.SetActive (isMy);
		}

		public void InitAndSave (int iRank_, string name_, int iMeter, bool isMe, int iNameIndex, int iOrder_)
		{
				SaveOnly (iRank_, name_, iMeter, isMe, iNameIndex, iOrder_);

				Init (iRank_.ToString (), name_, iMeter.ToString (), isMe);
		}

		public static void SaveOnly (int iRank_, string name_, int iMeter, bool isMe, int iNameIndex, int iOrder_)
		{
				
		}
}
