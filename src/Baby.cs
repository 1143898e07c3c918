/*
 * Drives the character sprite every frame from the shared state held by the Character component on
 * the CharacterManager object. It walks the character right until its local x reaches -150, then
 * reads which Animator clip is playing and turns that clip into a sprite width and height plus a
 * coarse "Idle", "Walk" or "Jump" label in nowAniName. The slide-end and study-end clips put the
 * object back under UI Root at retunVec, restart the fade tween, ask Character to swap the sprite
 * and clear character.choiceState. When characterInfo.nowState changes, a Jump gets an upward
 * impulse and the Animator "state" parameter is set; touching Ground turns Jump back into Walk.
 * Update uses character without a null check, so Start must find CharacterManager.
 */
using UnityEngine;

public class Baby : MonoBehaviour
{
    Character character;
    /// <summary>
    /// Exposes the coarse label Update derives from the current clip, for example "Walk" for both
    /// BabyWalk and Child_Run, not the clip name itself.
    /// </summary>
    public string _myAnimeName { get { return nowAniName; } }
    public int animeState;
    public int preState;
    Animator myAnime;
    /// <summary>
    /// The state Character requests (characterInfo.nowState), refreshed at the start of every
    /// Update.
    /// </summary>
    string aniPlaying;
    /// <summary>
    /// Passed to Character.ChangeSprite through choice_Event when a slide or study clip ends; on
    /// slide end, 2 keeps the 160x260 size and hides eventObj, and any other value shrinks the
    /// sprite to 44x44.
    /// </summary>
    public int myAnimationNumber = 4;
    /// <summary>
    /// Last requested state already acted on, so the jump impulse and Animator switch in Update
    /// fire once per change rather than every frame.
    /// </summary>
    string preAniPlaying;

    void Start()
    {
        myAnime = GetComponent<Animator>();
        // Keeps UI Root and its children alive across scene loads; the end-state branches later
        // reparent this object under it.
        DontDestroyOnLoad(GameObject.Find("UI Root").transform);
        if (GameObject.Find("CharacterManager"))
        {
            character = GameObject.Find("CharacterManager").GetComponent<Character>();
            animeState = character.characterInfo.state;
            preState = animeState;
            aniPlaying = character.characterInfo.nowState;
            preAniPlaying = character.characterInfo.nowState;
        }
        dir = Vector2.zero;
        myCharacterState = 0;
    }
    /// <summary>
    /// Set once the walk reaches x -150 and never cleared in this class, so after that Walking no
    /// longer moves the character.
    /// </summary>
    bool isNextScene;
    string myAnimeState;
    string nowAniName;

    /// <summary>
    /// Checks each clip of the controller against the layer 0 state and returns the first name that
    /// matches, or null when none does. This works only because the Animator state names equal the
    /// clip names.
    /// </summary>
    string CurrentAni()
    {
        foreach (AnimationClip ani in myAnime.runtimeAnimatorController.animationClips)
        {
            if (myAnime.GetCurrentAnimatorStateInfo(0).IsName(ani.name))
            {
                return ani.name.ToString();
            }
        }
        return null;
    }

    /// <summary>
    /// Only writes the "state" integer; the controller's transitions decide which clip actually
    /// plays.
    /// </summary>
    public void ChangeAnime(int _animeData)
    {
        myAnime.SetInteger("state", _animeData);
    }
    public Vector2 dir;
    public Vector2 origin;
    /// <summary>
    /// Moves only when the requested state and the label of the playing clip are both Walk, so the
    /// character waits until the walk clip has really started. Speed is in world units per second
    /// along x.
    /// </summary>
    public void Walking()
    {
        if ((aniPlaying == "Walk" && aniPlaying == nowAniName) && !isNextScene)
        {
            if (transform.localPosition.x < -150)
            {
                transform.Translate(Vector2.right * Time.deltaTime * character.characterInfo.speed, Space.World);
            }
            else
            {
                transform.Translate(Vector2.zero, Space.World);
                isNextScene = true;
            }
        }
    }
    int preChoiceState;
    /// <summary>
    /// Restarts the fade tween from its start on every call, then has Character change the sprite
    /// for _data using this Animator.
    /// </summary>
    public void choice_Event(int _data)
    {
        transform.GetComponent<TweenAlpha>().ResetToBeginning();
        transform.GetComponent<TweenAlpha>().PlayForward();
        character.ChangeSprite(myAnime, _data);
    }

    public void Move_End_Event()
    {
        // Hands control back by clearing the choice state, as the clip-end branches in Update also
        // do.
        character.choiceState = 0;
    }
    public Vector3 retunVec;
    /// <summary>
    /// Maps the requested state to the Animator parameter: Walk to 1, Idle to 0, Jump to 2. Any
    /// other name leaves the parameter unchanged.
    /// </summary>
    public void AnimeFinished(string _name)
    {
        if (_name == "Walk")
        {
            ChangeAnime(1);
        }
        if (_name == "Idle")
        {
            ChangeAnime(0);
        }
        if (_name == "Jump")
        {
            ChangeAnime(2);
        }
    }
    /// <summary>
    /// Objects hidden when the slide ends with myAnimationNumber 2.
    /// </summary>
    public GameObject[] eventObj;
    public int myCharacterState;
    public int jobNumber;
    public bool jobSelect;
    /// <summary>
    /// 0 at start, 1 once the ClubJoin clip plays, 2 after the first Student frame has cleared
    /// choiceState and removed EventItem, so that cleanup runs once.
    /// </summary>
    public int clubJoin;
    public GameObject hobbyItem;
    private void Update()
    {
        if (preChoiceState != character.choiceState)
        {
            preChoiceState = character.choiceState;
        }
        // Refreshed before Walking so the movement check uses this frame's requested state.
        aniPlaying = character.characterInfo.nowState;

        Walking();

        // Sizes are written on every frame the matching clip is current; BabyIdle and BabyJump
        // keep whatever size was set last.
        string lastAnimeState = myAnimeState;
        myAnimeState = CurrentAni();
        if (myAnimeState == "BabyIdle")
        {
            nowAniName = "Idle";
        }
        else if (myAnimeState == "BabyAwake")
        {
            // BabyAwake resizes but leaves nowAniName as it was.
            transform.GetComponent<UI2DSprite>().width = 34;
            transform.GetComponent<UI2DSprite>().height = 54;
        }
        else if (myAnimeState == "BabyWalk")
        {
            transform.GetComponent<UI2DSprite>().width = 44;
            transform.GetComponent<UI2DSprite>().height = 44;
            nowAniName = "Walk";
        }
        else if (myAnimeState == "BabyJump")
        {
            nowAniName = "Jump";
        }
        else if (myAnimeState == "Child_Run")
        {
            transform.GetComponent<UI2DSprite>().width = 71;
            transform.GetComponent<UI2DSprite>().height = 93;
            nowAniName = "Walk";
        }
        else if (myAnimeState == "Child_Jump")
        {
            transform.GetComponent<UI2DSprite>().width = 66;
            transform.GetComponent<UI2DSprite>().height = 88;
            nowAniName = "Jump";
        }
        else if (myAnimeState == "CompanyNormalWalk")
        {
            transform.GetComponent<UI2DSprite>().width = 160;
            transform.GetComponent<UI2DSprite>().height = 180;
            nowAniName = "Walk";
        }
        else if (myAnimeState == "CompanyNormalJump")
        {
            transform.GetComponent<UI2DSprite>().width = 172;
            transform.GetComponent<UI2DSprite>().height = 184;
            nowAniName = "Jump";
        }
        else if (myAnimeState == "ArtistNormalWalk")
        {
            transform.GetComponent<UI2DSprite>().width = 160;
            transform.GetComponent<UI2DSprite>().height = 180;
            nowAniName = "Walk";
        }
        else if (myAnimeState == "ArtistNormalJump")
        {
            transform.GetComponent<UI2DSprite>().width = 172;
            transform.GetComponent<UI2DSprite>().height = 184;
            nowAniName = "Jump";
        }
        else if (myAnimeState == "DoctorNormalWalk")
        {
            transform.GetComponent<UI2DSprite>().width = 160;
            transform.GetComponent<UI2DSprite>().height = 180;
            nowAniName = "Walk";
        }
        else if (myAnimeState == "DoctorNormalJump")
        {
            transform.GetComponent<UI2DSprite>().width = 172;
            transform.GetComponent<UI2DSprite>().height = 184;
            nowAniName = "Jump";
        }
        else if (myAnimeState == "SingerNormalWalk")
        {
            transform.GetComponent<UI2DSprite>().width = 160;
            transform.GetComponent<UI2DSprite>().height = 180;
            nowAniName = "Walk";
        }
        else if (myAnimeState == "SingerNormalJump")
        {
            transform.GetComponent<UI2DSprite>().width = 172;
            transform.GetComponent<UI2DSprite>().height = 184;
            nowAniName = "Jump";
        }
        else if (myAnimeState == "SoccerNormalWalk")
        {
            transform.GetComponent<UI2DSprite>().width = 160;
            transform.GetComponent<UI2DSprite>().height = 180;
            nowAniName = "Walk";
        }
        else if (myAnimeState == "SoccerNormalJump")
        {
            transform.GetComponent<UI2DSprite>().width = 172;
            transform.GetComponent<UI2DSprite>().height = 184;
            nowAniName = "Jump";
        }
        else if (myAnimeState == "UniverseNormalWalk")
        {
            transform.GetComponent<UI2DSprite>().width = 160;
            transform.GetComponent<UI2DSprite>().height = 180;
            nowAniName = "Walk";
        }
        else if (myAnimeState == "UniverseNormalJump")
        {
            transform.GetComponent<UI2DSprite>().width = 172;
            transform.GetComponent<UI2DSprite>().height = 184;
            nowAniName = "Jump";
        }
        else if (myAnimeState == "WorkerNormalWalk")
        {
            transform.GetComponent<UI2DSprite>().width = 160;
            transform.GetComponent<UI2DSprite>().height = 180;
            nowAniName = "Walk";
        }
        else if (myAnimeState == "WorkerNormalJump")
        {
            transform.GetComponent<UI2DSprite>().width = 172;
            transform.GetComponent<UI2DSprite>().height = 184;
            nowAniName = "Jump";
        }
        else if (myAnimeState == "Housewifewalk")
        {
            transform.GetComponent<UI2DSprite>().width = 160;
            transform.GetComponent<UI2DSprite>().height = 180;
            nowAniName = "Walk";
        }
        else if (myAnimeState == "Housewifejump")
        {
            transform.GetComponent<UI2DSprite>().width = 172;
            transform.GetComponent<UI2DSprite>().height = 184;
            nowAniName = "Jump";
        }
        else if (myAnimeState == "Parents_Walk")
        {
            transform.GetComponent<UI2DSprite>().width = 112;
            transform.GetComponent<UI2DSprite>().height = 168;
            nowAniName = "Walk";
        }
        else if (myAnimeState == "BabySlide")
        {
            // The slide clip needs the taller 160x260 frame and does not change the label.
            transform.GetComponent<UI2DSprite>().width = 160;
            transform.GetComponent<UI2DSprite>().height = 260;
        }
        else
        if (myAnimeState == "baby_slide_end" && lastAnimeState != "baby_slide_end")
        {
            // Bottom-left pivot, reparenting under UI Root, unit scale and retunVec together put
            // the character back at a fixed spot however it was parented during the slide.
            transform.GetComponent<UI2DSprite>().pivot = UIWidget.Pivot.BottomLeft;
            transform.SetParent(GameObject.Find("UI Root").transform);          
            transform.localScale = new Vector3(1f, 1f, 1f);
            transform.localPosition = retunVec;
            if (myAnimationNumber == 2)
            {
                transform.GetComponent<UI2DSprite>().width = 160;
                transform.GetComponent<UI2DSprite>().height = 260;
                for (int i = 0; i < eventObj.Length; i++) { eventObj[i].SetActive(false); }
            }
            else
            {
                transform.GetComponent<UI2DSprite>().width = 44;
                transform.GetComponent<UI2DSprite>().height = 44;
            }
            nowAniName = "Walk";
            choice_Event(myAnimationNumber);
            character.choiceState = 0;
        }
        else if (myAnimeState == "Student")
        {
            transform.GetComponent<UI2DSprite>().width = 160;
            transform.GetComponent<UI2DSprite>().height = 180;
            nowAniName = "Walk";
            // Runs only in the frame right after ClubJoin set clubJoin to 1.
            if (clubJoin == 1)
            {
                character.choiceState = 0;
                clubJoin = 2;
                if (GameObject.Find("EventItem") != null)
                {
                    Destroy(GameObject.Find("EventItem").gameObject);
                }
            }
        }
        else if (myAnimeState == "StudentJump")
        {
            transform.GetComponent<UI2DSprite>().width = 172;
            transform.GetComponent<UI2DSprite>().height = 184;
            nowAniName = "Jump";
        }
        else if (myAnimeState == "ClubJoin")
        {
            transform.GetComponent<UI2DSprite>().width = 76;
            transform.GetComponent<UI2DSprite>().height = 130;
            // Sets the Animator parameter directly to 1, the value AnimeFinished uses for Walk,
            // and marks the club step for the Student branch.
            transform.GetComponent<Animator>().SetInteger("state", 1);
            clubJoin = 1;
        }
        else if (myAnimeState == "StudentStudy")
        {
            transform.GetComponent<UI2DSprite>().width = 160;
            transform.GetComponent<UI2DSprite>().height = 260;
        }
        else if (myAnimeState == "StudentStudy_end" && lastAnimeState != "StudentStudy_end")
        {
            // Turns physics back on for the Rigidbody2D so gravity and ground collisions apply
            // again after studying, then restores the child size of 71x93.
            transform.GetComponent<Rigidbody2D>().isKinematic = false;
            transform.GetComponent<UI2DSprite>().pivot = UIWidget.Pivot.BottomLeft;
            transform.SetParent(GameObject.Find("UI Root").transform);          
            transform.localScale = new Vector3(1f, 1f, 1f);
            transform.GetComponent<UI2DSprite>().width = 71;
            transform.GetComponent<UI2DSprite>().height = 93;
            transform.localPosition = retunVec;
            nowAniName = "Walk";
            choice_Event(myAnimationNumber);
            character.choiceState = 0;
        }

        // Runs once for each change in the requested state. An impulse of 100 up starts a jump,
        // and AnimeFinished then moves the Animator to the matching clip.
        if (preAniPlaying != aniPlaying)
        {
            if (character.characterInfo.nowState == "Jump")
            {
                GetComponent<Rigidbody2D>().AddForce(Vector2.up * 100, ForceMode2D.Impulse);
            }
            preAniPlaying = aniPlaying;
            AnimeFinished(aniPlaying);
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Landing on an object tagged Ground ends a jump. The next Update sees nowState change to
        // Walk and sets the Animator to 1.
        if (collision.gameObject.tag == "Ground")
        {
            if (character.characterInfo.nowState == "Jump")
            {
                character.characterInfo.nowState = "Walk";
            }
        }
    }
}
