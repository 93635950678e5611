/*
 * When another 2D collider enters this trigger, destroys that object, and if its name is crack1
 * through crack11, starts the particle systems mapped to that name. Systems are looked up by scene
 * name and started only if not already playing, so repeated hits never restart an effect midway.
 * For example, a hit by crack2 starts crackParticle3, 4 and 5, while any other name is just
 * destroyed.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}


    /// <summary>
    /// Each crackParticle object must exist and be active, because GameObject.Find only returns
    /// active objects and a null result would throw on GetComponent.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Trigger " + gameObject.name);
        Debug.Log("Trigger " + other.gameObject.name);
        // Destroy takes effect at the end of the frame, so other's name can still be read in the
        // checks below.
        Destroy(other.gameObject);

        // Names are compared exactly and case-sensitively, so a renamed or suffixed object matches
        // no branch.
        if (other.transform.name == "crack1")
        {
            Debug.Log("crack1*******");
            // The isPlaying guard keeps a running burst from being cut off and replayed by a
            // second hit.
            if (!GameObject.Find("crackParticle1").GetComponent<ParticleSystem>().isPlaying)
            {
                
                GameObject.Find("crackParticle1").GetComponent<ParticleSystem>().Play();
            }
            if (!GameObject.Find("crackParticle2").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle2").GetComponent<ParticleSystem>().Play();
            }

        }
       else if (other.transform.name == "crack2")
        {
            // crack2 is the only branch that drives three systems, 3 to 5, one of just two such
            // branches.
            if (!GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().Play();
            }
            Debug.Log("crack2");
            if (!GameObject.Find("crackParticle4").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle4").GetComponent<ParticleSystem>().Play();
            }
            if (!GameObject.Find("crackParticle5").GetComponent<ParticleSystem>().isPlaying)
            {

                GameObject.Find("crackParticle5").GetComponent<ParticleSystem>().Play();
            }
        }
       
        else if (other.transform.name == "crack3")
        {
            // crack3 maps to a single system, crackParticle6.
            if (!GameObject.Find("crackParticle6").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle6").GetComponent<ParticleSystem>().Play();
            }
            
        }
        else if (other.transform.name == "crack4")
        {
            // crack4 starts systems 7 and 8.
            if (!GameObject.Find("crackParticle7").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle7").GetComponent<ParticleSystem>().Play();
            }
            if (!GameObject.Find("crackParticle8").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle8").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack5")
        {
            // crack5 starts only crackParticle9.
            if (!GameObject.Find("crackParticle9").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle9").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack6")
        {
            // crack6 starts systems 10 to 12, the other three-system case.
            if (!GameObject.Find("crackParticle10").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle10").GetComponent<ParticleSystem>().Play();
            }
            if (!GameObject.Find("crackParticle11").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle11").GetComponent<ParticleSystem>().Play();
            }
            if (!GameObject.Find("crackParticle12").GetComponent<ParticleSystem>().isPlaying)
            {

                GameObject.Find("crackParticle12").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack7")
        {
            // crack7 starts systems 13 and 14.
            if (!GameObject.Find("crackParticle13").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle13").GetComponent<ParticleSystem>().Play();
            }
            if (!GameObject.Find("crackParticle14").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle14").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack8")
        {
            // crack8 and crack9 each start one system, 15 and 16.
            if (!GameObject.Find("crackParticle15").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle15").GetComponent<ParticleSystem>().Play();
            }

        }
        else if (other.transform.name == "crack9")
        {
            if (!GameObject.Find("crackParticle16").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle16").GetComponent<ParticleSystem>().Play();
            }

        }
        else if (other.transform.name == "crack10")
        {
            // crack10 starts systems 17 and 18.
            if (!GameObject.Find("crackParticle17").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle17").GetComponent<ParticleSystem>().Play();
            }
            if (!GameObject.Find("crackParticle18").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle18").GetComponent<ParticleSystem>().Play();
            }

        }
        else if (other.transform.name == "crack11")
        {
            

            // crack11 starts the last pair, 19 and 20. Numbering is sequential, so adding a crack
            // means adding both a branch and its scene objects.
            if (!GameObject.Find("crackParticle19").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle19").GetComponent<ParticleSystem>().Play();
            }
            if (!GameObject.Find("crackParticle20").GetComponent<ParticleSystem>().isPlaying)
            {
                GameObject.Find("crackParticle20").GetComponent<ParticleSystem>().Play();
            }

        }


    }

    // Update is called once per frame
    void Update () {
	}
}
