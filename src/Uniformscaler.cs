using UnityEngine;

public class Uniformscaler : MonoBehaviour
{
    public GameObject TestingPrefab;
    public float distance;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
       // Escape ends the application; in the editor Application.Quit has no effect.
       if(Input.GetKeyDown(KeyCode.Escape)){
            Application.Quit();   
       }
    }
}
