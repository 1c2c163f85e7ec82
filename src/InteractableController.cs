using UnityEngine;

/// <summary>
/// Tells whether the player is within reach of this object along x.
/// </summary>
public class InteractableController : MonoBehaviour
{
    [SerializeField] private float range = 1;

    private GameObject player;
    public bool IsActivated { get; private set; }

    private void Start() {
        player = GameObject.FindGameObjectWithTag("Player");
    }
    private void Update() {
        IsActivated = Mathf.Abs(player.transform.position.x - transform.position.x) <= range;
    }
}
