/*
 * Each time the object is enabled, fills its Text with the string GetLang returns for key; an
 * empty key leaves the text unchanged.
 */
using UnityEngine;

/// <summary>
/// 导表文本Lua-Lang-Key对应
/// </summary>

[RequireComponent(typeof(UnityEngine.UI.Text))]
public class Langs : MonoBehaviour {
	public string key = "";
	void OnEnable () {
		if (key != "") {
			object[] langObject = Util.CallMethod ("GetLang", key);
			GetComponent<UnityEngine.UI.Text> ().text = (string)langObject [0];
 		}
	}
}
