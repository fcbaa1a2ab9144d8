using UnityEngine;

/// <summary>
/// The tutorial's attack step: on the tutorial while the player makes the tutorial attack.
/// </summary>
public class TutorialAttackController : MonoBehaviour
{
}
