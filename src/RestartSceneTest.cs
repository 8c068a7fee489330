/*
 * Loads the scene named FightArenaRound0 whenever OnClick is called on this object.
 */
using UnityEngine;

public class RestartSceneTest : MonoBehaviour {
	
	
	void OnClick()
	{
		Application.LoadLevel("FightArenaRound0");
	}
}
