/*
 * When a collider tagged Finish enters this object's trigger, two particle objects are switched
 * on, and three seconds later the scene named in sceneString is loaded.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FinishLevel : MonoBehaviour
{
    public GameObject popperParticlesOne;
    public GameObject popperParticlesTwo;
    public string sceneString;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
    public void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.CompareTag("Finish"))
        {
            popperParticlesOne.SetActive(true);
            popperParticlesTwo.SetActive(true);
            StartCoroutine(NextLevel());
        }
    }
    IEnumerator NextLevel()
    {
        // The wait gives the particles time to play before the scene is replaced.
        yield return new WaitForSeconds(3);
        SceneManager.LoadScene(sceneString);
    }
}
