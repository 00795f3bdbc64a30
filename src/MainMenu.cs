/*
 * Builds the in-game overlay UI from a Flash clip, waits for the start button, then counts
 * distance while the character runs and ends the run. Start finds the character's charMovement and
 * the game-over trigger, builds the menu, and asks Chartboost to cache and show a main-menu
 * interstitial. Update reads the flags those two components expose. It raises the score while
 * isGame is on and isLose is off, and fades a one-time guide in and out. When the trigger reports
 * game over, it stores the best score in PlayerPrefs and reloads scene 0.
 */
using UnityEngine;
using System;

using pumpkin.display;
using pumpkin.text;
using pumpkin.events;
using pumpkin.geom;
using pumpkin.ex;

using ChartboostSDK;

public class MainMenu : MonoBehaviour
{
    private Stage myStage;
    private MovieClip myUI;
    private TextField txt;
    private MovieClip title;
    private MovieClip cover;
    private MovieClip startBtn;
    private MovieClip guides;

    private GameObject mainChar;
    private GameObject gameOverObj;
    private GameOverTrig gameOverTrig;
    private charMovement charMov;
    private int score;
    private int countSc;
    private int bestScore;
    private bool hasRecord;
    private bool hasTuto;
    private int countTuto;

    // Use this for initialization
    void Start()
    {

        // Without the overlay camera there is no stage, so setup stops here and none of the fields
        // below are assigned.
        if (MovieClipOverlayCameraBehaviour.instance == null)
        {
            return;
        }
        myStage = MovieClipOverlayCameraBehaviour.instance.stage;

        //Add Main Char 
        mainChar = GameObject.Find("Char");
        charMov = mainChar.GetComponent<charMovement>();

        //Add Trigger
        gameOverObj = GameObject.Find("gameOverTrig");
        gameOverTrig = gameOverObj.GetComponent<GameOverTrig>();

        //Add Game Menu
        AddGameMenu();

        

        Chartboost.cacheInterstitial(CBLocation.MainMenu);
        Chartboost.showInterstitial(CBLocation.MainMenu);
    }

    // Update is called once per frame
    void Update()
    {

        if (charMov.isGame && !charMov.isLose)
        {
            // countSc counts running frames and reaches 11 on the eleventh one, then resets and
            // adds 1M. The score therefore grows by one every 11 frames, about 5.5 per second at
            // 60 fps.
            countSc++;
            if (countSc > 10)
            {
                countSc = 0;
                score += 1;
                txt.text = score + "M";
            }
        }
        if (gameOverTrig.isGameOver)
        {
            hasRecord = true;
            // GetInt returns 0 when no best score has been saved yet, so any positive first score
            // becomes the record.
            bestScore = PlayerPrefs.GetInt("BestScore");
            if (score > bestScore)
            {
                PlayerPrefs.SetInt("BestScore", score);
                bestScore = score; 
            }

            // Reloading scene 0 restarts the whole run.
            Application.LoadLevel(0);
        }

        if ( !hasTuto && charMov.isGame && !charMov.isLose)
        {
            countTuto++;
            
            // The fade follows a frame timeline. At frame 30 the guide appears fully transparent,
            // and frames 31–99 add 0.02 each (69 steps, 1.38 in total). Frames 100–150 hold, and
            // frames 151–179 subtract 0.12 each. Frame 180 matches no branch. From frame 181 the
            // guide is hidden and hasTuto stops the counting.
            if (countTuto == 30)
            {
                guides.visible = true;
                guides.alpha = 0;
            }
            else if (countTuto > 30 && countTuto < 100)
            {
                guides.alpha += 0.02f;
            }
            else if (countTuto > 150 && countTuto < 180)
            {
                guides.alpha -= 0.12f;

            }
            else if (countTuto > 180)
            {
                guides.visible = false;
                guides.mouseEnabled = false;
                hasTuto = true;
            }
            
        }
    }

    #region Event handler
    private void onEnterGenericBtn(CEvent evt)
    {
        MovieClip target = evt.currentTarget as MovieClip;
        // Enter and press enlarge the clip to 1.2x, while leave and release restore it, so
        // pressing and releasing a button makes it bounce.
        target.scaleX = 1.2f;
        target.scaleY = 1.2f;
    }

    private void onExitGenericBtn(CEvent evt)
    {
        MovieClip target = evt.currentTarget as MovieClip;
        target.scaleX = 1f;
        target.scaleY = 1f;
    }

    private void onClickStartBtn(CEvent evt)
    {
        // Setting isGame lets charMovement start running and reading jumps, and lets Update begin
        // scoring.
        charMov.isGame = true;
        score = 0;

        HideMC(title);
        HideMC(startBtn);
        HideMC(cover);
    }
    #endregion

    #region private method
    #region Add and Remove UI
    private void AddGameMenu()
    {

        // Children are looked up by instance name. "as" gives null if a child is missing or has
        // another type, and FixMCLoc and AddListener would then fail.
        myUI = new MovieClip("Art/UI01.swf:All");
        myStage.addChild(myUI);        
		
		txt = myUI.getChildByName("txt") as TextField;
        startBtn = myUI.getChildByName("startBtn") as MovieClip;
        title = myUI.getChildByName("title") as MovieClip;
        cover = myUI.getChildByName("cover") as MovieClip;
        
        guides = myUI.getChildByName("guides") as MovieClip;

        // Keeps the character still until the start button is released.
        charMov.isGame = false;
        FixMCLoc();
        AddListener();
    }
    #endregion
    #region add and remove Listener
    private void AddListener()
    {
        AddHoverBtnEvent(startBtn);
        // MOUSE_UP thus has two listeners on the start button: the scale reset added by
        // AddHoverBtnEvent and the start handler.
        startBtn.addEventListener(pumpkin.events.MouseEvent.MOUSE_UP, onClickStartBtn);
    }

    private void AddHoverBtnEvent(MovieClip tar)
    {
        tar.addEventListener(pumpkin.events.MouseEvent.MOUSE_ENTER, onEnterGenericBtn);
        tar.addEventListener(pumpkin.events.MouseEvent.MOUSE_DOWN, onEnterGenericBtn);
        tar.addEventListener(pumpkin.events.MouseEvent.MOUSE_LEAVE, onExitGenericBtn);
        tar.addEventListener(pumpkin.events.MouseEvent.MOUSE_UP, onExitGenericBtn);
    }
    #endregion
    #region Add and Remove methods
    private void FixMCLoc()
    {
        // Centres the text horizontally. Until the run starts it shows the saved best score, which
        // Update later replaces with the current distance.
        txt.x = Screen.width / 2 - txt.width / 2f;
        txt.y = 20;

        txt.text = PlayerPrefs.GetInt("BestScore") + "M";

        title.x = Screen.width / 2;
        startBtn.x = Screen.width / 2;

        // The title sits 100 pixels plus the text height below the top. The start button is placed
        // its own height plus 110 pixels above the screen bottom.
        title.y = 50 + txt.height + 50;
        startBtn.y = Screen.height - startBtn.height - 110;

        // The guide stays hidden until the tutorial fade in Update shows it.
        HideMC(guides);
        guides.x = Screen.width / 2;
        guides.y = txt.y + guides.height + 40;
    }

    private void HideMC(MovieClip tar)
    {
        // Disabling mouse input as well keeps hidden clips from receiving the hover and click
        // events.
        tar.visible = false;
        tar.mouseEnabled = false;
        tar.mouseChildrenEnabled = false;
    }

    private void ShowMC(MovieClip tar)
    {
        tar.visible = true;
        tar.mouseEnabled = true;
        tar.mouseChildrenEnabled = true;
    }
    #endregion
    #endregion
}
