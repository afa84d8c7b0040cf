using UnityEngine;
using UnityEngine.SceneManagement;

public class BtnLoadsScene : MonoBehaviour
{
// Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Replaces all open scenes; the scene name must be in the build settings.
    /// </summary>
    public void LoadScene(string scenestring)
    {
        SceneManager.LoadScene(scenestring);
    }
}
