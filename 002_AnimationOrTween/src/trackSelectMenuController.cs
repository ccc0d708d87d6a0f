/*
 * Drives a track selection screen. It fills a mudMenu with seven entries, draws lock badges with
 * immediate-mode GUI, and turns a picked entry into a saved track index plus a scene load through
 * sceneLoader. Per-track lock codes are read from PlayerPrefs into lockStatus, which OnGUI maps to
 * one of three badge textures. initMenu builds the menu and finds the megaMenu, which is used to
 * hide menus before loading and to go back.
 */
using UnityEngine;

public class trackSelectMenuController : MonoBehaviour
{

    public mudMenu trackSelectMenu;

    public sceneLoader _sceneLoader;

    public Texture2D trackPreview;

    public GameObject tracksUI;
    public GameObject track2UI;
    public GameObject track3UI;
    public GameObject track4UI;
    public GameObject track5UI;
    public GameObject track6UI;
    public GameObject track7UI;
    public GameObject track8UI;

    public GameObject track8Container;
    public GameObject track9UI;
    public GameObject backUI;
    public Texture lockDif;
    public Texture lockTime;
    public Texture lockDist;

    private megaMenu mainMenuRef;
    private int theCurrentMenu = 0;

    private int theCurrentItem = 0;
    private bool isLocked = false;

    private int lockStatus = 0;

    //0 = no lock
    //1 = difficulty
    //2 = time
    //3 = distance

    private int numTotalElement = 0;

    public void initMenu()
    {
        setMenu(0);
        // Writes 1 under the jg.Hi() key on every initialisation.
        PlayerPrefs.SetInt(jg.Hi(), 1);
        // Only the lockStatus side effect is used here; the return value is dropped.
        checkLock(0);
        // initMenu must run before optionTaken, which dereferences mainMenuRef.
        mainMenuRef = (megaMenu)FindObjectOfType(typeof(megaMenu));
    }


    void OnGUI()
    {

        // GUI coordinates are laid out for 800 by 600; on a 1600 by 900 screen, a 64-pixel badge
        // is drawn 128 wide and 96 high.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 800.0f, Screen.height / 600.0f, 1));
        if (isLocked)
        {
            // The entry whose index equals numTotalElement is exempt from the lock, both when
            // drawing and when selecting.
            if (theCurrentItem != numTotalElement)
            {
                GUI.DrawTexture(new Rect(350, 165, 128, 256), trackPreview);
            }
        }

        // Codes 1 to 3 each pick a badge; 0 and any other value draw nothing.
        if (lockStatus == 1)
        {
            GUI.DrawTexture(new Rect(680, 120, 64, 64), lockDif);
        }
        else if (lockStatus == 2)
        {
            GUI.DrawTexture(new Rect(680, 120, 64, 64), lockTime);
        }
        else if (lockStatus == 3)
        {
            GUI.DrawTexture(new Rect(680, 120, 64, 64), lockDist);
        }

    }


    /// <summary>
    /// Reads aTrack's lock code into lockStatus, where a missing key reads as 0 (no lock). It
    /// returns false on every path, so isLocked is false after any call.
    /// </summary>
    bool checkLock(int aTrack)
    {

        lockStatus = PlayerPrefs.GetInt(jg.EZ() + aTrack);
        Debug.Log(jg.HJ() + lockStatus + jg.Hj() + aTrack);

        return false;
    }

    public void ResetCurrentItem(int theItem)
    {
        Debug.Log(jg.fT() + theItem);
        theCurrentItem = theItem;
        // Stores numTotalElement - 1, which is 6 after setMenu(0) but -1 if called before any menu
        // was built.
        PlayerPrefs.SetInt(jg.HK(), numTotalElement - 1);
        isLocked = checkLock(theItem);
    }

    public void setMenu(int aMenu)
    {
        theCurrentMenu = aMenu;

        switch (aMenu)
        {

            case 0:
                trackSelectMenu.Init();

                // This GameObject is handed to the menu as its callback target.
                trackSelectMenu.setCallback(this.gameObject);

                trackSelectMenu.setMenuOffset(0);

                trackSelectMenu.addItem(jg.Hk(), 70, tracksUI);

                trackSelectMenu.addItem(jg.HL(), 380, track2UI);
                trackSelectMenu.addItem(jg.Hl(), 650, track3UI);
                trackSelectMenu.addItem(jg.HM(), 960, track4UI);
                trackSelectMenu.addItem(jg.Hm(), 1450, track5UI);
                trackSelectMenu.addItem(jg.HN(), 1820, track6UI);
                trackSelectMenu.addItem(jg.Hn(), 2170, track7UI);

                // Kept equal by hand to the number of addItem calls above.
                numTotalElement = 7;
                break;
        }
    }

    /// <summary>
    /// whichNum 0 to 5 saves that index under the jg.FF() key and loads its scene; 6 goes back to
    /// main menu page 1; any other value does nothing.
    /// </summary>
    private void optionTaken(int whichNum)
    {
        Debug.Log(jg.HO() + whichNum + jg.Ho() + theCurrentMenu);

        // since we don't have a good way of mapping
        // tracks to track numbers, we currently
        // have in our buttons, we make sure the buttons
        // aren't locked before we do anything
        if (isLocked)
        {
            if (theCurrentItem != numTotalElement)
            {
                return;
            }
        }

        switch (whichNum)
        {

            case 0:
                mainMenuRef.hideAll();
                PlayerPrefs.SetInt(jg.FF(), 0);
                _sceneLoader.LoadLevel(jg.HP());
                break;

            case 1:
                mainMenuRef.hideAll();
                PlayerPrefs.SetInt(jg.FF(), 1);
                _sceneLoader.LoadLevel(jg.Hp());
                break;

            case 2:
                mainMenuRef.hideAll();
                PlayerPrefs.SetInt(jg.FF(), 2);
                _sceneLoader.LoadLevel(jg.HQ());
                break;

            case 3:
                mainMenuRef.hideAll();
                PlayerPrefs.SetInt(jg.FF(), 3);
                _sceneLoader.LoadLevel(jg.Hq());
                break;

            case 4:
                mainMenuRef.hideAll();
                PlayerPrefs.SetInt(jg.FF(), 4);
                _sceneLoader.LoadLevel(jg.HR());
                break;

            case 5:
                mainMenuRef.hideAll();
                PlayerPrefs.SetInt(jg.FF(), 5);
                _sceneLoader.LoadLevel(jg.Hr());
                break;

            // back button
            case 6:
                mainMenuRef.setMenu(1);
                break;

        }

    }


}
