using UnityEngine;

/// <summary>
/// Saved progress, which MainMenu unlocks its level buttons by. It persists across scene loads.
/// </summary>
public class SaveManger : MonoBehaviour
{
    public SaveState state;
    public static SaveManger Instance { get; set; }

    private void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        state = new SaveState();
        state.completedLevel = PlayerPrefs.GetInt("completedLevel");
    }
}

public class SaveState
{
    public int completedLevel;
}
