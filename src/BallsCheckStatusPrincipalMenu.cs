/*
 * Keeps per-tick status for eight BolaPraia objects: whether each one is free of a parent
 * transform, and whether its shared CauseDanos flag should stay on. Two groups of static flags,
 * TemDono and CauseDanos, are shared with any code that reads the class by name. Start clears all
 * sixteen of them. FixedUpdate then copies them into the matching instance Check fields,
 * recomputes the EstaDisponivel fields from each object's parent, and clears a CauseDanos flag
 * once its Rigidbody slows below 10. The eight blocks do the same work, each on its own numbered
 * fields.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class BallsCheckStatusPrincipalMenu : MonoBehaviour
{
	/// <summary>
	/// FixedUpdate dereferences every GO field on every tick, so all eight must be assigned. An
	/// unassigned one throws, and the balls after it are not processed on that tick.
	/// </summary>
	public GameObject BolaPraiaGO;
	public GameObject BolaPraia2GO;
	public GameObject BolaPraia3GO;
	public GameObject BolaPraia4GO;
	public GameObject BolaPraia5GO;
	public GameObject BolaPraia6GO;
	public GameObject BolaPraia7GO;
	public GameObject BolaPraia8GO;
	/// <summary>
	/// A Rigidbody is read only while its matching CauseDanos flag is true, so an unassigned one
	/// goes unnoticed until that flag is raised.
	/// </summary>
	public Rigidbody BolaPraiaRig;
	public Rigidbody BolaPraia2Rig;
	public Rigidbody BolaPraia3Rig;
	public Rigidbody BolaPraia4Rig;
	public Rigidbody BolaPraia5Rig;
	public Rigidbody BolaPraia6Rig;
	public Rigidbody BolaPraia7Rig;
	public Rigidbody BolaPraia8Rig;
	/// <summary>
	/// Each of these is recomputed on every tick from whether the ball's transform has a parent, so
	/// a value set in the Inspector is overwritten on the first FixedUpdate.
	/// </summary>
	public bool BolaPraiaEstaDisponivel;
	public bool BolaPraia2EstaDisponivel;
	public bool BolaPraia3EstaDisponivel;
	public bool BolaPraia4EstaDisponivel;
	public bool BolaPraia5EstaDisponivel;
	public bool BolaPraia6EstaDisponivel;
	public bool BolaPraia7EstaDisponivel;
	public bool BolaPraia8EstaDisponivel;
	/// <summary>
	/// Being static, there is one value per numbered ball across every instance of this component,
	/// and Unity does not serialize it. Within this class these flags are only ever cleared, never
	/// set true.
	/// </summary>
	[NonSerialized]
	public static bool BolaPraiaCauseDanos;
	[NonSerialized]
	public static bool BolaPraia2CauseDanos;
	[NonSerialized]
	public static bool BolaPraia3CauseDanos;
	[NonSerialized]
	public static bool BolaPraia4CauseDanos;
	[NonSerialized]
	public static bool BolaPraia5CauseDanos;
	[NonSerialized]
	public static bool BolaPraia6CauseDanos;
	[NonSerialized]
	public static bool BolaPraia7CauseDanos;
	[NonSerialized]
	public static bool BolaPraia8CauseDanos;
	/// <summary>
	/// These are Inspector-visible copies of the static CauseDanos flags, refreshed at the start of
	/// each FixedUpdate. Writing to them does not change the statics.
	/// </summary>
	public bool BolaPraiaCauseDanosCheck;
	public bool BolaPraia2CauseDanosCheck;
	public bool BolaPraia3CauseDanosCheck;
	public bool BolaPraia4CauseDanosCheck;
	public bool BolaPraia5CauseDanosCheck;
	public bool BolaPraia6CauseDanosCheck;
	public bool BolaPraia7CauseDanosCheck;
	public bool BolaPraia8CauseDanosCheck;
	/// <summary>
	/// These are static flags that this class resets in Start and reads in FixedUpdate, but never
	/// changes in any other way.
	/// </summary>
	[NonSerialized]
	public static bool BolaPraiaTemDono;
	[NonSerialized]
	public static bool BolaPraia2TemDono;
	[NonSerialized]
	public static bool BolaPraia3TemDono;
	[NonSerialized]
	public static bool BolaPraia4TemDono;
	[NonSerialized]
	public static bool BolaPraia5TemDono;
	[NonSerialized]
	public static bool BolaPraia6TemDono;
	[NonSerialized]
	public static bool BolaPraia7TemDono;
	[NonSerialized]
	public static bool BolaPraia8TemDono;
	public bool BolaPraiaTemDonoCheck;
	public bool BolaPraia2TemDonoCheck;
	public bool BolaPraia3TemDonoCheck;
	public bool BolaPraia4TemDonoCheck;
	public bool BolaPraia5TemDonoCheck;
	public bool BolaPraia6TemDonoCheck;
	public bool BolaPraia7TemDonoCheck;
	public bool BolaPraia8TemDonoCheck;
	
	/// <summary>
	/// Static fields outlive a scene reload, so Start puts all sixteen shared flags back to false
	/// whenever a component starts. Any instance that starts later also wipes flags that were
	/// already raised.
	/// </summary>
	public virtual void  Start ()
	{
		BallsCheckStatusPrincipalMenu.BolaPraiaTemDono = false;
		BallsCheckStatusPrincipalMenu.BolaPraia2TemDono = false;
		BallsCheckStatusPrincipalMenu.BolaPraia3TemDono = false;
		BallsCheckStatusPrincipalMenu.BolaPraia4TemDono = false;
		BallsCheckStatusPrincipalMenu.BolaPraia5TemDono = false;
		BallsCheckStatusPrincipalMenu.BolaPraia6TemDono = false;
		BallsCheckStatusPrincipalMenu.BolaPraia7TemDono = false;
		BallsCheckStatusPrincipalMenu.BolaPraia8TemDono = false;
		BallsCheckStatusPrincipalMenu.BolaPraiaCauseDanos = false;
		BallsCheckStatusPrincipalMenu.BolaPraia2CauseDanos = false;
		BallsCheckStatusPrincipalMenu.BolaPraia3CauseDanos = false;
		BallsCheckStatusPrincipalMenu.BolaPraia4CauseDanos = false;
		BallsCheckStatusPrincipalMenu.BolaPraia5CauseDanos = false;
		BallsCheckStatusPrincipalMenu.BolaPraia6CauseDanos = false;
		BallsCheckStatusPrincipalMenu.BolaPraia7CauseDanos = false;
		BallsCheckStatusPrincipalMenu.BolaPraia8CauseDanos = false;
	}
	
	/// <summary>
	/// The copies are taken before the speed checks below. A CauseDanos flag cleared on this tick
	/// therefore still shows true in its Check field until the next tick.
	/// </summary>
	public virtual void  FixedUpdate ()
	{
		BolaPraiaTemDonoCheck = BallsCheckStatusPrincipalMenu.BolaPraiaTemDono;
		BolaPraia2TemDonoCheck = BallsCheckStatusPrincipalMenu.BolaPraia2TemDono;
		BolaPraia3TemDonoCheck = BallsCheckStatusPrincipalMenu.BolaPraia3TemDono;
		BolaPraia4TemDonoCheck = BallsCheckStatusPrincipalMenu.BolaPraia4TemDono;
		BolaPraia5TemDonoCheck = BallsCheckStatusPrincipalMenu.BolaPraia5TemDono;
		BolaPraia6TemDonoCheck = BallsCheckStatusPrincipalMenu.BolaPraia6TemDono;
		BolaPraia7TemDonoCheck = BallsCheckStatusPrincipalMenu.BolaPraia7TemDono;
		BolaPraia8TemDonoCheck = BallsCheckStatusPrincipalMenu.BolaPraia8TemDono;
		BolaPraiaCauseDanosCheck = BallsCheckStatusPrincipalMenu.BolaPraiaCauseDanos;
		BolaPraia2CauseDanosCheck = BallsCheckStatusPrincipalMenu.BolaPraia2CauseDanos;
		BolaPraia3CauseDanosCheck = BallsCheckStatusPrincipalMenu.BolaPraia3CauseDanos;
		BolaPraia4CauseDanosCheck = BallsCheckStatusPrincipalMenu.BolaPraia4CauseDanos;
		BolaPraia5CauseDanosCheck = BallsCheckStatusPrincipalMenu.BolaPraia5CauseDanos;
		BolaPraia6CauseDanosCheck = BallsCheckStatusPrincipalMenu.BolaPraia6CauseDanos;
		BolaPraia7CauseDanosCheck = BallsCheckStatusPrincipalMenu.BolaPraia7CauseDanos;
		BolaPraia8CauseDanosCheck = BallsCheckStatusPrincipalMenu.BolaPraia8CauseDanos;
		
		// A ball with no parent counts as available. Once it is parented under any transform, it
		// counts as unavailable until it is detached again.
		if( (this.BolaPraiaGO.transform.parent == null ))
		{
				BolaPraiaEstaDisponivel = true; 
		}
		else 
		{ 
			BolaPraiaEstaDisponivel = false;
		}
		
		if( (this.BolaPraia2GO.transform.parent == null ))
		{
				BolaPraia2EstaDisponivel = true;
		}
		else 
		{ 
			BolaPraia2EstaDisponivel = false;
		}

		if( (this.BolaPraia3GO.transform.parent == null ))
		{
				BolaPraia3EstaDisponivel = true; 
		}
		else 
		{ 
			BolaPraia3EstaDisponivel = false;
		}
		
		if( (this.BolaPraia4GO.transform.parent == null ))
		{
				BolaPraia4EstaDisponivel = true; 
		}
		else 
		{ 
			BolaPraia4EstaDisponivel = false;
		}

		if( (this.BolaPraia5GO.transform.parent == null ))
		{
				BolaPraia5EstaDisponivel = true; 
		}
		else 
		{ 
			BolaPraia5EstaDisponivel = false;
		}
		
		if( (this.BolaPraia6GO.transform.parent == null ))
		{
				BolaPraia6EstaDisponivel = true; 
		}
		else 
		{ 
			BolaPraia6EstaDisponivel = false;
		}

		if( (this.BolaPraia7GO.transform.parent == null ))
		{
				BolaPraia7EstaDisponivel = true; 
		}
		else 
		{ 
			BolaPraia7EstaDisponivel = false;
		}
		
		if( (this.BolaPraia8GO.transform.parent == null ))
		{
				BolaPraia8EstaDisponivel = true; 
		}
		else 
		{ 
			BolaPraia8EstaDisponivel = false;
		}
		
		// The flag survives only while the ball keeps a speed of 10 or more, and the empty branch
		// is the keep case. Example: velocity (6, 0, 8) has magnitude 10, so the flag stays; (6,
		// 0, 7) has magnitude about 9.22, so the else branch clears it.
		if( BallsCheckStatusPrincipalMenu.BolaPraiaCauseDanos )
		{
			if( BolaPraiaRig.velocity.magnitude >= 10 ){}
			else
			{
				BallsCheckStatusPrincipalMenu.BolaPraiaCauseDanos = false;
			}
		}
		
		if( BallsCheckStatusPrincipalMenu.BolaPraia2CauseDanos )
		{
			if( BolaPraia2Rig.velocity.magnitude >= 10 ){}
			else
			{
				BallsCheckStatusPrincipalMenu.BolaPraia2CauseDanos = false;
			}
		}
		
		if( BallsCheckStatusPrincipalMenu.BolaPraia3CauseDanos )
		{
			if( BolaPraia3Rig.velocity.magnitude >= 10 ){}
			else
			{
				BallsCheckStatusPrincipalMenu.BolaPraia3CauseDanos = false;
			}
		}
		
		if( BallsCheckStatusPrincipalMenu.BolaPraia4CauseDanos )
		{
			if( BolaPraia4Rig.velocity.magnitude >= 10 ){}
			else
			{
				BallsCheckStatusPrincipalMenu.BolaPraia4CauseDanos = false;
			}
		}
		
		if( BallsCheckStatusPrincipalMenu.BolaPraia5CauseDanos )
		{
			if( BolaPraia5Rig.velocity.magnitude >= 10 ){}
			else
			{
				BallsCheckStatusPrincipalMenu.BolaPraia5CauseDanos = false;
			}
		}
		
		if( BallsCheckStatusPrincipalMenu.BolaPraia6CauseDanos )
		{
			if( BolaPraia6Rig.velocity.magnitude >= 10 ){}
			else
			{
				BallsCheckStatusPrincipalMenu.BolaPraia6CauseDanos = false;
			}
		}
		
		if( BallsCheckStatusPrincipalMenu.BolaPraia7CauseDanos )
		{
			if( BolaPraia7Rig.velocity.magnitude >= 10 ){}
			else
			{
				BallsCheckStatusPrincipalMenu.BolaPraia7CauseDanos = false;
			}
		}
		
		// This is the last of the eight speed checks. Once cleared, a flag stays false until
		// something sets it true again.
		if( BallsCheckStatusPrincipalMenu.BolaPraia8CauseDanos )
		{
			if( BolaPraia8Rig.velocity.magnitude >= 10 ){}
			else
			{
				BallsCheckStatusPrincipalMenu.BolaPraia8CauseDanos = false;
			}
		}
		
	}
	
	public virtual void  Main ()
	{
	}
	
	public BallsCheckStatusPrincipalMenu ()
	{
	}
}
