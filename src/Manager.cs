using UnityEngine;

/// <summary>
/// Holds the level chosen in the main menu; persists across scene loads, so the level's scene can read it.
/// </summary>
public class Manager : MonoBehaviour
{
    public int currentLevel;
    public static Manager Instance { get; set; }

    private void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
