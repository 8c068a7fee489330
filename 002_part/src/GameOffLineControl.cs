using UnityEngine;
using System.Collections;

/// <summary>
/// The offline endless run: countdown, points, end and results.
/// </summary>
[System.Serializable]
public class GameOffLineControl : MonoBehaviour
{
	public bool GameOffLineStarted;
	public bool GameOffLineEnded;
	public bool StartCountTime;
	public bool BonusPointsShow;
	public float PlayerPoints;
	public int GameMode;
	[System.NonSerialized]
	public static bool AutomaticRestartGame;
}
