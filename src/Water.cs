using UnityEngine;

public class Water : MonoBehaviour
{

	public GameObject fireParticles;
	ParticleAnimator particleAnimator;
    // Use this for initialization
    void Start()
    {
		particleAnimator = fireParticles.GetComponent<ParticleAnimator>();
    }

    // Update is called once per frame
    void Update()
    {
           // Frame-rate dependent: at 60 fps sizeGrow drops by 0.6 per second.
           particleAnimator.sizeGrow -= 0.01f;
    }
}
