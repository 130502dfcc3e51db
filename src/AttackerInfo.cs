/*
 * Pairs an attacker's transform with a damage amount, both changeable through properties, and
 * formats them as a "(name, damage)" string.
 */
using UnityEngine;

public class AttackerInfo
{
	private float damage;
	private Transform attackerTransform;
	
	public AttackerInfo(Transform aAttackerTransform)
	{
		damage = 0;
		attackerTransform = aAttackerTransform;
	}
	
	public AttackerInfo(Transform aAttackerTransform, float aDamage)
	{
		damage = aDamage;
		attackerTransform = aAttackerTransform;
	}
	
	public override string ToString()
	{
		// Needs a non-null transform here, since its name is read.
		return "(" + attackerTransform.name + ", " + damage + ")";
	}
	
	public float Damage
	{
		get { return damage; }
		set { damage = value; }
	}
	
	public Transform Transform
	{
		get { return attackerTransform; }
		set { attackerTransform = value; }
	}
	
	
}
