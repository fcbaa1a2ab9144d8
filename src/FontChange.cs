/*
 * Sets this object's UILabel font once, in Awake, from the stored "language" preference and the
 * names of the object and its parent. When the preference is "Hindi", the label starts with the
 * font from the ChanakyaPrefab resource; labels under an "English" or "Hinglish" parent, and the
 * three About labels, switch to the CambariaPrefab font. Otherwise Cambaria is the default, and
 * only labels under a "Hindi" parent get Chanakya. Fonts are read from the UILabel on the loaded
 * prefab, so each prefab and this object must carry a UILabel.
 */
using System;
using UnityEngine;
using Analytics;
public class FontChange : MonoBehaviour {

/// <summary>
/// Reused to hold whichever prefab was loaded last.
/// </summary>
public UnityEngine.Object popUpFont;

	// Use this for initialization
	void Awake () {
		if (AppPrefs.GetString ("language", string.Empty) == "Hindi") {
						popUpFont = Resources.Load ("ChanakyaPrefab");
						GameObject chanakyaPrefab = popUpFont as GameObject;
		                UnityEngine.Font chanakyaFont = chanakyaPrefab.GetComponent<UILabel> ().trueTypeFont;
						GetComponent<UILabel> ().trueTypeFont = chanakyaFont;

                        if (transform.parent.name == "English" || transform.parent.name == "Hinglish")
                        {
                            popUpFont = Resources.Load("CambariaPrefab");
                            GameObject cambariaPrefab = popUpFont as GameObject;
                            UnityEngine.Font cambariaFont = cambariaPrefab.GetComponent<UILabel>().trueTypeFont;
                            GetComponent<UILabel>().trueTypeFont = cambariaFont;
                            GetComponent<UILabel>().fontStyle = FontStyle.Normal;
                        }

                        // This check is separate from the parent check above, so a label under
                        // "English" that is not an About label still gets the Cambaria font and is
                        // then enlarged below.
                        if(name == "AboutVersion" || name == "AboutText" || name == "AboutQueries")
                        {
                            popUpFont = Resources.Load("CambariaPrefab");
                            GameObject cambariaPrefab = popUpFont as GameObject;
                            UnityEngine.Font cambariaFont = cambariaPrefab.GetComponent<UILabel>().trueTypeFont;
                            GetComponent<UILabel>().trueTypeFont = cambariaFont;
                            GetComponent<UILabel>().fontStyle = FontStyle.Normal;
                        }
                        else
                        {
                            // Convert.ToInt32 rounds to the nearest integer: size 20 becomes 27,
                            // and size 15 (20.25) becomes 20.
                            GetComponent<UILabel>().fontSize = Convert.ToInt32(GetComponent<UILabel>().fontSize * 1.35);
                            GetComponent<UILabel>().fontStyle = FontStyle.Normal;
                        }
				} else {
						popUpFont = Resources.Load ("CambariaPrefab");
						GameObject cambariaPrefab = popUpFont as GameObject;
						UnityEngine.Font cambariaFont = cambariaPrefab.GetComponent<UILabel> ().trueTypeFont;
						GetComponent<UILabel> ().trueTypeFont = cambariaFont;
						GetComponent<UILabel> ().fontStyle = FontStyle.Normal;

						if (transform.parent.name == "Hindi") {
								popUpFont = Resources.Load ("ChanakyaPrefab");
								GameObject chanakyaPrefab = popUpFont as GameObject;
								UnityEngine.Font chanakyaFont = chanakyaPrefab.GetComponent<UILabel> ().trueTypeFont;
								GetComponent<UILabel> ().trueTypeFont = chanakyaFont;
								// Chanakya text gets the same 1.35 scale as in the Hindi branch.
								GetComponent<UILabel>().fontSize = Convert.ToInt32(GetComponent<UILabel>().fontSize * 1.35);
								GetComponent<UILabel> ().fontStyle = FontStyle.Normal;
						}
				}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
