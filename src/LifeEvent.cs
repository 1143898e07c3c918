//스프라이트 너비,높이,얌수를 변경해서 보이게한다.
//캐릭터의 상태를 변경하고 CharacterManager 컴포넌트의 choiceState로 state를 변경여부를 확인한다.
//변경하지않을 시 0으로 초기화시켜 캐릭터를 움직일 수 있게한다.
//eventType 0 = 간호사,유치원, 1 = 미용실 간판, 2 = 버스 정류장, 3 = 어린이집 간판,
//      4= 병원, 5 = 빵집, 6 = 중국집, 7 = 놀이공원, 8 = 회사, 9 = 경찰서, 10 = 소방서
//      11 = 고등학교 동호회
using UnityEngine;
public class LifeEvent : MonoBehaviour {
    /// <summary>
    /// Holds the Baby's myAnimationNumber as read when the event fires; it stays -1 until then.
    /// </summary>
    public int playerEventNumber = -1;
	public int changeSpriteEvent;
	public int eventType;
	Animator ani;
	bool trigger;
	public GameObject[] myEventObj;
	public string nowAnimeEvent;
    /// <summary>
    /// A nonzero value ties this object to a job, and it hides itself once the player's job number
    /// is known and differs.
    /// </summary>
    public int isJobNumber;
    /// <summary>
    /// Sprite size recorded just before an event resizes the sprite, so End_Event can restore it.
    /// </summary>
    int returnWidth;
    int returnHeight;
    public int successAndFalse;
    public float objStartHeight;
    int characterNumber;
    public GameObject eventItem;
    public GameObject hobbyEventItem;
    JobManageMent job;
    string myClub;
	void Start () {
		ani = transform.GetComponent<Animator> ();
        // Only job-tied objects look up Job_Front1, and Update reads job only under the same
        // condition.
        if (isJobNumber != 0)
        {
            job = GameObject.Find("Job_Front1").GetComponent<JobManageMent>();
        }
	}
	void Update () {
        if (isJobNumber != 0)
        {
            // A myJobNumber of -1 means no job has been chosen yet, so nothing is hidden until it
            // changes; the match itself uses playerJobNumber.
            if (job.myJobNumber != -1)
            {
                if (isJobNumber != job.playerJobNumber)
                {
                    // The object is deactivated rather than destroyed, so its Update stops
                    // running.
                    transform.gameObject.SetActive(false);
                }
            }
        }
       
	}
	void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.gameObject.tag == "Character") {
			// Entering clears Character.check, so the event waits in OnTriggerStay2D until check
			// becomes true again while the character is still inside.
			GameObject.Find ("CharacterManager").GetComponent<Character> ().check = false;
			if(eventType ==0){
				// Only type 0 starts its animation on entry; the other types wait for
				// OnTriggerStay2D.
				ani.SetBool ("state", true);
			}
		}
	}
	void OnTriggerStay2D(Collider2D collision)
	{
		if (collision.gameObject.tag == "Character") {
			// trigger latches after the first pass, so each event object fires at most once.
			if(GameObject.Find("CharacterManager").GetComponent<Character>().check && !trigger){
                // This is read before choice_Event, so for type 0 it records the number the Baby
                // had before being set to 2.
                playerEventNumber = collision.GetComponent<Baby>().myAnimationNumber;
				returnWidth = transform.GetComponent<UI2DSprite>().width;
				returnHeight = transform.GetComponent<UI2DSprite>().height;
				if(eventType ==0){
                    collision.GetComponent<Baby>().choice_Event(2);
                    collision.GetComponent<Baby>().myAnimationNumber = 2;
                    // Destroy is deferred to the end of the frame, so the check reset and trigger
                    // latch below still run.
                    Destroy(transform.gameObject);
				}
				else if(eventType == 1){
					// choiceState 1 and a zero alpha on the character hide it while the sign plays
					// its own animation at a larger size.
					GameObject.Find("CharacterManager").GetComponent<Character>().choiceState =1;
					collision.GetComponent<UI2DSprite>().alpha = 0;
					transform.GetComponent<Animator>().SetInteger("state",1);	
					transform.GetComponent<UI2DSprite>().width =160;
					transform.GetComponent<UI2DSprite>().height = 260;	
				}
                else if (eventType == 2)
                {
                    transform.GetComponent<Animator>().SetInteger("state", 1);
                    transform.GetComponent<UI2DSprite>().width = 99;
                    transform.GetComponent<UI2DSprite>().height = 84;
                }
                else if (eventType == 3)
                {
                    GameObject.Find("CharacterManager").GetComponent<Character>().choiceState = 1;
                    collision.GetComponent<UI2DSprite>().alpha = 0;
                    transform.GetComponent<Animator>().SetInteger("state", 1);
                    transform.GetComponent<UI2DSprite>().width = 160;
                    transform.GetComponent<UI2DSprite>().height = 260;
                }
                else if (eventType == 4)
                {
                    transform.GetComponent<Animator>().SetInteger("state", 1);
                    transform.GetComponent<UI2DSprite>().width = 80;
                    transform.GetComponent<UI2DSprite>().height = 260;
                }
                else if (eventType == 5)
                {
                    // Types 5 to 9 act only while the Baby's myCharacterState is 0. Otherwise
                    // nothing happens, yet trigger still latches below, so the event cannot fire
                    // again.
                    if (collision.GetComponent<Baby>().myCharacterState == 0)
                    {
                        GameObject.Find("CharacterManager").GetComponent<Character>().choiceState = 1;
                        collision.GetComponent<UI2DSprite>().alpha = 0;
                        transform.GetComponent<Animator>().SetInteger("state", 1);
                        transform.GetComponent<UI2DSprite>().width = 164;
                        transform.GetComponent<UI2DSprite>().height = 176;
                    }
                }
                else if (eventType == 6)
                {
                    if (collision.GetComponent<Baby>().myCharacterState == 0)
                    {
                        GameObject.Find("CharacterManager").GetComponent<Character>().choiceState = 1;
                        collision.GetComponent<UI2DSprite>().alpha = 0;
                        transform.GetComponent<Animator>().SetInteger("state", 1);
                        transform.GetComponent<UI2DSprite>().width = 184;
                        transform.GetComponent<UI2DSprite>().height = 162;
                    }
                }
                else if (eventType == 7)
                {
                    if (collision.GetComponent<Baby>().myCharacterState == 0)
                    {
                        GameObject.Find("CharacterManager").GetComponent<Character>().choiceState = 1;
                        collision.GetComponent<UI2DSprite>().alpha = 0;
                        transform.GetComponent<Animator>().SetInteger("state", 1);
                    }
                }
                else if (eventType == 8)
                {
                    if (collision.GetComponent<Baby>().myCharacterState == 0)
                    {
                        GameObject.Find("CharacterManager").GetComponent<Character>().choiceState = 1;
                        collision.GetComponent<UI2DSprite>().alpha = 0;
                        // Type 8 is resized to 74 by 172 after the outcome roll, while type 9
                        // keeps its size.
                        JobEvent();
                        transform.GetComponent<UI2DSprite>().width = 74;
                        transform.GetComponent<UI2DSprite>().height = 172;
                    }

                }
                else if (eventType == 9)
                {
                    if (collision.GetComponent<Baby>().myCharacterState == 0)
                    {
                        GameObject.Find("CharacterManager").GetComponent<Character>().choiceState = 1;
                        collision.GetComponent<UI2DSprite>().alpha = 0;
                        JobEvent();
                    }

                }
				else if(eventType == 10){
					// Type 10 only rolls the job outcome; it neither sets choiceState nor hides
					// the character.
					JobEvent ();
				}
                else if (eventType == 11)
                {
                    if (collision.GetComponent<Baby>().clubJoin == 0)
                    {
                        GameObject.Find("CharacterManager").GetComponent<Character>().choiceState = 1;
                        collision.GetComponent<Animator>().SetInteger("state", 4);
                        // The null check lets a type 11 object work without an Animator.
                        if (transform.GetComponent<Animator>() != null)
                        {
                            transform.GetComponent<Animator>().SetInteger("state", 1);
                        }
                        
                        if (eventItem != null)
                        {
                            // The item is spawned under ItemSpawn at the local origin with unit
                            // scale and named EventItem, and the Baby stores hobbyEventItem as its
                            // hobby item.
                            GameObject temp_item = Instantiate(eventItem, Vector3.zero, Quaternion.identity);
                            temp_item.transform.SetParent(GameObject.Find("ItemSpawn").transform);
                            temp_item.transform.localScale = new Vector3(1, 1, 1);
                            temp_item.transform.localPosition = Vector3.zero;
                            temp_item.name = "EventItem";
                            collision.GetComponent<Baby>().hobbyItem = hobbyEventItem;
                        }
                    }
                }
				// This runs for every event type, whether or not its branch acted.
				GameObject.Find("CharacterManager").GetComponent<Character>().check = false;
				trigger = true;
			}
		}
	}
	public void JobEvent()
	{
        // The integer range is 0..3. Values 0 to 2 (three chances in four) pick animator state 2,
        // and 3 picks state 3; successAndFalse keeps the result.
        int temp_num = Random.Range(0, 4);
        if (temp_num <= 2)
        {
            transform.GetComponent<Animator>().SetInteger("state", 2);
            successAndFalse = 2;
        }
        else
        {
            transform.GetComponent<Animator>().SetInteger("state", 3);
            successAndFalse = 3;
        }
	}
	public void End_Event()
	{
        // The alpha tween replays only when an event changed the sprite size, such as a sign
        // enlarged to 160 by 260.
        if (transform.GetComponent<UI2DSprite>().width != returnWidth || transform.GetComponent<UI2DSprite>().height != returnHeight)
        {
            transform.GetComponent<TweenAlpha>().ResetToBeginning();
            transform.GetComponent<TweenAlpha>().PlayForward();
        }
        // Clearing choiceState and restoring the Player_Character sprite's alpha undoes what the
        // event branches set.
        GameObject.Find("CharacterManager").GetComponent<Character>().choiceState = 0;
        GameObject.Find("Player_Character").GetComponent<UI2DSprite>().alpha = 100;
        transform.GetComponent<UI2DSprite>().width = returnWidth;
        transform.GetComponent<UI2DSprite>().height = returnHeight;
	}
	void OnTriggerExit2D()
	{
		// Any collider leaving clears check, because there is no tag test.
		GameObject.Find ("CharacterManager").GetComponent<Character> ().check = false;
	}
}
