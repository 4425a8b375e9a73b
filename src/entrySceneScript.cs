using UnityEngine;
using UnityEngine.SceneManagement;
public class entrySceneScript : MonoBehaviour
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
    /// Scene indices refer to the build settings order: 0 entry, 1 game, 2 instructions, 3 credits.
    /// </summary>
    public void entry()
    {
        SceneManager.LoadScene(0);
    }

    public void newGame()
    {
        SceneManager.LoadScene(1);
    }

    public void instructions()
    {
        SceneManager.LoadScene(2);
    }

    public void credits()
    {
        SceneManager.LoadScene(3);
    }
    public void exitGame()
    {
        // Has no effect inside the editor.
        Application.Quit();
    }

}
