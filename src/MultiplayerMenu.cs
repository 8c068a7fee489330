/*
 * Chooses the first multiplayer screen. Without a saved "MyName" in PlayerPrefs it shows the
 * name-entry panel; otherwise it prefills the name field and shows the main Criar and Buscar
 * buttons.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class MultiplayerMenu : MonoBehaviour
{

	//Nome do usuario
	public GameObject NomeDoUsuarioGO;
	public InputField MyNameInputField;
//=====================

	public GameObject BotoesBackGroundGO;
	public GameObject CriarGO;
	public GameObject BuscarGO;
	
    public virtual void Start()
	{
		// Nome do Usuario
		if(!PlayerPrefs.HasKey("MyName"))
		{
			NomeDoUsuarioGO.SetActive(true);
		//===========================
		}
		else
		{
			MyNameInputField.text = PlayerPrefs.GetString("MyName");
			
			BotoesBackGroundGO.SetActive(true);
			CriarGO.SetActive(true);
			BuscarGO.SetActive(true);
		}
	}
}
