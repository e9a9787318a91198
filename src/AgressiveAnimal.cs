using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class AgressiveAnimal : NeutralAnimalIA {

    public String AttackAnim;
    public float SecondsOfCourage = 5;
    public int ProbabiltyOfAttacking = 33;
    public String RunAnimationName = "run";


    protected override void PlayerShot()
    {
        // Range(0, 101) yields 0..100. With the default 33, 34 of 101 values attack, about 34%.
        int val = UnityEngine.Random.Range(0, 101);

        // The shared IsSharkAttacking flag lets only one animal charge at a time. It is cleared
        // again on contact with the "Finish" trigger, on death, or when the charge runs out.
        if (_state != AnimalState.DEAD && val <= ProbabiltyOfAttacking && !GameController.Instance.IsSharkAttacking)
        {
            GameController.Instance.IsSharkAttacking = true;
            _anim.Play(RunAnimationName);
            _agent.speed = RunSpeed;
            _state = AnimalState.ATTACKING;

            CurrentTarget = GameObject.FindGameObjectWithTag("Player");
            _agent.SetDestination(CurrentTarget.transform.position);
            
            StartCoroutine(RunInFearAfterSeconds(SecondsOfCourage));
        }
    }


    /// <summary>
    /// Flee for twice the courage time, then wander. With 5 seconds: charge 5, flee 10.
    /// </summary>
    IEnumerator RunInFearAfterSeconds(float secs)
    {
        yield return new WaitForSeconds(secs);
        // Only the first routine to end a charge flees; a dead or already fleeing animal is left.
        if (_state == AnimalState.ATTACKING)
        {
            GameController.Instance.IsSharkAttacking = false;
            ChangeDestination();
            _state = AnimalState.RUNNING;
            yield return new WaitForSeconds(secs * 2);

            // Skip the reset if the animal died or began another charge while fleeing.
            if (_state == AnimalState.RUNNING) 
            {
                _state = AnimalState.WANDERING;
                _anim.Play(WalkAnim);
                _agent.speed = WalkSpeed;
            }
        }
    }


    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Finish" && _state == AnimalState.ATTACKING)
        {
            _anim.Play(AttackAnim);
            // Passing true bypasses the controller's hit cooldown.
            GameEvents.HitPlayer(true);
            Debug.Log("a");

            StartCoroutine(RunInFearAfterSeconds(1));  

            GameController.Instance.IsSharkAttacking = false;
        }
    }
}
