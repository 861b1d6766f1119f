using UnityEngine;

/// <summary>
/// The game scene's level-clear panels. It belongs to that scene, so it does not persist.
/// </summary>
public class MenuPanels : MonoBehaviour
{
    public GameObject Imagelevel1;
    public GameObject Imagelevel2;
    public GameObject Imagelevel3;
    public Animator Image1Animator;
    public Animator Image2Animator;
    public Animator Image3Animator;
    public static MenuPanels Instance { get; set; }

    private void Awake()
    {
        Instance = this;
    }

    public void activelevel1()
    {
        Imagelevel1.SetActive(true);
        Image1Animator.Play("SlideIn");
    }

    public void activelevel2()
    {
        Imagelevel2.SetActive(true);
        Image2Animator.Play("SlideIn");
    }

    public void activelevel3()
    {
        Imagelevel3.SetActive(true);
        Image3Animator.Play("SlideIn");
    }
}
