/*
 * Hands control between an animal and a human character and ends the level when this object's
 * collider is entered by one on layer 20, with the outcome chosen by MainMenuHandler.levelIndex.
 * On level 2 it starts game over and removes this object. On level 1 it first moves input and the
 * free-look camera to the human. On any other level it hides the human and runs a timed ending
 * sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MalbersAnimations.SA;
using MalbersAnimations;



public class ChangeControls : MonoBehaviour
{
    public GameObject Animal;
    public GameObject Human;
    public GameObject Camera;

    // Start is called before the first frame update
    void Start()
    {
        // Only the animal's input is active from the start, so the player steers the animal until
        // a trigger swaps control.
        Human.GetComponent<MThirdPersonInput>().enabled = false;
        Animal.GetComponent<MalbersInput>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
     
    }

    void OnTriggerEnter(Collider other)
    {
            print("trigger enter");
    
        if (other.gameObject.layer == 20)
        {
                
                if (MainMenuHandler.levelIndex == 2)
            {
                EnemyManager.instance.GameOverStart();
                StartCoroutine(DestroyThisGameObject());

            }

                else if (MainMenuHandler.levelIndex == 1)
            {
                
                Human.GetComponent<MThirdPersonInput>().enabled = true;
                Animal.GetComponent<MalbersInput>().enabled = false;
                Camera.GetComponent<MFreeLookCamera>().m_Target = Human.transform;
                if(MainMenuHandler.levelIndex == 1)
                {
                    EnemyManager.instance.GameOverStart();
                    StartCoroutine(DestroyThisGameObject());
                }

            }
            else
            {
                Human.SetActive(false);
                Camera.GetComponent<MFreeLookCamera>().m_Target = Human.transform;
                StartCoroutine(LevelEnding());
            }
        }
    }

    /// <summary>
    /// The ending sequence takes 6 seconds in all: after 3 seconds the camera retargets to the
    /// animal, and after 3 more the game over starts.
    /// </summary>
    IEnumerator LevelEnding()
    {
        yield return new WaitForSeconds(3f);
        Camera.GetComponent<MFreeLookCamera>().m_Target = Animal.transform;
        yield return new WaitForSeconds(3f);
        EnemyManager.instance.GameOverStart();
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so a pause that sets timeScale to 0 holds the destroy
    /// back until play resumes.
    /// </summary>
    IEnumerator DestroyThisGameObject()
    {
        yield return new WaitForSeconds(1.5f);
        Destroy(this.gameObject);
    }
}
