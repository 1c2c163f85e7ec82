using UnityEngine;

/// <summary>
/// The mechanism a lever drives; OtherButton sets Activated when it flips, undoes or redoes.
/// </summary>
public class ActivationController : MonoBehaviour
{
    public bool Activated;
}
