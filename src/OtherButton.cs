/*
 * Toggles a button between two local positions, together with the ActivationController's Activated
 * flag, when E is pressed while either interactable is activated. Each toggle records the player's
 * x position. These records form a timeline along x: walking the player back past a recorded
 * position undoes that toggle, and walking forward past the next recorded position redoes it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OtherButton : MonoBehaviour
{
    [SerializeField] private GameObject button;
    [SerializeField] private Vector3 buttonPositionA;
    [SerializeField] private Vector3 buttonPositionB;
    [SerializeField] private ActivationController AC;
    [SerializeField] private GameObject buttonShadow;
    
    private GameObject player;
    private bool isactive;
    private int Meminstance;
    private float lastTime;
    private float NextTime;
    /// <summary>
    /// Keyed by Meminstance. Entry 0 is the starting state seeded in Start, and each later key
    /// holds the toggle that led to that index.
    /// </summary>
    Dictionary<int, memnode> memory;
    
    private InteractableController ButtonIC;
    private InteractableController IC;

    /// <summary>
    /// time is the player's x at the toggle, lastSwitch is the previous entry's time, and
    /// NextSwitch is the following entry's time, where 999 means no later toggle is recorded.
    /// </summary>
    class memnode 
    {
        public float lastSwitch;
        public float time;
        public float NextSwitch;
        public memnode(float t, float last, float next)
        {
            time = t;
            lastSwitch = last;
            NextSwitch = next;
        }
    }
    
    private void Start() {
        player = GameObject.FindGameObjectWithTag("Player");
        memory = new Dictionary<int, memnode>();
        // This base entry must exist before the first Update, which reads memory[Meminstance], and
        // before the first press reads index Meminstance - 1.
        memory.Add(0, new memnode(0, 0, 999));
        IC = GetComponent<InteractableController>();
        ButtonIC = button.GetComponent<InteractableController>();
    }
    private void Update() {

        bool EPressed = false;

        if (Input.GetKeyDown(KeyCode.E))
        {
            EPressed = true;
        }

        if (IC.IsActivated || ButtonIC.IsActivated)
        {
            buttonShadow.SetActive(true);

            if (EPressed == true)
            {

                if (isactive)
                {
                    button.transform.localPosition = buttonPositionA;
                    isactive = false;
                    AC.Activated = false;
                }
                else
                {
                    button.transform.localPosition = buttonPositionB;
                    isactive = true;
                    AC.Activated = true;
                }
                Meminstance += 1;
                // After a rewind the key can already exist, so Add throws ArgumentException and
                // the entry is overwritten instead; entries at higher keys are left as they were.
                try
                {
                    memory.Add(Meminstance, new memnode(player.transform.position.x, memory[Meminstance - 1].time, 999));
                }catch(ArgumentException)
                {

                    memory[Meminstance] = new memnode(player.transform.position.x, memory[Meminstance - 1].time, 999);
                }
                // Links the previous entry forward: pressing at x = 5 from index 0 makes entry 0's
                // NextSwitch 5.
                memory[Meminstance-1].NextSwitch = memory[Meminstance].time;
            }

        }
        else
        {
            buttonShadow.SetActive(false);
        }
        Debug.Log("lastswitch " + memory[Meminstance].lastSwitch);
        Debug.Log("Nextswitch " + memory[Meminstance].NextSwitch);

        // Rewind: with entry 1 at time 5, moving to x = 4 drops back to index 0 and flips the
        // button back; index 0 is never left downward.
        if (player.transform.position.x < memory[Meminstance].time && Meminstance != 0)
        {

            Meminstance -= 1;
            if (isactive)
            {
                button.transform.localPosition = buttonPositionA;
                isactive = false;
                AC.Activated = false;
            }
            else
            {
                button.transform.localPosition = buttonPositionB;
                isactive = true;
                AC.Activated = true;
            }

        }


        // Replay: from index 0 with NextSwitch 5, reaching x = 5 steps to index 1 and flips again;
        // the 999 check stops stepping past the last recorded toggle.
        if (player.transform.position.x >= memory[Meminstance].NextSwitch && memory[Meminstance].NextSwitch != 999)
        {

            Debug.Log("gf");
            Meminstance += 1;
            if (isactive)
            {
                button.transform.localPosition = buttonPositionA;
                isactive = false;
                AC.Activated = false;
            }
            else
            {
                button.transform.localPosition = buttonPositionB;
                isactive = true;
                AC.Activated = true;
            }

        }
    }

}
