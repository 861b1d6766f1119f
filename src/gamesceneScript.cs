/*
 * Buttons forward to MenuPanels, and exitScene asks three ad managers to show before returning to
 * MainMenu.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class gamesceneScript : MonoBehaviour
{
    public void clear1()
    {
        MenuPanels.Instance.activelevel1();
    }
    public void clear2()
    {
        MenuPanels.Instance.activelevel2();

    }

    public void clear3()
    {
        MenuPanels.Instance.activelevel3();
    }
   
    public void exitScene()
    {
        
        AdManager.Instance.show();
        AdManager1.Instance.show1();
        // This call advances the AdManager2 counter even when no ad appears.
        AdManager2.Instance.show2();
        SceneManager.LoadScene("MainMenu");
    }
}
