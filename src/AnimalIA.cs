/*
 * Base behaviour for navmesh animals. Start caches the agent and Animation components, runs the
 * subclass hook CustomStart, then plays sounds from SoundFXGroup until the animal dies. Hit moves
 * a live animal to DEAD once, releases the shared attack flag if it was charging, and raises the
 * kill events that GameController counts.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(UnityEngine.AI.NavMeshAgent))]
[RequireComponent(typeof(UnityEngine.Animation))]

public class AnimalIA : MonoBehaviour
{
    public enum AnimalState
    {
        WANDERING,
        ATTACKING,
        RUNNING,
        DEAD,
        IDLE
    }

    public GameObject CurrentTarget;
    public String DeathAnim;
    public String SoundFXGroup;

    protected AnimalState _state;
    protected UnityEngine.AI.NavMeshAgent _agent;
    protected Animation _anim;



    void Start()
    {
        _agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
        _anim = GetComponent<Animation>();
        CustomStart();

        if (SoundFXGroup != string.Empty)
        {
            StartCoroutine(PlaySounds());
        }
    }

    /// <summary>
    /// Waits the clip length plus three seconds between sounds, so a 2 s clip repeats every 5 s.
    /// The loop stops at the first check after death.
    /// </summary>
    IEnumerator PlaySounds()
    {
        while (_state != AnimalState.DEAD)
        {
            AudioClip c = SoundManager.LoadFromGroup(SoundFXGroup);
            SoundManager.PlaySFX(gameObject, c);
            yield return new WaitForSeconds(c.length + 3);
        }
    }
    
    /// <summary>
    /// Runs after _agent and _anim are cached, so overrides may use them.
    /// </summary>
    protected virtual void CustomStart()
    {

    }


    public void Hit()
    {
        if (_state != AnimalState.DEAD)
        {
            // A charge that ends in death frees the shared attack flag for the next animal.
            if (_state == AnimalState.ATTACKING)
                GameController.Instance.IsSharkAttacking = false;
            _state = AnimalState.DEAD;

            if (DeathAnim != string.Empty)
            {
                _anim.Play(DeathAnim);
            }
           
            _agent.Stop();
            GameEvents.AnimalKilled();
            GameEvents.SharkKilled();
            gameObject.tag = "Untagged";
        }
    }
}
