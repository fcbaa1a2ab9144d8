using UnityEngine;

/// <summary>
/// Present in the scene while the tutorial runs.
/// </summary>
public class TutorialController : MonoBehaviour
{
    public static TutorialController Instance;

    public bool attackStepAdded;

    private void Awake()
    {
        Instance = this;
    }

    private void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// Adds the tutorial's attack step, taken when the player attacks a mission during the tutorial.
    /// </summary>
    public void AddTutorialAttackController()
    {
        attackStepAdded = true;
    }
}
