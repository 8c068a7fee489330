using UnityEngine;

/// <summary>
/// Shows the P3 stamina bar, regenerates or drains it from Player3Movement's flags, and shares it
/// over the network.
/// </summary>
[System.Serializable]
public class StaminaP3 : MonoBehaviour
{
	//Controle online
	public NetworkView NetView;
	
	//UI Base
	public Transform StaminaBar;
	public float MaxStamina = 100f;
	[System.NonSerialized]
	public static float AtualStamina = 100;
	
	public float TimeSendUpdateStamina = 2;
	
	public virtual void Start () 
	{
		//Busca o NetworkView
		NetView = GetComponent<NetworkView>();
		
		// AtualStamina is static, so Start refills it for each new player object.
		AtualStamina = 100;
		
		//Pega a barra da UI pelo nome dela que esta na hierarquia
		StaminaBar = GameObject.Find ("StaminaP3").transform;
	}
	
	public virtual void FixedUpdate () 
	{
		//Pega o valor porcentual entre o valor maximo e o valor atual
		float NewScale = AtualStamina / MaxStamina;
		
		//Fornece o valor de x para a barra da UI
		Vector3 Scale = StaminaBar.transform.localScale;
		Scale.x = NewScale;
		StaminaBar.transform.localScale = Scale;
		
		if(NetView.isMine)
		{
			//Timer
			TimeSendUpdateStamina -= Time.fixedDeltaTime; 
		
			
			//Manda ao servidor o updade
			if(TimeSendUpdateStamina < 0 && TimeSendUpdateStamina > -0.3f)
			{
				NetView.RPC ("MyAtualStamina", RPCMode.Others, AtualStamina);
			}
			
			//Reseta o timer do update Stamina
			if(TimeSendUpdateStamina < -0.3f)
			{
				TimeSendUpdateStamina = 2;
			}
		}
		
		else 
		{
			MyAtualStamina (AtualStamina);
		}
		
		//Quando a stamina fica com menos que 1, o player para de correr
		if(AtualStamina <= 1)
		{
			Player3Movement.IsRunning = false;	
		}
		
		
		//Stamina Mecanica
		//Stamina nao pode ser negativo
		if(AtualStamina <= 0)
		{
			// The clamp runs before this step's regeneration or drain, so the value can briefly
			// sit a little outside 0–100.
			AtualStamina = 0;
		}
		
		//Stamina nao pode ter mais do que 100
		if(AtualStamina >= 100)
		{
			AtualStamina = 100;
		}
		
		//Sem se mexer
		if(Player3Movement.IsStoppedStamina && !Player3Movement.IsDown)
		{
			// Rates per second: +3 still, +1.5 walking, -6 running, -3 down; a full bar lasts
			// about 16.7 s of running.
			AtualStamina += 3 * Time.fixedDeltaTime;
		}
		
		//Andando
		if(Player3Movement.IsWalkingStamina && !Player3Movement.IsDown)
		{
			AtualStamina += 1.5f * Time.fixedDeltaTime;
		}
		
		//Correndo
		if(Player3Movement.IsRunningStamina)
		{
			AtualStamina -= 6 * Time.fixedDeltaTime;
		}
		
		//Em baixo
		if(Player3Movement.IsDown)
		{
			AtualStamina -= 3 * Time.fixedDeltaTime;
		}
	}
	
	//Atualiza a partida
	[RPC]
	public virtual void MyAtualStamina (float NewAtualStamina)
	{
		if(!NetView.isMine)
			AtualStamina = NewAtualStamina;
	}
}
