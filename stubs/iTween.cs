// Stand-in for the iTween animation library: MoveTo with a Hashtable of arguments. The move ends on
// the frame after it starts: the object is put at the target and the oncomplete message is sent.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private Hashtable args;

	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().args = args;
	}

	void Update()
	{
		transform.localPosition = (Vector3)args["position"];
		Destroy(this);
		GameObject receiver = (args["oncompletetarget"] as GameObject) ?? gameObject;
		if (args.ContainsKey("oncomplete")) receiver.SendMessage((string)args["oncomplete"]);
	}
}
