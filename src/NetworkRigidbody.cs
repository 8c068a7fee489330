using UnityEngine;
using System.Collections;

/// <summary>
/// Network sync of a player's rigidbody. The player prefab's NetworkView observes this script: the
/// owner's copy sends where its body is, how it turns and how fast it moves; the other players'
/// copies take the last state received and carry it on by its velocity for the time since (at most
/// LimiteExtrapolacao seconds), easing the body there. DangerBridgeP1/P2 disable it on the cannon.
/// </summary>
[System.Serializable]
public class NetworkRigidbody : MonoBehaviour
{
	public NetworkView NetView;
	public Rigidbody ThisRigidbody;
	public float LimiteExtrapolacao = 0.5f;
	public float Suavidade = 15;
	public bool EstadoRecebido;
	public Vector3 PosicaoRecebida;
	public Quaternion RotacaoRecebida;
	public Vector3 VelocidadeRecebida;
	public float TempoRecebido;

	public void Start()
	{
		NetView = GetComponent<NetworkView>();
		ThisRigidbody = GetComponent<Rigidbody>();
	}

	/// <summary>
	/// Both sides serialize in the same order: position, rotation, velocity.
	/// </summary>
	public void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		if (stream.isWriting)
		{
			Vector3 Posicao = transform.position;
			Quaternion Rotacao = transform.rotation;
			Vector3 Velocidade = ThisRigidbody.velocity;
			stream.Serialize(ref Posicao);
			stream.Serialize(ref Rotacao);
			stream.Serialize(ref Velocidade);
		}
		else
		{
			Vector3 Posicao = Vector3.zero;
			Quaternion Rotacao = Quaternion.identity;
			Vector3 Velocidade = Vector3.zero;
			stream.Serialize(ref Posicao);
			stream.Serialize(ref Rotacao);
			stream.Serialize(ref Velocidade);
			PosicaoRecebida = Posicao;
			RotacaoRecebida = Rotacao;
			VelocidadeRecebida = Velocidade;
			TempoRecebido = Time.time;
			EstadoRecebido = true;
		}
	}

	/// <summary>
	/// Only the other players' copies move here, and only once a state has come in.
	/// </summary>
	public void Update()
	{
		if (NetView.isMine || !EstadoRecebido)
			return;

		float TempoDesdeEstado = Mathf.Min(Time.time - TempoRecebido, LimiteExtrapolacao);
		Vector3 PosicaoAgora = PosicaoRecebida + VelocidadeRecebida * TempoDesdeEstado;
		transform.position = Vector3.Lerp(transform.position, PosicaoAgora, Suavidade * Time.deltaTime);
		transform.rotation = Quaternion.Slerp(transform.rotation, RotacaoRecebida, Suavidade * Time.deltaTime);
		ThisRigidbody.velocity = VelocidadeRecebida;
	}
}
