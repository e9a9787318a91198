using UnityEngine;
using System;

public class NeutralAnimalIA : AnimalIA
{
	public String WalkAnim;
	public float WalkSpeed = 1;
	public float RunSpeed = 4;
	public float WanderRadius = 10;

	void OnEnable()
	{
		GameEvents.OnPlayerShot += PlayerShot;
	}

	void OnDisable()
	{
		GameEvents.OnPlayerShot -= PlayerShot;
	}

	protected override void CustomStart()
	{
		_state = AnimalState.WANDERING;
		_anim.Play(WalkAnim);
		_agent.speed = WalkSpeed;
		ChangeDestination();
	}

	void Update()
	{
		// A fleeing animal calms down once it arrives; either way it picks its next spot.
		if ((_state == AnimalState.WANDERING || _state == AnimalState.RUNNING) && _agent.remainingDistance < 0.1f)
		{
			if (_state == AnimalState.RUNNING)
			{
				_state = AnimalState.WANDERING;
				_anim.Play(WalkAnim);
				_agent.speed = WalkSpeed;
			}
			ChangeDestination();
		}
	}

	protected virtual void PlayerShot()
	{
		if (_state == AnimalState.WANDERING)
		{
			_state = AnimalState.RUNNING;
			_agent.speed = RunSpeed;
			ChangeDestination();
		}
	}

	protected void ChangeDestination()
	{
		float angle = UnityEngine.Random.Range(0f, 2 * (float)Math.PI);
		float distance = WanderRadius * (float)Math.Sqrt(UnityEngine.Random.Range(0f, 1f));
		_agent.SetDestination(transform.position + new Vector3((float)Math.Cos(angle), 0, (float)Math.Sin(angle)) * distance);
	}
}
