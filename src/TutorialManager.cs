/*
 * Runs a scripted tennis tutorial as a numbered sequence of steps: tutorial_Count picks a case in
 * TurotialText, and Update calls it every frame unless the step is waiting for a click. Dialogue
 * steps fill the speech bubble in one of three languages and clear isPlay, so the next mouse click
 * moves the count on by one. Action steps leave isPlay set and poll each frame until a distance
 * test or a coroutine moves the count on. Demo steps have player2 serve through Player2Serve,
 * steer player1 to the ball and press the shot for it. Practice steps hand control back and let
 * ServeWait schedule one serve. The final step marks the tutorial cleared, saves and asks the game
 * manager to return to the main screen.
 */
using UnityEngine;
using System.Collections;

public class TutorialManager : MonoBehaviour
{
    /// <summary>
    /// Shown on dialogue steps and hidden on action steps, so the speech overlay is out of the way
    /// while the player moves or watches a demo.
    /// </summary>
    public GameObject ui_Tutorial;
    public GameObject ui_Character;
    /// <summary>
    /// Highlight ring placed over the control being taught; each lesson sets its position and scale
    /// again, because earlier lessons leave it elsewhere.
    /// </summary>
    public GameObject ui_Circle;
    public GameObject ui_Stick;
    /// <summary>
    /// Touch prompt; it is switched on and then hidden 0.2 s later by HideTouch, so it flashes once
    /// for each scripted button press.
    /// </summary>
    public GameObject ui_Touch;
    /// <summary>
    /// Speech bubble; from the serve lesson on it is moved and mirrored to sit beside the character
    /// on the left.
    /// </summary>
    public GameObject ui_Bubble;

    /// <summary>
    /// Score and name displays of a normal match; Start hides all four because the tutorial does
    /// not use them.
    /// </summary>
    public GameObject ui_Player1Point;
    public GameObject ui_Player2Point;
    public GameObject ui_Player1Name;
    public GameObject ui_Player2Name;

    /// <summary>
    /// Both players are driven only through SendMessage by method name (ButtonClick, SetSpeed,
    /// PlayerMoveControl and others), so a renamed receiver fails only at run time.
    /// </summary>
    public GameObject player1;
    public GameObject player2;
    /// <summary>
    /// Found by name in Awake; the demo steps use it only to measure player1's distance to the
    /// ball.
    /// </summary>
    GameObject ball;
    /// <summary>
    /// Receives the match-flow messages (ServeChange, SetScreenChange, NextMission,
    /// MissionCountReset, SetClick, GoMain).
    /// </summary>
    GameObject playManager;

    /// <summary>
    /// Speech bubble text, rewritten on every dialogue step.
    /// </summary>
    public UILabel bubble1_Text;
    public UILabel touch_Text;
    /// <summary>
    /// Score label reused as the lesson title (MOVE, SERVE, SMASH ...), shrunk in Start.
    /// </summary>
    public UILabel score_Text;

    /// <summary>
    /// Current step, starting at 0. Counts with no case (8, 12, 15, 18, 21, 23 ...) make
    /// TurotialText do nothing, so the tutorial rests there until a coroutine or a message changes
    /// the count.
    /// </summary>
    int tutorial_Count;

    /// <summary>
    /// Local positions for the guide character: right side for the movement lesson, left side from
    /// the serve lesson on, when the controls on the right are highlighted.
    /// </summary>
    Vector3 character_Left;
    Vector3 character_Right;

    /// <summary>
    /// True means the current step runs every frame; false means a dialogue step is waiting for the
    /// next click.
    /// </summary>
    bool isPlay;
    /// <summary>
    /// While true, clicks are ignored and the current step keeps running each frame.
    /// </summary>
    bool isPopup;

    /// <summary>
    /// Target marker for the movement lesson, created in Start and destroyed in case 7.
    /// </summary>
    GameObject moveArrow;

    /// <summary>
    /// Set through SetLeft; read only by Player2Serve during the sliding demo to pick player2's
    /// serve angle.
    /// </summary>
    bool isLeft;

    /// <summary>
    /// Speed given to player1 during demos; practice steps reset it to 1.
    /// </summary>
    int playerSpeed = 10;
    /// <summary>
    /// When player1 comes within this many world units of the ball in a demo step, the scripted
    /// shot is triggered.
    /// </summary>
    float playerSmashDistance = 3.5f;
    float textPosition = -100;

    /// <summary>
    /// Cached in case 0; every later step that enables or stops player movement relies on that case
    /// having run first.
    /// </summary>
    JoystickFloat joyStick;

    /// <summary>
    /// Awake runs before Start, so both references exist before the first step. GameObject.Find
    /// returns null if no active object has that exact name.
    /// </summary>
    void Awake()
    {
        playManager = GameObject.Find("0_game_manager");
        ball = GameObject.Find("3_ball_play");
    }

    /// <summary>
    /// Sets up the first step, creates the arrow marker and localises the title.
    /// </summary>
    void Start()
    {
        // Starting with isPlay true lets the first Update run case 0 without a click.
        isPlay = true;
        isPopup = false;

        character_Left = new Vector3(-325f, -140f, -100f);
        character_Right = new Vector3(345f, -140f, -100f);

        touch_Text.text = "";

        // Resources.Load returns null if nothing is found at this path, and Instantiate would then
        // throw, so the prefab must stay under a Resources folder at this path.
        GameObject moveArrow_Prefab = Resources.Load("Prefab/GamePlay/MoveArrow") as GameObject;
        moveArrow = Instantiate(moveArrow_Prefab) as GameObject;
        moveArrow.name = "MoveArrow";
        // Kept hidden until step 2 shows it.
        moveArrow.SetActive(false);

        ui_Player1Point.SetActive(false);
        ui_Player2Point.SetActive(false);
        ui_Player1Name.SetActive(false);
        ui_Player2Name.SetActive(false);

        // Any language value other than ENGLISH or KOREAN falls through to the Japanese text;
        // every language check in this class follows the same pattern.
        if (GameManager.language == "ENGLISH") {
            score_Text.text = "TUTORIAL";
        } else if (GameManager.language == "KOREAN") {
            score_Text.text = "튜토리얼";
        } else {
            score_Text.text = "チュートリアル";
        }

        // Shrinks the title label; the lesson titles set later keep this scale.
        score_Text.transform.localScale = new Vector3(0.05f, 0.05f, 1f);

        Debug.Log("튜토리얼 준비 완료");
    }

    /// <summary>
    /// No caller in this class; Unity's SendMessage can still invoke private methods like this one
    /// by name.
    /// </summary>
    void SetPopup(bool popup)
    {
        isPopup = popup;
    }

    /// <summary>
    /// Each frame either waits for a click or runs the current step. Example: case 1 ends with
    /// isPlay false, so the next frames wait; a click sets isPlay and moves the count to 2, and in
    /// that same frame's else branch is skipped, so case 2 first runs on the following frame.
    /// </summary>
    void Update()
    {
        if (!isPlay && !isPopup)
        {
            // GetMouseButtonDown is true only on the frame the button goes down, so holding the
            // button advances the step once.
            if (Input.GetMouseButtonDown(0))
            {
                isPlay = true;

                // Set isPlay before CountUp so the new step runs from the next frame instead of
                // waiting for another click.
                CountUp();
            }
        }
        else
        {
            // Also reached when a popup is flagged while waiting; the waiting dialogue step then
            // re-runs every frame, rewriting the same text and clearing isPlay again.
            TurotialText();
        }
    }

    /// <summary>
    /// Another private method that can be reached by SendMessage; here it is called only after a
    /// click.
    /// </summary>
    void CountUp()
    {
        tutorial_Count++;
    }

    /// <summary>
    /// Each case is one step. Cases that end with isPlay = false are dialogue steps that wait for a
    /// click. The others run every frame and either wait for a condition or set the count
    /// themselves, often to a count with no case, so that their one-time actions are not repeated.
    /// </summary>
    void TurotialText()
    {
        switch (tutorial_Count)
        {
            case 0:
                // If no object is named MoveControl, Find returns null and this line throws before
                // the tutorial can start.
                joyStick = GameObject.Find("MoveControl").GetComponent<JoystickFloat>();
                // Stops the joystick from moving the player and releases any press; the same pair
                // is used wherever a step takes movement away from the player.
                joyStick.isMoving = false;
                joyStick.OnPress(false);
                ui_Character.SetActive(true);
                ui_Character.transform.localPosition = character_Right;

                if (GameManager.language == "ENGLISH") {
                    // Greets the player by the name of the player1 GameObject.
                    bubble1_Text.text = "HELLO " + player1.name + ".\nMY NAME IS SUZY.\nNOW POCKET TENNIS TUTORIAL\nBEGINS.";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "안녕하세요 " + player1.name + ".\n내 이름은 수지입니다.\n이제 포켓테니스 튜토리얼을 시작합니다.";
                } else {
                    bubble1_Text.text = "こんにちは " + player1.name + "。\n私の名前はスージーです。\nこれでポケットテニスチュートリアルを\n開始します。";
                }
                isPlay = false;
                break;

            case 1:
                ui_Character.SetActive(true);
                ui_Character.transform.localPosition = character_Right;

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "FIRST,\nYOU WILL LEARN HOW TO MOVE.";
                    score_Text.text = "MOVE";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "먼저 이동하는 법을 배울게요.";
                    score_Text.text = "이동";
                } else {
                    bubble1_Text.text = "まず、移動する方法を学ぶでしょう。";
                    score_Text.text = "移動";
                }

                isPlay = false;
                break;

            case 2:
                ui_Character.SetActive(true);

                // Highlights the joystick area at the lower left and places the DRAG label over
                // it.
                ui_Circle.SetActive(true);
                ui_Touch.SetActive(true);

                moveArrow.SetActive(true);
                // First movement target; case 3 measures player1's distance to this point.
                moveArrow.transform.position = new Vector3(-3f, 0.1f, -3f);

                ui_Circle.transform.localPosition = new Vector3(-346.5f, -198f, 0f);
                ui_Character.transform.localPosition = character_Right;
                touch_Text.transform.localPosition = new Vector3(-350f, -193f, 0f);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "GO TO THE AREA MARKED WITH AN\nARROW BY DRAGGING THE\nDIRECTION KEYS ON THE\nLEFT BUTTON.";
                    touch_Text.text = "DRAG";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "왼쪽 하단 방향키를 조작하여\n화면상의 화살표 지역으로 이동하세요.";
                    touch_Text.text = "드래그";
                } else {
                    bubble1_Text.text = "左下のコントローラーを操作して、\n矢印の地域に移動してください。";
                    touch_Text.text = "ドラッグ";
                }

                isPlay = false;
                break;

            // Runs every frame, giving control back to the player and hiding the dialogue until
            // the target is reached.
            case 3:
                joyStick.isMoving = true;

                ui_Tutorial.SetActive(false);
                ui_Touch.SetActive(false);

                // Vector3.Distance measures in 3D, including the 0.1 height of the arrow. Example:
                // player at (-2, 0, -3.5) gives sqrt(1 + 0.01 + 0.25) = 1.12, which is under 1.5
                // and passes.
                if (Vector3.Distance(player1.transform.position, moveArrow.transform.position) < 1.5f)
                {
                    joyStick.isMoving = false;
                    joyStick.OnPress(false);
                    // Jumps to 4 directly, without a click; isPlay is still true, so case 4 runs
                    // on the next frame.
                    tutorial_Count = 4;
                }
                break;

            case 4:
                ui_Tutorial.SetActive(true);
                ui_Character.SetActive(true);

                ui_Circle.SetActive(true);
                ui_Touch.SetActive(true);

                // Moves the marker to the mirrored spot on the other side (x = 3) for the second
                // movement check.
                moveArrow.transform.position = new Vector3(3f, 0.1f, -3f);

                if (GameManager.language == "ENGLISH") {
                    touch_Text.text = "DRAG";
                    bubble1_Text.text = "GOOD JOB!\nNOW GO THERE.";
                } else if (GameManager.language == "KOREAN") {
                    touch_Text.text = "드래그";
                    bubble1_Text.text = "잘했어요.\n이제 다음 화살표 지역으로 이동하세요.";
                } else {
                    touch_Text.text = "ドラッグ";
                    bubble1_Text.text = "やった。\n次の矢印の地域に移動してください。";
                }

                isPlay = false;
                break;

            case 5:
                ui_Tutorial.SetActive(false);
                ui_Touch.SetActive(false);

                joyStick.isMoving = true;

                // Same 1.5 unit test as case 3, now against the new marker position.
                if (Vector3.Distance(player1.transform.position , moveArrow.transform.position) < 1.5f)
                {
                    joyStick.isMoving = false;
                    joyStick.OnPress(false);
                    tutorial_Count = 6;
                }
                break;

            case 6:
                ui_Tutorial.SetActive(true);
                ui_Character.SetActive(true);

                ui_Circle.SetActive(false);
                // Movement lesson is over; the marker is hidden here and destroyed in the next
                // step.
                moveArrow.SetActive(false);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "GOOD JOB!";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "잘했습니다!";
                } else {
                    bubble1_Text.text = "よくやった!";
                }

                isPlay = false;
                break;

            case 7:
                // The marker is destroyed at once; no later step uses moveArrow.
                DestroyImmediate(moveArrow.gameObject);

                ui_Tutorial.SetActive(false);

                Debug.Log("(튜토리얼) 스크린 체인지 메세지 전달");
                // These two messages start the next phase of the match; case 7 sends them only
                // once because it then moves the count to 8.
                playManager.SendMessage("ServeChange");
                playManager.SendMessage("SetScreenChange");

                // 8 has no case, so this step does not repeat.
                tutorial_Count = 8;
                break;

            case 9:
                ui_Tutorial.SetActive(true);
                ui_Character.SetActive(true);

                ui_Circle.SetActive(true);
                ui_Touch.SetActive(true);

                // Moves the highlight and TOUCH label onto the large button at the lower right,
                // and moves the character to the left.
                touch_Text.transform.localPosition = new Vector3(385f, -236f, 0f);
                ui_Circle.transform.localPosition = new Vector3(386f, -237.2f, 0f);
                ui_Circle.transform.localScale = new Vector3(150f, 150f, 1f);
                ui_Character.transform.localPosition = character_Left;
                ui_Bubble.transform.localPosition = new Vector3(0f, -120f, 0f);
                // A negative x scale mirrors the bubble so that it points toward the character on
                // the left side.
                ui_Bubble.transform.localScale = new Vector3(-419f, 164f, 1f);

                // Static shot mode read by code outside this class; each lesson sets its own value
                // (Serve, Nomal, Bally, Lob, Skill, Sliding).
                PlayManager.setSmash = "Serve";

                if (GameManager.language == "ENGLISH") {
                    touch_Text.text = "TOUCH!";
                    bubble1_Text.text = "NOW YOU WILL LEARN\nHOW TO SERVE.\nWHEN THE GAME IS STARTED,\nPUSH THE SMASH BUTTON.";
                    score_Text.text = "SERVE";
                } else if (GameManager.language == "KOREAN") {
                    touch_Text.text = "터치!";
                    bubble1_Text.text = "서브하는 법을 배워볼게요.\n게임을 시작하려면 스매시 버튼을\n누르세요.";
                    score_Text.text = "서브";
                } else {
                    touch_Text.text = "タッチ!";
                    bubble1_Text.text = "サーブする方法を学んでいきます。\nゲームを開始するには、\nスマッシュボタンを\nクリックしてください。";
                    score_Text.text = "サーブ";
                }

                isPlay = false;
                break;

            case 10:
                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "IT WILL MAKE THE BALL FLY HIGH.\nWHEN THE BALL TURNS RED,\nPUSH THE SMASH BUTTON.\nIT WILL SERVE THE BALL.";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "그럼 공을 높이 띄울거예요.\n공이 빨간색으로 변하면 다시 한 번 스매시\n버튼을 누르세요.\n\n먼저 시범을 보여드릴게요.";
                } else {
                    bubble1_Text.text = "これにより、ボールを高く浮かせんです。\nボールが赤色に点灯再びスマッシュ\nボタンをクリックしてください。\n\nまず、モデルを紹介します。";
                }

                isPlay = false;
                break;

            case 11:
                ui_Tutorial.SetActive(false);
                ui_Touch.SetActive(false);

                // Demonstrates the serve with two scripted presses; the coroutine runs alongside
                // the next frames.
                StartCoroutine(Player1Serve());
                // 12 has no case, so the demo starts only once.
                tutorial_Count = 12;
                break;

            case 13:
                ui_Tutorial.SetActive(true);
                ui_Character.SetActive(true);

                ui_Circle.SetActive(false);
                ui_Touch.SetActive(false);

                ui_Character.transform.localPosition = character_Left;
                ui_Bubble.transform.localPosition = new Vector3(0f, -120f, 0f);
                ui_Bubble.transform.localScale = new Vector3(-419f, 164f, 1f);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "MAKING A SUCCESS THREE TIMES,\nYOU WILL GO INTO THE NEXT STEP.";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "서브를 3회 성공하면\n다음 단계로 넘어갈게요.";
                } else {
                    bubble1_Text.text = "サーブを3回成功すると、\n次のステップに行きます。";
                }

                isPlay = false;
                break;

            case 14:
                ui_Tutorial.SetActive(false);
                ui_Touch.SetActive(false);

                // Resets the success counter and sends SetClick with "All"; case 17 sends "None"
                // after the lesson.
                playManager.SendMessage("MissionCountReset");
                playManager.SendMessage("SetClick", "All");
                // 15 has no case; the serve practice runs with no step logic in this class.
                tutorial_Count = 15;
                break;

            case 16:
                ui_Character.SetActive(true);

                ui_Circle.SetActive(false);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "GOOD JOB!";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "잘했습니다!";
                } else {
                    bubble1_Text.text = "よくやった!";
                }

                isPlay = false;
                break;

            case 17:
                ui_Tutorial.SetActive(false);

                Debug.Log("(튜토리얼) 스크린 체인지 메세지 전달");
                // Same messages as case 7, plus NextMission to move the match on to the next
                // lesson.
                playManager.SendMessage("ServeChange");
                playManager.SendMessage("SetScreenChange");

                playManager.SendMessage("NextMission");
                playManager.SendMessage("SetClick", "None");

                tutorial_Count = 18;
                break;

            case 19:
                // Shot mode for the smash lesson.
                PlayManager.setSmash = "Nomal";

                ui_Tutorial.SetActive(true);
                ui_Character.SetActive(true);

                ui_Circle.SetActive(true);
                ui_Touch.SetActive(true);

                touch_Text.transform.localPosition = new Vector3(385f, -236f, 0f);
                ui_Circle.transform.localPosition = new Vector3(386f, -237.2f, 0f);
                ui_Circle.transform.localScale = new Vector3(150f, 150f, 1f);
                ui_Character.transform.localPosition = character_Left;
                ui_Bubble.transform.localPosition = new Vector3(0f, -120f, 0f);
                ui_Bubble.transform.localScale = new Vector3(-419f, 164f, 1f);

                if (GameManager.language == "ENGLISH") {
                    touch_Text.text = "TOUCH!";
                    bubble1_Text.text = "NOW YOU WILL LEARN\nHOW TO SMASH.\nWHEN THE OTHER PLAYER SERVES,\nYOU CAN RETURN IT BY SMASHING.";
                    score_Text.text = "SMASH";
                } else if (GameManager.language == "KOREAN") {
                    touch_Text.text = "터치!";
                    bubble1_Text.text = "스매시 하는 법을 배워볼게요.\n상대가 서브를 하면 스매시로\n받아치면 되요.\n\n먼저 시범을 보여드릴게요.";
                    score_Text.text = "스매시";
                } else {
                    touch_Text.text = "タッチ!";
                    bubble1_Text.text = "スマッシュする方法を学んでいきます。\n相手がサーブをすると、スマッシュで\n受け打てば良いです。\n\nまず、モデルを紹介します。";
                    score_Text.text = "スマッシュ";
                }

                isPlay = false;
                break;

            case 20:
                ui_Tutorial.SetActive(false);
                ui_Touch.SetActive(false);

                // Player2Serve sends its first press right away, but it reads the count only 1.4 s
                // later, when the line below has already set it to 21. It then raises it to 22,
                // which starts the chase in case 22.
                StartCoroutine(Player2Serve());

                // Demo speed is 10, so player1 reaches the ball quickly; the practice steps drop
                // it back to 1.
                player1.SendMessage("SetSpeed", playerSpeed);

                tutorial_Count = 21;
                break;

            case 22:
                // Steers player1 toward the ball on every frame of the demo.
                player1.SendMessage("PlayerMoveControl");

                // Example: a ball 3.2 units away passes the 3.5 test, and the shot fires on that
                // frame.
                if (Vector3.Distance(player1.transform.position, ball.transform.position) < playerSmashDistance)
                {
                    // Count changes first, so the block runs once; 23 has no case, and the demo
                    // rests there.
                    tutorial_Count = 23;

                    ui_Touch.SetActive(true);

                    StartCoroutine(HideTouch());
                    // The press type names the shot being taught; smash uses "Nomal", the same
                    // value as the serve presses.
                    player1.SendMessage("ButtonClick", "Nomal");
                    player1.SendMessage("PlayerMoveEnd");
                }
                break;

            case 24:
                player1.SendMessage("PlayerMoveEnd");
                // Ends the automatic movement and resets player1 after the demo, before the rules
                // are explained.
                player1.SendMessage("PlayerReset");

                ui_Character.SetActive(true);

                ui_Circle.SetActive(false);
                ui_Touch.SetActive(false);

                ui_Character.transform.localPosition = character_Left;
                ui_Bubble.transform.localPosition = new Vector3(0f, -120f, 0f);
                ui_Bubble.transform.localScale = new Vector3(-419f, 164f, 1f);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "MAKING A SUCCESS THREE TIMES,\nYOU WILL GO INTO THE NEXT STEP.";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "스매시를 3번 성공하면\n다음단계로 넘어갈게요.";
                } else {
                    bubble1_Text.text = "スマッシュを3回成功すると、\n次のステップに行きます。";
                }

                isPlay = false;
                break;

            case 25:
                // Gives control back at speed 1 and opens the buttons for the player's own
                // attempts.
                player1.SendMessage("SetSpeed", 1);

                ui_Tutorial.SetActive(false);

                joyStick.isMoving = true;

                playManager.SendMessage("MissionCountReset");
                playManager.SendMessage("SetClick", "All");

                // Set before StartCoroutine: ServeWait reads the count during this call, before
                // its first yield, and serves only if it is 26, 37, 48, 61 or 72.
                tutorial_Count = 26;
                // Schedules one opponent serve after a delay of 1 or 2 seconds.
                StartCoroutine(ServeWait());
                break;

            case 27:
                ui_Character.SetActive(true);

                ui_Circle.SetActive(false);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "GOOD JOB!";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "잘했어요!";
                } else {
                    bubble1_Text.text = "よくやった!";
                }

                isPlay = false;
                break;

            case 28:
                ui_Tutorial.SetActive(false);

                Debug.Log("(튜토리얼) 스크린 체인지 메세지 전달");
                // Unlike case 17, no ServeChange is sent here, so the return lessons keep the
                // server used in the smash lesson.
                playManager.SendMessage("SetScreenChange");

                playManager.SendMessage("NextMission");
                playManager.SendMessage("SetClick", "None");

                // Takes the joystick away again before the next lesson's dialogue.
                joyStick.isMoving = false;
                joyStick.OnPress(false);

                tutorial_Count = 29;
                break;

            case 30:
                // Volley lesson; cases 30 to 39 follow the same order as cases 19 to 28, with a
                // smaller button highlight and "Bally" as the shot.
                PlayManager.setSmash = "Bally";

                ui_Tutorial.SetActive(true);
                ui_Character.SetActive(true);

                ui_Circle.SetActive(true);
                ui_Touch.SetActive(true);

                touch_Text.transform.localPosition = new Vector3(234f, -250f, 0f);
                ui_Circle.transform.localPosition = new Vector3(236f, -250f, 0f);
                ui_Circle.transform.localScale = new Vector3(93f, 93f, 1f);
                ui_Character.transform.localPosition = character_Left;
                ui_Bubble.transform.localPosition = new Vector3(0f, -120f, 0f);
                ui_Bubble.transform.localScale = new Vector3(-419f, 164f, 1f);

                if (GameManager.language == "ENGLISH") {
                    touch_Text.text = "TOUCH!";
                    bubble1_Text.text = "NOW YOU WILL LEARN\nHOW TO VOLLEY.\nWHEN THE OTHER PLAYER SERVES,\nYOU CAN RETURN IT BY VOLLEYING.";
                    score_Text.text = "VOLLEY";
                } else if (GameManager.language == "KOREAN") {
                    touch_Text.text = "터치!";
                    bubble1_Text.text = "발리하는 법을 배워볼게요.\n상대가 서브를 하면 발리로 받아치면 되요.\n\n먼저 시범을 보여드릴게요.";
                    score_Text.text = "발리";
                } else {
                    touch_Text.text = "タッチ!";
                    bubble1_Text.text = "バリする方法を学んでいきます。\n相手がサーブをすると、\nバリで受けて打てば良いです。\n\nまず、モデルを紹介します。";
                    score_Text.text = "バリ";
                }

                isPlay = false;
                break;

            case 31:
                ui_Tutorial.SetActive(false);
                ui_Touch.SetActive(false);

                // Same timing as case 20: Player2Serve finds 32 after 1.4 s and raises it to 33.
                StartCoroutine(Player2Serve());

                player1.SendMessage("SetSpeed", playerSpeed);

                tutorial_Count = 32;
                break;

            case 33:
                player1.SendMessage("PlayerMoveControl");

                if (Vector3.Distance(player1.transform.position, ball.transform.position) < playerSmashDistance)
                {
                    tutorial_Count = 34;

                    ui_Touch.SetActive(true);

                    StartCoroutine(HideTouch());
                    // Fires the volley shot instead of the smash.
                    player1.SendMessage("ButtonClick", "Bally");
                    player1.SendMessage("PlayerMoveEnd");
                }
                break;

            case 35:
                player1.SendMessage("PlayerMoveEnd");
                player1.SendMessage("PlayerReset");

                ui_Character.SetActive(true);

                ui_Circle.SetActive(false);
                ui_Touch.SetActive(false);

                ui_Character.transform.localPosition = character_Left;
                ui_Bubble.transform.localPosition = new Vector3(0f, -120f, 0f);
                ui_Bubble.transform.localScale = new Vector3(-419f, 164f, 1f);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "MAKING A SUCCESS THREE TIMES,\nYOU WILL GO INTO THE NEXT STEP";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "발리를 3회 성공하면\n다음 단계로 넘어갈게요.";
                } else {
                    bubble1_Text.text = "バリを3回成功すると、\n次のステップに行きます。";
                }

                isPlay = false;
                break;

            case 36:
                player1.SendMessage("SetSpeed", 1);

                ui_Tutorial.SetActive(false);

                joyStick.isMoving = true;

                playManager.SendMessage("MissionCountReset");
                playManager.SendMessage("SetClick", "All");

                tutorial_Count = 37;
                StartCoroutine(ServeWait());
                break;

            case 38:
                ui_Character.SetActive(true);

                ui_Circle.SetActive(false);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "GOOD JOB!";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "잘했어요!";
                } else {
                    bubble1_Text.text = "よくやった!";
                }

                isPlay = false;
                break;

            case 39:
                ui_Tutorial.SetActive(false);

                Debug.Log("(튜토리얼) 스크린 체인지 메세지 전달");
                playManager.SendMessage("SetScreenChange");

                playManager.SendMessage("NextMission");
                playManager.SendMessage("SetClick", "None");

                joyStick.isMoving = false;
                joyStick.OnPress(false);

                tutorial_Count = 40;
                break;

            case 41:
                // Lob lesson; cases 41 to 50 repeat the same order with "Lob" as the shot and a
                // highlight at a different button.
                PlayManager.setSmash = "Lob";

                ui_Tutorial.SetActive(true);
                ui_Character.SetActive(true);

                ui_Circle.SetActive(true);
                ui_Touch.SetActive(true);

                touch_Text.transform.localPosition = new Vector3(288f, -136.5f, 0f);
                ui_Circle.transform.localPosition = new Vector3(288f, -136.5f, 0f);
                ui_Circle.transform.localScale = new Vector3(93f, 93f, 1f);
                ui_Character.transform.localPosition = character_Left;
                ui_Bubble.transform.localPosition = new Vector3(0f, -120f, 0f);
                ui_Bubble.transform.localScale = new Vector3(-419f, 164f, 1f);

                if (GameManager.language == "ENGLISH") {
                    touch_Text.text = "TOUCH!";
                    bubble1_Text.text = "NOW YOU WILL LEARN HOW TO LOB.\nWHEN THE OTHER PLAYER SERVES,\nYOU CAN RETURN IT BY LOBBING.";
                    score_Text.text = "LOB";
                } else if (GameManager.language == "KOREAN") {
                    touch_Text.text = "터치!";
                    bubble1_Text.text = "로브하는 법을 배워볼게요.\n상대가 서브를 하면 로브로 받아치면 되요.\n\n먼저 시범을 보여드릴게요.";
                    score_Text.text = "로브";
                } else {
                    touch_Text.text = "タッチ!";
                    bubble1_Text.text = "ローブする方法を学んでいきます。\n相手がサーブをすると、\nローブに受けて打てば良いです。\n\nまず、モデルを紹介します。";
                    score_Text.text = "ローブ";
                }

                isPlay = false;
                break;

            case 42:
                ui_Tutorial.SetActive(false);
                ui_Touch.SetActive(false);

                // Player2Serve finds 43 after 1.4 s and raises it to 44.
                StartCoroutine(Player2Serve());

                player1.SendMessage("SetSpeed", playerSpeed);

                tutorial_Count = 43;
                break;

            case 44:
                player1.SendMessage("PlayerMoveControl");

                if (Vector3.Distance(player1.transform.position, ball.transform.position) < playerSmashDistance)
                {
                    tutorial_Count = 45;

                    ui_Touch.SetActive(true);

                    StartCoroutine(HideTouch());
                    player1.SendMessage("ButtonClick", "Lob");
                    player1.SendMessage("PlayerMoveEnd");
                }
                break;

            case 46:
                player1.SendMessage("PlayerMoveEnd");
                player1.SendMessage("PlayerReset");

                ui_Character.SetActive(true);

                ui_Circle.SetActive(false);
                ui_Touch.SetActive(false);

                ui_Character.transform.localPosition = character_Left;
                ui_Bubble.transform.localPosition = new Vector3(0f, -120f, 0f);
                ui_Bubble.transform.localScale = new Vector3(-419f, 164f, 1f);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "MAKING A SUCCESS THREE TIMES,\nYOU WILL GO INTO THE NEXT STEP";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "로브를 3회 성공하면\n다음단계로 넘어갈게요.";
                } else {
                    bubble1_Text.text = "ローブを3回成功すると、\n次のステップに行きます。";
                }

                isPlay = false;
                break;

            case 47:
                player1.SendMessage("SetSpeed", 1);

                ui_Tutorial.SetActive(false);

                joyStick.isMoving = true;

                playManager.SendMessage("MissionCountReset");
                playManager.SendMessage("SetClick", "All");

                tutorial_Count = 48;
                StartCoroutine(ServeWait());
                break;

            case 49:
                ui_Character.SetActive(true);

                ui_Circle.SetActive(false);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "GOOD JOB!";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "잘했어요!";
                } else {
                    bubble1_Text.text = "よくやった!";
                }

                isPlay = false;
                break;

            case 50:
                ui_Tutorial.SetActive(false);

                Debug.Log("(튜토리얼) 스크린 체인지 메세지 전달");
                playManager.SendMessage("SetScreenChange");

                playManager.SendMessage("NextMission");
                playManager.SendMessage("SetClick", "None");

                joyStick.isMoving = false;
                joyStick.OnPress(false);

                tutorial_Count = 51;
                break;

            case 52:
                // Power shot lesson; the highlight moves to the upper-right button.
                PlayManager.setSmash = "Skill";

                ui_Tutorial.SetActive(true);
                ui_Character.SetActive(true);

                ui_Circle.SetActive(true);

                ui_Circle.transform.localPosition = new Vector3(406f, -92f, 0f);
                ui_Circle.transform.localScale = new Vector3(93f, 93f, 1f);
                ui_Character.transform.localPosition = character_Left;
                ui_Bubble.transform.localPosition = new Vector3(0f, -120f, 0f);
                ui_Bubble.transform.localScale = new Vector3(-419f, 164f, 1f);

                // Fills player1's power gauge so that the button is ready for the demo.
                player1.SendMessage("SetFullSkill");

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "NOW YOU WILL LEARN\nABOUT POWER SHOT.\nWHEN YOU RETURN THE\nOPPONENT’S BALL,\nYOUR POWER GAUGE WILL BE FULL.";
                    score_Text.text = "POWER SHOT";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "파워샷 하는 법을 배워볼게요.\n상대공을 받아치면 파워게이지가 차게되고";
                    score_Text.text = "파워샷";
                } else {
                    bubble1_Text.text = "パワーショットする方法を\n学んでいきます。\n相手ボールを受けて打てば\nパワーゲージが満され、";
                    score_Text.text = "パワーショット";
                }

                isPlay = false;
                break;

            case 53:
                // Brings in the TOUCH label over the power button for the second part of the
                // explanation.
                ui_Touch.SetActive(true);
                touch_Text.transform.localPosition = new Vector3(406f, -92f, 0f);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "AND WHEN IT IS ACTIVATED,\nPUSH THE BUTTON TO USE IT.";
                    touch_Text.text = "TOUCH!";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "활성화 되었을 때\n버튼을 눌러 사용하면 되요.";
                    touch_Text.text = "터치!";
                } else {
                    bubble1_Text.text = "有効になったとき\nボタンをクリックして\n使用すると良いです。";
                    touch_Text.text = "タッチ!";
                }

                isPlay = false;
                break;

            case 54:
                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "WHEN THE OTHER PLAYER SERVES,\nYOU CAN RETURN IT BY POWER SHOT.";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "상대가 서브를 하면 파워샷으로\n받아치면 되요.\n\n먼저 시범을 보여드릴게요.";
                } else {
                    bubble1_Text.text = "相手がサーブをすると、\nパワーショットで受けて打てば良いです\n\nまず、モデルを紹介します。";
                }

                isPlay = false;
                break;

            case 55:
                ui_Tutorial.SetActive(false);
                ui_Touch.SetActive(false);

                // Player2Serve finds 56 after 1.4 s and raises it to 57.
                StartCoroutine(Player2Serve());

                player1.SendMessage("SetSpeed", playerSpeed);

                tutorial_Count = 56;
                break;

            case 57:
                player1.SendMessage("PlayerMoveControl");

                if (Vector3.Distance(player1.transform.position, ball.transform.position) < playerSmashDistance)
                {
                    tutorial_Count = 58;

                    ui_Touch.SetActive(true);

                    StartCoroutine(HideTouch());
                    // Uses the power shot for the demo press.
                    player1.SendMessage("ButtonClick", "Skill");
                    player1.SendMessage("PlayerMoveEnd");
                }
                break;

            case 59:
                player1.SendMessage("PlayerMoveEnd");
                player1.SendMessage("PlayerReset");

                ui_Character.SetActive(true);

                ui_Circle.SetActive(false);
                ui_Touch.SetActive(false);
                // Clears the label so that no TOUCH text stays on screen while the prompt is off.
                touch_Text.text = "";

                ui_Character.transform.localPosition = character_Left;
                ui_Bubble.transform.localPosition = new Vector3(0f, -120f, 0f);
                ui_Bubble.transform.localScale = new Vector3(-419f, 164f, 1f);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "MAKING A SUCCESS THREE TIMES,\nYOU WILL GO INTO THE NEXT STEP";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "파워샷을 3회 성공하면\n다음단계로 넘어갈게요.";
                } else {
                    bubble1_Text.text = "パワーショットを3回成功すると、\n次のステップに行きます。";
                }

                isPlay = false;
                break;

            case 60:
                player1.SendMessage("SetSpeed", 1);

                ui_Tutorial.SetActive(false);

                joyStick.isMoving = true;

                playManager.SendMessage("MissionCountReset");
                playManager.SendMessage("SetClick", "All");

                tutorial_Count = 61;
                // ServeWait also refills the power gauge when the count is 61, so that each
                // practice serve can be answered with a power shot.
                StartCoroutine(ServeWait());
                break;

            case 62:
                // From 62 the count jumps to 73, the closing message.
                tutorial_Count = 73;
                break;

            case 63:
                ui_Tutorial.SetActive(false);

                Debug.Log("(튜토리얼) 스크린 체인지 메세지 전달");
                playManager.SendMessage("SetScreenChange");

                playManager.SendMessage("NextMission");
                playManager.SendMessage("SetClick", "None");

                joyStick.isMoving = false;
                joyStick.OnPress(false);

                tutorial_Count = 64;
                break;

            case 65:
                // Sliding lesson, using the same large-button layout as the serve and smash
                // lessons.
                PlayManager.setSmash = "Sliding";

                ui_Tutorial.SetActive(true);
                ui_Character.SetActive(true);

                ui_Circle.SetActive(true);
                ui_Touch.SetActive(true);

                touch_Text.transform.localPosition = new Vector3(385f, -236f, 0f);
                ui_Circle.transform.localPosition = new Vector3(386f, -237.2f, 0f);
                ui_Circle.transform.localScale = new Vector3(150f, 150f, 1f);
                ui_Character.transform.localPosition = character_Left;
                ui_Bubble.transform.localPosition = new Vector3(0f, -120f, 0f);
                ui_Bubble.transform.localScale = new Vector3(-419f, 164f, 1f);

                if (GameManager.language == "ENGLISH") {
                    score_Text.text = "SLIDING";
                    touch_Text.text = "TOUCH!";
                    bubble1_Text.text = "IF THE FAR DISTANCE,\nTHEN YOU CAN USE THE SLIDING";
                } else if (GameManager.language == "KOREAN") {
                    score_Text.text = "슬라이딩";
                    touch_Text.text = "터치!";
                    bubble1_Text.text = "만약에 스매시 하기에 거리가 먼 경우\n자동으로 슬라이딩이 사용되요.\n\n먼저 시범을 보여드릴게요.";
                } else {
                    score_Text.text = "スライディング";
                    touch_Text.text = "タッチ!";
                    bubble1_Text.text = "もしスマッシュするのに\n距離が遠い場合には、\n自動的にスライディングが使用良いです。\n\nまず、モデルを紹介します。";
                }

                isPlay = false;
                break;

            case 66:
                ui_Tutorial.SetActive(false);
                ui_Touch.SetActive(false);

                // In this demo Player2Serve also sets player2's angle from isLeft before the
                // second press, then raises 67 to 68.
                StartCoroutine(Player2Serve());

                player1.SendMessage("SetSpeed", playerSpeed);

                tutorial_Count = 67;
                break;

            case 68:
                player1.SendMessage("PlayerMoveControl");

                if (Vector3.Distance(player1.transform.position, ball.transform.position) < playerSmashDistance)
                {
                    tutorial_Count = 69;

                    ui_Touch.SetActive(true);

                    StartCoroutine(HideTouch());
                    // The demo press is "Nomal", the same as in the smash lesson.
                    player1.SendMessage("ButtonClick", "Nomal");
                    player1.SendMessage("PlayerMoveEnd");
                }
                break;

            case 70:
                player1.SendMessage("PlayerMoveEnd");
                player1.SendMessage("PlayerReset");

                ui_Character.SetActive(true);

                ui_Circle.SetActive(false);
                ui_Touch.SetActive(false);
                touch_Text.text = "";

                ui_Character.transform.localPosition = character_Left;
                ui_Bubble.transform.localPosition = new Vector3(0f, -120f, 0f);
                ui_Bubble.transform.localScale = new Vector3(-419f, 164f, 1f);

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "MAKING A SUCCESS THREE TIMES,\nYOU WILL GO INTO THE NEXT STEP";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "슬라이딩을 3회 성공하면\n다음단계로 넘어갈게요.";
                } else {
                    bubble1_Text.text = "スライディングを3回成功すると、\n次のステップに行きます。";
                }

                isPlay = false;
                break;

            case 71:
                player1.SendMessage("SetSpeed", 1);

                ui_Tutorial.SetActive(false);

                joyStick.isMoving = true;

                playManager.SendMessage("MissionCountReset");
                playManager.SendMessage("SetClick", "All");

                tutorial_Count = 72;
                StartCoroutine(ServeWait());
                break;

            case 73:
                ui_Character.SetActive(true);

                ui_Circle.SetActive(false);
                // Clears any leftover TOUCH label before the final message.
                touch_Text.text = "";

                if (GameManager.language == "ENGLISH") {
                    bubble1_Text.text = "GOOD JOB!\nYOU HAVE MASTERED EVERYTHING.\nNOW YOU CAN ENJOY\nPOCKET TENNIS.";
                    score_Text.text = "TUTORIAL";
                } else if (GameManager.language == "KOREAN") {
                    bubble1_Text.text = "잘했어요!\n당신은 모든걸 마스터 했어요.\n그럼 포켓테니스를 즐겨보세요.";
                    score_Text.text = "튜토리얼";
                } else {
                    bubble1_Text.text = "よくやった!\nあなたはすべてをマスターしました。\nポケットテニスをお楽しみください。";
                    score_Text.text = "チュートリアル";
                }

                isPlay = false;
                break;

            case 74:
                // Only the value "None" is changed to "Clear"; any other value is kept before
                // saving.
                if(GameManager.tutoClear ==  "None")
                {
                    GameManager.tutoClear = "Clear";
                }

                GameManager.SaveFiles();
                // Saves first and then asks the game manager to leave for the main screen.
                playManager.SendMessage("GoMain");
                break;
        }

    }

    /// <summary>
    /// Serve demo: two presses 1.1 s apart, each marked by a flash of the touch prompt; the text of
    /// case 10 describes the first press as tossing the ball and the second as hitting it.
    /// </summary>
    IEnumerator Player1Serve()
    {
        // The first 0.3 s wait lets the frame that hid the dialogue pass before the first press.
        yield return new WaitForSeconds(0.3f);

        ui_Touch.SetActive(true);

        StartCoroutine(HideTouch());
        player1.SendMessage("ButtonClick", "Nomal");

        yield return new WaitForSeconds(1.1f);

        ui_Touch.SetActive(true);

        StartCoroutine(HideTouch());
        player1.SendMessage("ButtonClick", "Nomal");

    }

    /// <summary>
    /// Makes player2 serve with two presses 1.1 s apart. When started by a demo step, it then moves
    /// the count from the demo's waiting value to its chase step.
    /// </summary>
    IEnumerator Player2Serve()
    {
        player2.SendMessage("ButtonClick", "Nomal");

        yield return new WaitForSeconds(1.1f);

        // Only the sliding demo sets an angle: 3 when isLeft is true and 7 otherwise.
        if (tutorial_Count == 67)
        {
            if (isLeft)
            {
                player2.SendMessage("SetAngle", 3);
            }
            else
            {
                player2.SendMessage("SetAngle", 7);
            }
        }

        player2.SendMessage("ButtonClick", "Nomal");

        // Gives the serve 0.3 s before the chase step starts moving player1.
        yield return new WaitForSeconds(0.3f);

        // Counts 21, 32, 43, 56 and 67 are the waiting values set by the demo steps, so 21 becomes
        // 22 and 56 becomes 57. During practice the count is 26, 37 and so on, so nothing changes.
        if (tutorial_Count == 21 || tutorial_Count == 32 || tutorial_Count == 43 || tutorial_Count == 56 || tutorial_Count == 67)
        {
            tutorial_Count++;
        }
    }

    /// <summary>
    /// Serves once, and only if the count is one of the five practice values when the coroutine
    /// starts; any other count makes it end without doing anything.
    /// </summary>
    IEnumerator ServeWait()
    {
        if (tutorial_Count == 26 || tutorial_Count == 37 || tutorial_Count == 48 || tutorial_Count == 61 || tutorial_Count == 72)
        {
            if (tutorial_Count == 61)
            {
                player1.SendMessage("SetFullSkill");
            }

            // The int overload of Random.Range excludes its upper bound, so the delay is 1 or 2
            // seconds, never a fraction.
            float randomTime = Random.Range(1, 3);
            yield return new WaitForSeconds(randomTime);

            StartCoroutine(Player2Serve());
        }
    }

    /// <summary>
    /// Hides the touch prompt 0.2 s after a caller shows it, so that each scripted press reads as a
    /// short flash.
    /// </summary>
    IEnumerator HideTouch()
    {
        yield return new WaitForSeconds(0.2f);

        ui_Touch.SetActive(false);
    }

    /// <summary>
    /// Stored for the next sliding demo serve; it has no caller in this class, so it is set from
    /// outside by message or direct call.
    /// </summary>
    void SetLeft(bool left)
    {
        isLeft = left;
    }
}
