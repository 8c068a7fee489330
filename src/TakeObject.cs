using UnityEngine;
using System.Collections;

/// <summary>
/// Player 1's pick-up and throw in the online minigames: Pegou while holding an object, LanceObjeto
/// asks for a throw. The objects are the host's FABallGroup (beach balls, dice or boxes), named
/// BolaPraia, BolaPraia2 ... BolaPraia8. The owner's copy does what TakeObjectPractice does: its ray
/// finds an object in reach, the player turns to it, picks it up and, when LanceObjeto is set, throws
/// it (a thrown object hurts: BallsCheckStatus CauseDanos); a respawn drops it. Each pick-up, throw
/// and drop goes by RPC to the other players' copies, which replay it.
/// </summary>
[System.Serializable]
public class TakeObject : MonoBehaviour
{
	public NetworkView NetView;
	public AudioSource ThisAudioSource;
	public AudioClip AttackSound;
	public Collider PeitoGO, BracoDireitoGO, BracoEsquerdoGO, HeadGO;
	public Transform RayTrans, DropObject;
	public Transform MaoDireitaLanca, MaoDireita;
	public Animator PlayerAnimator;
	public RaycastHit Colidido;
	/// <summary>
	/// Both timers count down from 1 by Time.fixedDeltaTime, and each step happens inside a window of
	/// them, as in TakeObjectPractice: picked at 0.84-0.74, in the hand below 0.57; thrown at 0.72-0.62.
	/// </summary>
	public float TempoPegar = 1f, TempoLancar = 1f;
	public bool TimeBoolPegueObject;
	public bool EvitarLoop;
	public bool ObjetosEncontrados;
	// Per object, in name order: spotted and being picked, faced, asked to be thrown.
	bool[] PegueBolaPraia, OlheBolaPraia, LanceBolaPraia;
	GameObject[] BolaPraiaGO;
	Rigidbody[] BolaPraiaRig;
	Collider[] BolaPraiaCol;
	[System.NonSerialized]
	public static bool Pegou;
	[System.NonSerialized]
	public static bool LanceObjeto;

	/// <summary>
	/// The objects come with the host's FABallGroup, so they are looked up once they are there.
	/// </summary>
	public IEnumerator Start()
	{
		NetView = GetComponent<NetworkView>();
		ThisAudioSource = (AudioSource)GetComponent(typeof(AudioSource));
		Pegou = false;
		LanceObjeto = false;
		PegueBolaPraia = new bool[8];
		OlheBolaPraia = new bool[8];
		LanceBolaPraia = new bool[8];
		BolaPraiaGO = new GameObject[8];
		BolaPraiaRig = new Rigidbody[8];
		BolaPraiaCol = new Collider[8];
		while (!GameObject.Find("BolaPraia"))
			yield return null;
		for (int i = 0; i < 8; i++)
		{
			BolaPraiaGO[i] = GameObject.Find(NomeObjeto(i));
			BolaPraiaRig[i] = BolaPraiaGO[i].GetComponent<Rigidbody>();
			BolaPraiaCol[i] = BolaPraiaGO[i].GetComponent<Collider>();
		}
		ObjetosEncontrados = true;
	}

	/// <summary>
	/// In the order of TakeObjectPractice: held state, throw request, facing, timers, pick window, ray,
	/// attach, throw, respawn drop. Only the owner's copy looks, picks and throws.
	/// </summary>
	public void FixedUpdate()
	{
		if (!ObjetosEncontrados) return;

		Pegou = false;
		for (int i = 0; i < 8; i++)
			if (BolaPraiaGO[i].transform.parent == MaoDireita) Pegou = true;
		if (!NetView.isMine) return;

		if (!Pegou)
		{
			LanceObjeto = false;
			for (int i = 0; i < 8; i++) LanceBolaPraia[i] = false;
		}
		else
		{
			for (int i = 0; i < 8; i++) OlheBolaPraia[i] = false;
			PlayerMovement.IsThrowObject = false;
		}
		if (LanceObjeto)
		{
			for (int i = 0; i < 8; i++)
				if (PegueBolaPraia[i]) LanceBolaPraia[i] = true;
			PlayerMovement.IsThrowObject = true;
		}
		else
		{
			PlayerMovement.IsThrowObject = false;
		}
		//olhar para localização do objeto
		for (int i = 0; i < 8; i++)
		{
			if (!OlheBolaPraia[i]) continue;
			PlayerMovement.CanTurn = false;
			Quaternion OlheObjeto = Quaternion.LookRotation(transform.position - BolaPraiaGO[i].transform.position);
			Vector3 euler = transform.rotation.eulerAngles;
			euler.y = OlheObjeto.eulerAngles.y + 180;
			transform.rotation = Quaternion.Euler(euler);
		}
		//condição de tempo
		if (TimeBoolPegueObject) TempoPegar = TempoPegar - Time.fixedDeltaTime;
		bool Lancando = false;
		for (int i = 0; i < 8; i++) Lancando |= LanceBolaPraia[i];
		if (Lancando)
		{
			TempoLancar = TempoLancar - Time.fixedDeltaTime;
			PlayerAnimator.SetTrigger("ThrowObject");
		}
		//pegue o objeto
		for (int i = 0; i < 8; i++)
			if (OlheBolaPraia[i] && TempoPegar < 0.84f && TempoPegar > 0.74f) PegueBolaPraia[i] = true;
		// The ray reaches 0.35 units ahead of RayTrans; only a free object that does not hurt is taken,
		// with empty hands and no flag, one at a time.
		if (Physics.Raycast(RayTrans.position, RayTrans.forward, out Colidido, 0.35f))
		{
			for (int i = 0; i < 8; i++)
			{
				if (Colidido.transform.gameObject != BolaPraiaGO[i] || ObjetoCausaDanos(i)
				|| ObjetoTemDono(i) || Pegou || CaptureTheFlagP1.PegouFlag || TimeBoolPegueObject || LifeP1.Respaw) continue;
				PlayerMovement.IsTakeObject = true;
				ObjetoTemDono(i, true);
				if (!EvitarLoop)
				StartCoroutine(CallAnimationTakeBall());
				TimeBoolPegueObject = true;
				BolaPraiaRig[i].drag = 10;
				OlheBolaPraia[i] = true;
			}
		}
		for (int i = 0; i < 8; i++)
		{
			if (TempoPegar < 0.57f && PegueBolaPraia[i] && BolaPraiaGO[i].transform.parent != MaoDireita)
			{
				PlayerMovement.IsTakeObject = false;
				TimeBoolPegueObject = false;
				OlheBolaPraia[i] = false;
				PegaObjeto(i);
				Pegou = true;
				PlayerMovement.CanTurn = true;
				NetView.RPC("OnlineTakeObject", RPCMode.Others, i + 1);
			}
			if (TempoLancar < 0.72f && TempoLancar > 0.62f && LanceBolaPraia[i])
			{
				Vector3 Velocidade = MaoDireitaLanca.forward * (StaminaP1.AtualStamina * 10 / 100 + 20);
				LancaObjeto(i, Velocidade);
				NetView.RPC("OnlineThrowObject", RPCMode.Others, i + 1, Velocidade);
				EvitarLoop = false;
				TempoLancar = 1;
				TempoPegar = 1;
				PegueBolaPraia[i] = false;
				LanceBolaPraia[i] = false;
				Pegou = false;
				LanceObjeto = false;
			}
		}
		//caso td
		if (LifeP1.Respaw)
		{
			TempoLancar = 1;
			TempoPegar = 1;
			TimeBoolPegueObject = false;
			PlayerMovement.IsTakeObject = false;
			for (int i = 0; i < 8; i++)
			{
				// An object spotted but not yet in the hand is free again.
				if ((OlheBolaPraia[i] || PegueBolaPraia[i]) && BolaPraiaGO[i].transform.parent != MaoDireita)
					ObjetoTemDono(i, false);
				OlheBolaPraia[i] = false;
				PegueBolaPraia[i] = false;
				LanceBolaPraia[i] = false;
				if (BolaPraiaGO[i].transform.parent == MaoDireita)
				{
					SoltaObjeto(i);
					NetView.RPC("OnlineDropObject", RPCMode.Others, i + 1);
					EvitarLoop = false;
				}
			}
			Pegou = false;
			LanceObjeto = false;
		}
	}

	/// <summary>
	/// The object goes into the right hand, still, with no gravity, and no longer collides with the body.
	/// </summary>
	public void PegaObjeto(int i)
	{
		BolaPraiaGO[i].transform.parent = MaoDireita;
		Physics.IgnoreCollision(PeitoGO, BolaPraiaCol[i]);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraiaCol[i]);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraiaCol[i]);
		Physics.IgnoreCollision(HeadGO, BolaPraiaCol[i]);
		ObjetoTemDono(i, true);
		BolaPraiaRig[i].drag = 0.5f;
		BolaPraiaGO[i].transform.localPosition = new Vector3(0.003f, 0.199f, 0.335f);
		BolaPraiaRig[i].useGravity = false;
		BolaPraiaRig[i].freezeRotation = true;
		BolaPraiaRig[i].constraints = RigidbodyConstraints.FreezeAll;
	}

	/// <summary>
	/// The object leaves the hand at the given speed and hurts whoever it touches (BallsRetireLife).
	/// </summary>
	public void LancaObjeto(int i, Vector3 Velocidade)
	{
		BolaPraiaRig[i].freezeRotation = false;
		BolaPraiaRig[i].constraints = RigidbodyConstraints.None;
		BolaPraiaRig[i].velocity = Velocidade;
		BolaPraiaRig[i].useGravity = true;
		BolaPraiaGO[i].transform.parent = null;
		ThisAudioSource.PlayOneShot(AttackSound);
		ObjetoTemDono(i, false);
		ObjetoCausaDanos(i, true);
		StartCoroutine(ParentNullBolaPraia(i));
	}

	/// <summary>
	/// On a respawn the object in the hand falls with a push of 3 along DropObject, hurting nobody.
	/// </summary>
	public void SoltaObjeto(int i)
	{
		BolaPraiaGO[i].transform.parent = null;
		BolaPraiaRig[i].useGravity = true;
		BolaPraiaRig[i].freezeRotation = false;
		BolaPraiaRig[i].constraints = RigidbodyConstraints.None;
		BolaPraiaRig[i].velocity = DropObject.forward * 3;
		ObjetoTemDono(i, false);
		StartCoroutine(ParentNullBolaPraia(i));
	}

	// The other players' copies replay the owner's pick-up, throw and drop; objects are numbered 1 to 8.
	[RPC]
	public void OnlineTakeObject(int NumeroObjeto)
	{
		if (ObjetosEncontrados) PegaObjeto(NumeroObjeto - 1);
	}

	[RPC]
	public void OnlineThrowObject(int NumeroObjeto, Vector3 Velocidade)
	{
		if (ObjetosEncontrados) LancaObjeto(NumeroObjeto - 1, Velocidade);
	}

	[RPC]
	public void OnlineDropObject(int NumeroObjeto)
	{
		if (ObjetosEncontrados) SoltaObjeto(NumeroObjeto - 1);
	}

	/// <summary>
	/// A frame later the body collides with the object again.
	/// </summary>
	public IEnumerator ParentNullBolaPraia(int i)
	{
		yield return new WaitForSeconds(0.001f);
		Physics.IgnoreCollision(PeitoGO, BolaPraiaCol[i], false);
		Physics.IgnoreCollision(BracoDireitoGO, BolaPraiaCol[i], false);
		Physics.IgnoreCollision(BracoEsquerdoGO, BolaPraiaCol[i], false);
		Physics.IgnoreCollision(HeadGO, BolaPraiaCol[i], false);
	}

	public IEnumerator CallAnimationTakeBall()
	{
		PlayerAnimator.SetTrigger("TakeObject");
		yield return new WaitForSeconds(0.3f);
		EvitarLoop = true;
	}

	public static string NomeObjeto(int i)
	{
		return i == 0 ? "BolaPraia" : "BolaPraia" + (i + 1);
	}

	/// <summary>
	/// BallsCheckStatus keeps, per object, whether someone holds it (TemDono) and whether it hurts
	/// (CauseDanos); TakeObjectP2..P4 use these too.
	/// </summary>
	public static bool ObjetoTemDono(int i)
	{
		switch (i)
		{
			case 0: return BallsCheckStatus.BolaPraiaTemDono;
			case 1: return BallsCheckStatus.BolaPraia2TemDono;
			case 2: return BallsCheckStatus.BolaPraia3TemDono;
			case 3: return BallsCheckStatus.BolaPraia4TemDono;
			case 4: return BallsCheckStatus.BolaPraia5TemDono;
			case 5: return BallsCheckStatus.BolaPraia6TemDono;
			case 6: return BallsCheckStatus.BolaPraia7TemDono;
			default: return BallsCheckStatus.BolaPraia8TemDono;
		}
	}

	public static void ObjetoTemDono(int i, bool TemDono)
	{
		switch (i)
		{
			case 0: BallsCheckStatus.BolaPraiaTemDono = TemDono; break;
			case 1: BallsCheckStatus.BolaPraia2TemDono = TemDono; break;
			case 2: BallsCheckStatus.BolaPraia3TemDono = TemDono; break;
			case 3: BallsCheckStatus.BolaPraia4TemDono = TemDono; break;
			case 4: BallsCheckStatus.BolaPraia5TemDono = TemDono; break;
			case 5: BallsCheckStatus.BolaPraia6TemDono = TemDono; break;
			case 6: BallsCheckStatus.BolaPraia7TemDono = TemDono; break;
			default: BallsCheckStatus.BolaPraia8TemDono = TemDono; break;
		}
	}

	public static bool ObjetoCausaDanos(int i)
	{
		switch (i)
		{
			case 0: return BallsCheckStatus.BolaPraiaCauseDanos;
			case 1: return BallsCheckStatus.BolaPraia2CauseDanos;
			case 2: return BallsCheckStatus.BolaPraia3CauseDanos;
			case 3: return BallsCheckStatus.BolaPraia4CauseDanos;
			case 4: return BallsCheckStatus.BolaPraia5CauseDanos;
			case 5: return BallsCheckStatus.BolaPraia6CauseDanos;
			case 6: return BallsCheckStatus.BolaPraia7CauseDanos;
			default: return BallsCheckStatus.BolaPraia8CauseDanos;
		}
	}

	public static void ObjetoCausaDanos(int i, bool CauseDanos)
	{
		switch (i)
		{
			case 0: BallsCheckStatus.BolaPraiaCauseDanos = CauseDanos; break;
			case 1: BallsCheckStatus.BolaPraia2CauseDanos = CauseDanos; break;
			case 2: BallsCheckStatus.BolaPraia3CauseDanos = CauseDanos; break;
			case 3: BallsCheckStatus.BolaPraia4CauseDanos = CauseDanos; break;
			case 4: BallsCheckStatus.BolaPraia5CauseDanos = CauseDanos; break;
			case 5: BallsCheckStatus.BolaPraia6CauseDanos = CauseDanos; break;
			case 6: BallsCheckStatus.BolaPraia7CauseDanos = CauseDanos; break;
			default: BallsCheckStatus.BolaPraia8CauseDanos = CauseDanos; break;
		}
	}
}
