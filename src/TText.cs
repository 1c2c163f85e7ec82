/*
 * Shows the player's x position each frame as "T = " followed by the value rounded to one decimal
 * place.
 */
using UnityEngine;
using UnityEngine.UI;

public class TText : MonoBehaviour
{
    private GameObject player;
    private Text text;
    private float previousNumber;
    
    void Start() {
        text = GetComponent<Text>();
        player = GameObject.FindGameObjectWithTag("Player");
        
    }

    void Update() {

        int roundedX = Mathf.RoundToInt(player.transform.position.x);
        float fixedX = Mathf.Round(player.transform.position.x * 10f) / 10f;

        // Equal lengths mean rounding to tenths gave a whole number, so ".0" is appended: x = 2.96
        // shows "T = 3.0", while x = 2.44 shows "T = 2.4".
        if (fixedX.ToString().Length - roundedX.ToString().Length == 0)
        {
            text.text = "T = " + roundedX + ".0";
        }
        else
        {
            text.text = "T = " + fixedX;
        }
        previousNumber = player.transform.position.x;
    }
}
