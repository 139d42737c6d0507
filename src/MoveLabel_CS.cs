/*
 * Shows a signed number as a label: it picks the plus or minus marker, draws the absolute value as
 * sprites, then starts an iTween_Move toward (0, 200, 0) over 0.8 whose end callback hides the
 * object.
 */
using UnityEngine;
using dradevan.Item;

public class MoveLabel_CS : MonoBehaviour
{
		public UILabel label;
		public GameObject obj_add;
		public GameObject obj_low;
		public NumToSprite_CS numToSprite_CS;

		void Start ()
		{
		}

		public void MoveLabel_start (int num)
		{
				// Zero counts as negative here and shows the minus marker.
				if(num > 0)
				{
						obj_add.SetActive(true);
						obj_low.SetActive(false);
				}
				else
				{
						obj_add.SetActive(false);
						obj_low.SetActive(true);
						num = -num;
				}
				
				numToSprite_CS.SetNum_NormalOrder (num, NumToSprite_CS.Enum_NumNameType._s);
				transform.localPosition = new Vector3(0, 0, 0);
				iTween_Move.Method_EndCall3 (new Vector3 (0, 200, 0), 0.8f, gameObject, gameObject, "EndCall");
		}
		
		void EndCall ()
		{
				gameObject.SetActive (false);
		}
}
