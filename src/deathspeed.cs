/*
 * Plays the assigned death clip once at half speed as soon as the object starts.
 */
using UnityEngine;

public class deathspeed : MonoBehaviour {

    public AnimationClip	death;

    // Use this for initialization
    void Start()
    {
       
        gameObject.animation[death.name].wrapMode = WrapMode.Once;
        gameObject.animation[death.name].speed = 0.5f;
        gameObject.animation.Play(death.name);
	}
}
