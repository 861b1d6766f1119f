/*
 * Drives the main menu. On start it wires each child button of the level panel to record its index
 * as the chosen level, and it colours or locks each button from the saved completed-level count.
 * Public handlers load a named level scene and ask one of four ad managers to show an
 * interstitial. A second panel slides in and out through an animator.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using UnityEngine.SocialPlatforms;



public class MainMenu : MonoBehaviour
{
    public GameObject Imagelevel2;
    public Animator Image2Animator;
    public Transform levelPanel;
	
	public Text goldText;
	private int ActiveColorIndex;
	Vector3 desiredMenuPosition;
	
	public AnimationCurve entringZoomCurve;
	float zoomDuration = 3f;
	float fadeInSpeed = 0.33f;
	bool isEntringLevel;
	float zoomTransition;
	CanvasGroup fadeGroup;

	public RectTransform menuContainer;
	private void Start()
	{
		InitLevel();
		// Takes whichever CanvasGroup FindObjectOfType returns first, so the scene's group layout
		// decides which one is used.
		fadeGroup = FindObjectOfType<CanvasGroup>();
		
	}
	
	private void FixedUpdate()
	{
		
	}
	
	/// <summary>
	/// Children of levelPanel are indexed in hierarchy order, so the first child is level 0. When
	/// the panel is unassigned it returns early and no button gets a listener.
	/// </summary>
	void InitLevel()
	{
		if(levelPanel == null)
		{
			Debug.Log("nothing Asign the color panel in the inspector");
			return;
		}
		
		int i = 0;
		
		foreach( Transform t in levelPanel)
		{
			// Copies the counter so each click lambda keeps its own index. Capturing i directly
			// would make every button report the final count after the loop.
			int currentIndex = i;
			
			Button b = t.GetComponent<Button>();
			b.onClick.AddListener( () => OnLevelSelect(currentIndex));
			
			Image image = t.GetComponent<Image>();
			
			// With completedLevel 2, children 0 and 1 turn white, child 2 turns grey but stays
			// clickable, and children 3 onward turn grey and are disabled.
			if(i <= SaveManger.Instance.state.completedLevel)
			{
				if (i == SaveManger.Instance.state.completedLevel)
				{
					image.color = Color.grey;
				}
				else
				{
					image.color = Color.white;
				}
				
			}
			else 
			{
				b.interactable = false;
				image.color = Color.gray;
				
			}
			
			i++;
		}
		
	}
	public void activelevel2()
    {
		// The panel is activated before Play because an Animator on an inactive object does not
		// run.
		Imagelevel2.SetActive(true);
		Image2Animator.Play("SlideIn");

	}
	public void Deactivelevel2()
    {
		Image2Animator.Play("SlideOut");
		Imagelevel2.SetActive(false);
	}
   
	void OnLevelSelect(int currentIndex)
	{
		// Only records the choice on the shared Manager and raises isEntringLevel; no scene is
		// loaded here.
		Manager.Instance.currentLevel = currentIndex;
		isEntringLevel = true;
		Debug.Log("Selecting level : " + currentIndex);
	}
	/// <summary>
	/// LoadScene finishes on a later frame, so the ad call after it still runs in this one.
	/// </summary>
	public void loadreset()
	{
		SceneManager.LoadScene("reset");
		AdManager.Instance.show();
	}
	/// <summary>
	/// Levels rotate through the ad managers by level number modulo 4. Remainder 1 uses AdManager1,
	/// 2 uses AdManager2, 3 uses AdManager3 and 0 uses AdManager; for example, 14 leaves remainder
	/// 2, giving AdManager2.
	/// </summary>
	public void Level1()
    {
		SceneManager.LoadScene("level1");
		AdManager1.Instance.show1();
	}
	/// <summary>
	/// show2 only attempts an ad on every second call after its counter exists, so levels routed
	/// here see fewer ads than those routed to AdManager3.
	/// </summary>
	public void Level2()
	{
		SceneManager.LoadScene("level2");
		AdManager2.Instance.show2();
	}
	public void Level3()
	{
		SceneManager.LoadScene("level3");
		AdManager3.Instance.show3();
	}
	public void Level4()
	{
		SceneManager.LoadScene("level4");
		AdManager.Instance.show();
	}
	public void Level5()
	{
		SceneManager.LoadScene("level5");
		AdManager1.Instance.show1();
	}
	public void Level6()
	{
		SceneManager.LoadScene("level6");
		AdManager2.Instance.show2();
	}
	public void Level7()
	{
		SceneManager.LoadScene("level7");
		AdManager3.Instance.show3();
	}
	public void Level8()
	{
		SceneManager.LoadScene("level8");
		AdManager.Instance.show();
	}
	public void Level9()
	{
		SceneManager.LoadScene("level9");
		AdManager1.Instance.show1();
	}
	public void Level10()
	{
		SceneManager.LoadScene("level10");
		AdManager2.Instance.show2();
	}
	public void Level11()
	{
		SceneManager.LoadScene("level11");
		AdManager3.Instance.show3();
	}
		public void Level12()
	{
		SceneManager.LoadScene("level12");
		AdManager.Instance.show();
	}
		public void Level13()
	{
		SceneManager.LoadScene("level13");
		AdManager1.Instance.show1();
	}
	
	public void Level14()
	{
		SceneManager.LoadScene("level14");
		AdManager2.Instance.show2();
	}
	
	public void Level15()
	{
		SceneManager.LoadScene("level15");
		AdManager3.Instance.show3();
	}
   
   public void Level16()
    {
		SceneManager.LoadScene("level16");
		AdManager.Instance.show();
	}
	
	public void Level17()
	{
		SceneManager.LoadScene("level17");
		AdManager1.Instance.show1();
	}
	
	public void Level18()
	{
		SceneManager.LoadScene("level18");
		AdManager2.Instance.show2();
	}
	
	 public void Level19()
	{
		SceneManager.LoadScene("level19");
		AdManager3.Instance.show3();
	}

   public void Level20()
	{
		SceneManager.LoadScene("level20");
		AdManager.Instance.show();
	}
	
	

	public void Level21()
	{

		SceneManager.LoadScene("level21");
		AdManager1.Instance.show1();
	}
	public void Level22()
	{
		SceneManager.LoadScene("level22");
		AdManager2.Instance.show2();
	}

	public void Level23()
	{

		SceneManager.LoadScene("level23");
		AdManager3.Instance.show3();
	}

	public void Level24()
	{
		SceneManager.LoadScene("level24");
		AdManager.Instance.show();
	}
	

	public void Level25()
	{

		SceneManager.LoadScene("level25");
		AdManager1.Instance.show1();
	}
	

	public void Level26()
	{
		SceneManager.LoadScene("level26");
		AdManager2.Instance.show2();
	}
	
	public void Level27()
	{
		SceneManager.LoadScene("level27");
		AdManager3.Instance.show3();
	}
	
	public void Level28()
	{
		SceneManager.LoadScene("level28");
		AdManager.Instance.show();
	}

	public void Level29()
	{

		SceneManager.LoadScene("level29");
		AdManager1.Instance.show1();
	}
	

	public void Level30()
	{
		SceneManager.LoadScene("level30");
		AdManager2.Instance.show2();
	}
	

	public void Level31()
	{
		SceneManager.LoadScene("level31");
		AdManager3.Instance.show3();
	}
	
	public void Level32()
	{
		SceneManager.LoadScene("level32");
		AdManager.Instance.show();
	}


	public void Level33()
	{

		SceneManager.LoadScene("level33");
		AdManager1.Instance.show1();
	}
	
	
	public void Level34()
	{
		SceneManager.LoadScene("level34");
		AdManager2.Instance.show2();
	}
	

	public void Level35()
	{
		SceneManager.LoadScene("level35");
		AdManager3.Instance.show3();
	}
	
	public void Level36()
	{
		SceneManager.LoadScene("level36");
		AdManager.Instance.show();
	}
	

	public void Level37()
	{

		SceneManager.LoadScene("level37");
		AdManager1.Instance.show1();
	}
	

	public void Level38()
	{
		SceneManager.LoadScene("level38");
		AdManager2.Instance.show2();
	}
	
	public void Level39()
	{
		SceneManager.LoadScene("level39");
		AdManager3.Instance.show3();
	}
	
	public void Level40()
	{
		SceneManager.LoadScene("level40");
		AdManager.Instance.show();
	}

	/// <summary>
	/// Last level handler here; 41 leaves remainder 1, hence AdManager1.
	/// </summary>
	public void Level41()
	{

		SceneManager.LoadScene("level41");
		AdManager1.Instance.show1();
	}
	/// <summary>
	/// Application.Quit has no effect when running inside the Unity editor.
	/// </summary>
	public void Quit()
    {
		Application.Quit();
    }
}
