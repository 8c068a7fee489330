/*
 * Downloads a comma-separated message list at startup and cycles two UI texts through it: each
 * slides to a centre spot, fades out, slides right until off-screen, then gets a new random
 * message. Start fills Msgs, colours both texts from fields 36-43 and sets MsgCenter so the first
 * text moves in; Update does nothing until Start stores true in CanUpdateMsgs. The texts hand over
 * to each other, because when one starts moving right the other is sent to the centre. Both share
 * TimeForChangeText, so whichever text finishes fading restarts the one timer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Boo.Lang.Runtime;

[System.Serializable]
public class MsgsForUserText : MonoBehaviour {
	public GameObject MsgsTextGO;
	public GameObject MsgsText2GO;
	public Text MsgsText;
	public Text MsgsText2;
	public bool MsgLeft;
	public bool MsgCenter;
	public bool MsgRight;
	public bool MsgLeft2;
	public bool MsgCenter2;
	public bool MsgRight2;
	public bool ShowMsg;
	public bool ShowMsg2;
	public Vector3 CenterPosition;
	public Vector3 RightPosition;
	public Vector3 LeftPosition;
	public float TimeForChangeText;
	public int RandomText;

	public bool CallChangeTextOneTime;
	public bool CallChangeText2OneTime;
	public int SelectedLanguage;
	public string[] Msgs;
	public object CanUpdateMsgs;

	/// <summary>
	/// The countdown starts at 5, so the first fade window opens about nine seconds after Update
	/// starts animating.
	/// </summary>
	public MsgsForUserText() {
		TimeForChangeText = 5;
	}
	public IEnumerator Start() {
		// A missing key reads as 0, which selects the first of the three text columns.
		SelectedLanguage = PlayerPrefs.GetInt("UserSelectedLanguage");
		var w = new WWW("http://messages.example/AllGames/msgforuser/EndLessRunner/msgforuser.php");
		yield return w;
		if (w.error == null) {
			CanUpdateMsgs = true;
			// Splits on commas only, so no message can contain one; fields 0-35 are texts, 36-39
			// the text RGBA and 40-43 the outline RGBA, all read with float.Parse.
			Msgs = w.text.Split(","[0]);
			MsgsText.color = new Color( float.Parse(Msgs[36]), float.Parse(Msgs[37]), float.Parse(Msgs[38]), float.Parse(Msgs[39]) );
			((Shadow)MsgsText.GetComponent<Outline>()).effectColor = new Color( float.Parse(Msgs[40]), float.Parse(Msgs[41]), float.Parse(Msgs[42]), float.Parse(Msgs[43]) );
			MsgsText2.color = new Color( float.Parse(Msgs[36]), float.Parse(Msgs[37]), float.Parse(Msgs[38]), float.Parse(Msgs[39]) );
			((Shadow)MsgsText2.GetComponent<Outline>()).effectColor = new Color( float.Parse(Msgs[40]), float.Parse(Msgs[41]), float.Parse(Msgs[42]), float.Parse(Msgs[43]) );
			MsgCenter = true;
		} else {
			// After a failed request Update never animates, and the texts keep their scene values.
			CanUpdateMsgs = false;
		}
	}
	public void Update() {
		if (RuntimeServices.ToBool(CanUpdateMsgs)) {
			TimeForChangeText -= Time.deltaTime;
			// True only while the timer lies strictly between -5 and -4, a one-second window that
			// opens nine seconds after each reset to 5.
			if (!((TimeForChangeText >= -4) || (TimeForChangeText <= -5))) {
				if (MsgCenter) {
					// Alpha drops by 2 per second, so an opaque text (alpha 1) clears in about 0.5
					// s, well inside the window.
					var fadedAlpha = MsgsText.color.a - 2 * Time.deltaTime;
					var fadedColor = MsgsText.color;
					fadedColor.a = fadedAlpha;
					MsgsText.color = fadedColor;
					// Once the text is invisible, it starts its exit to the right and the shared
					// timer restarts.
					if (!(MsgsText.color.a > 0)) {
						MsgRight = true;
						TimeForChangeText = 5;
					}
				}
				if (MsgCenter2) {
					var fadedAlpha2 = MsgsText2.color.a - 2 * Time.deltaTime;
					var fadedColor2 = MsgsText2.color;
					fadedColor2.a = fadedAlpha2;
					MsgsText2.color = fadedColor2;
					if (!(MsgsText2.color.a > 0)) {
						MsgRight2 = true;
						TimeForChangeText = 5;
					}
				}
			}
			if (MsgCenter)
				MsgsTextGO.transform.localPosition = Vector3.Lerp(MsgsTextGO.transform.localPosition, CenterPosition, 0.05f);
			if (MsgRight) {
				// A local y at or below -998 counts as off-screen; until then the text keeps
				// moving right and the other text is sent to the centre.
				if (!(MsgsTextGO.transform.localPosition.y <= -998)) {
					MsgsTextGO.transform.localPosition = Vector3.Lerp(MsgsTextGO.transform.localPosition, RightPosition, 0.05f);
					MsgCenter = false;
					MsgCenter2 = true;
				}
			}
			// Once the text is off-screen, its alpha is reset to opaque and ChangeText starts
			// once; the flag stays set for the coroutine's 4.1 s, so later frames here don't start
			// another.
			if (!(MsgsTextGO.transform.localPosition.y >= -998)) {
				MsgLeft = true;
				MsgRight = false;
				var opaqueColor = MsgsText.color;
				opaqueColor.a = 1;
				MsgsText.color = opaqueColor;
				if (!CallChangeTextOneTime) {
					CallChangeTextOneTime = true;
					StartCoroutine_Auto(ChangeText());
				}
			}
			if (MsgLeft) {
				if (!(MsgsTextGO.transform.localPosition.y <= -998)) {
					MsgsTextGO.transform.localPosition = LeftPosition;
					MsgCenter = false;
					MsgRight = false;
				}
			}
			if (!(MsgsTextGO.transform.localPosition.y >= -998))
				MsgLeft = false;
			// The second text mirrors the first and hands the centre back through MsgCenter when
			// it leaves.
			if (MsgCenter2)
				MsgsText2GO.transform.localPosition = Vector3.Lerp(MsgsText2GO.transform.localPosition, CenterPosition, 0.05f);
			if (MsgRight2) {
				if (!(MsgsText2GO.transform.localPosition.y <= -998)) {
					MsgsText2GO.transform.localPosition = Vector3.Lerp(MsgsText2GO.transform.localPosition, RightPosition, 0.05f);
					MsgCenter2 = false;
					MsgCenter = true;
				}
			}
			if (!(MsgsText2GO.transform.localPosition.y >= -998)) {
				MsgLeft2 = true;
				MsgRight2 = false;
				var opaqueColor2 = MsgsText2.color;
				opaqueColor2.a = 1;
				MsgsText2.color = opaqueColor2;
				if (!CallChangeText2OneTime) {
					CallChangeText2OneTime = true;
					StartCoroutine_Auto(ChangeText2());
				}
			}
			if (MsgLeft2) {
				if (!(MsgsText2GO.transform.localPosition.y <= -998)) {
					MsgsText2GO.transform.localPosition = LeftPosition;
					MsgCenter2 = false;
					MsgRight2 = false;
				}
			}
			if (!(MsgsText2GO.transform.localPosition.y >= -998))
				MsgLeft2 = false;
		}
	}
	public IEnumerator ChangeText() {
		// The int overload excludes the maximum, giving 0-5, and the index is RandomText*3 +
		// SelectedLanguage, so 2 with language 1 gives Msgs[7]; a language outside 0-2 leaves the
		// text unchanged.
		RandomText = UnityEngine.Random.RandomRange(0, 6);
		if (RandomText == 0) {
			if (SelectedLanguage == 0)
				MsgsText.text = Msgs[0];
			if (SelectedLanguage == 1)
				MsgsText.text = Msgs[1];
			if (SelectedLanguage == 2)
				MsgsText.text = Msgs[2];
		}
		if (RandomText == 1) {
			if (SelectedLanguage == 0)
				MsgsText.text = Msgs[3];
			if (SelectedLanguage == 1)
				MsgsText.text = Msgs[4];
			if (SelectedLanguage == 2)
				MsgsText.text = Msgs[5];
		}
		if (RandomText == 2) {
			if (SelectedLanguage == 0)
				MsgsText.text = Msgs[6];
			if (SelectedLanguage == 1)
				MsgsText.text = Msgs[7];
			if (SelectedLanguage == 2)
				MsgsText.text = Msgs[8];
		}
		if (RandomText == 3) {
			if (SelectedLanguage == 0)
				MsgsText.text = Msgs[9];
			if (SelectedLanguage == 1)
				MsgsText.text = Msgs[10];
			if (SelectedLanguage == 2)
				MsgsText.text = Msgs[11];
		}
		if (RandomText == 4) {
			if (SelectedLanguage == 0)
				MsgsText.text = Msgs[12];
			if (SelectedLanguage == 1)
				MsgsText.text = Msgs[13];
			if (SelectedLanguage == 2)
				MsgsText.text = Msgs[14];
		}
		if (RandomText == 5) {
			if (SelectedLanguage == 0)
				MsgsText.text = Msgs[15];
			if (SelectedLanguage == 1)
				MsgsText.text = Msgs[16];
			if (SelectedLanguage == 2)
				MsgsText.text = Msgs[17];
		}
		// The two waits total 4.1 s before the flag clears, which lets the next off-screen pass
		// pick a new message.
		yield return new WaitForSeconds(0.1f);
		yield return new WaitForSeconds(4);
		CallChangeTextOneTime = false;
	}
	public IEnumerator ChangeText2() {
		// Same scheme offset by 18, with index 18 + RandomText*3 + SelectedLanguage, so RandomText
		// 5 with language 2 gives Msgs[35].
		RandomText = UnityEngine.Random.RandomRange(0, 6);
		if (RandomText == 0) {
			if (SelectedLanguage == 0)
				MsgsText2.text = Msgs[18];
			if (SelectedLanguage == 1)
				MsgsText2.text = Msgs[19];
			if (SelectedLanguage == 2)
				MsgsText2.text = Msgs[20];
		}
		if (RandomText == 1) {
			if (SelectedLanguage == 0)
				MsgsText2.text = Msgs[21];
			if (SelectedLanguage == 1)
				MsgsText2.text = Msgs[22];
			if (SelectedLanguage == 2)
				MsgsText2.text = Msgs[23];
		}
		if (RandomText == 2) {
			if (SelectedLanguage == 0)
				MsgsText2.text = Msgs[24];
			if (SelectedLanguage == 1)
				MsgsText2.text = Msgs[25];
			if (SelectedLanguage == 2)
				MsgsText2.text = Msgs[26];
		}
		if (RandomText == 3) {
			if (SelectedLanguage == 0)
				MsgsText2.text = Msgs[27];
			if (SelectedLanguage == 1)
				MsgsText2.text = Msgs[28];
			if (SelectedLanguage == 2)
				MsgsText2.text = Msgs[29];
		}
		if (RandomText == 4) {
			if (SelectedLanguage == 0)
				MsgsText2.text = Msgs[30];
			if (SelectedLanguage == 1)
				MsgsText2.text = Msgs[31];
			if (SelectedLanguage == 2)
				MsgsText2.text = Msgs[32];
		}
		if (RandomText == 5) {
			if (SelectedLanguage == 0)
				MsgsText2.text = Msgs[33];
			if (SelectedLanguage == 1)
				MsgsText2.text = Msgs[34];
			if (SelectedLanguage == 2)
				MsgsText2.text = Msgs[35];
		}
		yield return new WaitForSeconds(0.1f);
		yield return new WaitForSeconds(4);
		CallChangeText2OneTime = false;
	}
}
