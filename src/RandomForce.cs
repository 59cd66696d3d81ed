/*
 * Plays a crash sequence once AddForce runs. The rotor is detached at 3 s, both rotors are hidden
 * at 4 s, and a fallback GameOver fires at 10 s, while Update keeps pushing the body for up to 15
 * s. Touching Ground plays the blast, stops the push and schedules GameOver 4.3 s later.
 */
using UnityEngine;

public class RandomForce : MonoBehaviour {

    float startTime;
    bool addForce = false;

    bool gameOver;
    public GameObject rotor;
    public GameObject rotor2;
    public GameObject destroyerParticle;
    public GameObject fireParticle;
    public AudioClip blast;
    // Use this for initialization
    void Start () {
	    	
	}

    void OnEnable() {

    }

    void AddForce() {
        addForce = true;

        startTime = Time.time;

        Invoke("removeRotor", 3f);
        Invoke("deleteRotor", 4f);
        Invoke("GameOver", 10f);

        // Hides the game-over-hidden controls as soon as the crash starts.
        Singleton<GameController>.Instance.sceneContoller.hideGameOverControls();
            
    }


    void removeRotor() {

        // Unparenting leaves the rotor where it is in the world while the body keeps moving.
        rotor.transform.parent = null;

        fireParticle.SetActive(true);
        destroyerParticle.SetActive(true);
    }
    
    void deleteRotor() {
       

        rotor.SetActive(false);
        rotor2.SetActive(false);
    }
	// Update is called once per frame
	void Update () {

        if (!addForce)
            return;
        if (Time.time - startTime < 15) { 
            GetComponent<Rigidbody>().AddRelativeForce(5, -10, 7);
        }
	}

    void OnCollisionEnter(Collision collision) {
        if (addForce && collision.gameObject.tag == "Ground") {
            GetComponent<AudioSource>().PlayOneShot(blast, 0.4f);
            Invoke("GameOver", 4.3f);
            addForce = false;
        }
    }

    /// <summary>
    /// The flag makes SceneController.GameOver run once even though both the timer and the
    /// collision schedule it; CancelInvoke drops whichever call is still pending.
    /// </summary>
    void GameOver() {
        if (gameOver)
            return;

        gameOver = true;
        CancelInvoke("GameOver");
        
        Singleton<GameController>.Instance.sceneContoller.GameOver();
    }
}
