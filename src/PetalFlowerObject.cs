/*
 * A spinning petal drifts down under random sideways pushes and freezes in place when it touches
 * Ground. It is destroyed five seconds after it starts. Each spawn also counts toward achievement
 * 38, and the 200th petal unlocks it with a localized popup and a platform report.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PetalFlowerObject : MonoBehaviour
{
    /// <summary>
    /// Degrees per second passed to Rotate, scaled by frame time.
    /// </summary>
    public int speed = 10000;
    bool isOver = false;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Floating());
        Destroy(this.gameObject, 5f);
        // The counter grows only while achievement 38 is locked, and unlocking sets the flag, so
        // the popup and the report happen once.
        if (MainMenuManager.Instance.list_state[38] == false)
        {

            GameStateManager.Instance.flower_Ac38 += 1;
            if (GameStateManager.Instance.flower_Ac38 >= 200)
            {
                MainMenuManager.Instance.list_data[38] = MainMenuManager.Instance.list_data_end[38];
                MainMenuManager.Instance.list_state[38] = true;
                string txt = string.Empty;
                // Language indexes 0 to 6 pick a translation; any other value falls back to the
                // index 0 text.
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        txt = "그것은 날리는 장미처럼";
                        break;
                    case 1:
                        txt = "Like floating rose petals";
                        break;
                    case 2:
                        txt = "それは舞い散るバラのように";
                        break;
                    case 3:
                        txt = "像那飞舞的玫瑰";
                        break;
                    case 4:
                        txt = "像那飛舞的玫瑰";
                        break;
                    case 5:
                        txt = "Como pétalas de rosas flutuantes";
                        break;
                    case 6:
                        txt = "Como pétalos de rosa";
                        break;
                    default:
                        txt = "그것은 날리는 장미처럼";
                        break;
                }
                PopUpManager.Instance.PopUpCreate(txt);
                #region
                // Progress 100 marks the achievement complete; with a null callback nothing
                // receives the outcome.
                Social.ReportProgress("ACHIEVEMENT_29", 100f, null);
                #endregion
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (isOver == false)
        {
            transform.Rotate(0, 0, Time.deltaTime * speed);
        }
    }

    IEnumerator Floating()
    {
        while (true)
        {
            if (isOver == false)
            {
                int ranNum = 0;
                // Integer Random.Range excludes the maximum, so this is 0 or 1 with equal odds.
                // Every 0.1 s the petal gets a push of -1.2 or 0.6, averaging -0.3 per push, so it
                // drifts left.
                ranNum = Random.Range(0, 2);
                switch (ranNum)
                {
                    case 0:
                        this.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1.2f, -0.1f));
                        break;
                    case 1:
                        this.GetComponent<Rigidbody2D>().AddForce(new Vector2(0.6f, -0.1f));
                        break;
                }
            }
            yield return new WaitForSeconds(0.1f);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Ground")
        {
            // Ends rotation and pushes; the coroutine keeps looping but adds no force.
            isOver = true;
            transform.SetParent(MapObject.instance.transform);
            transform.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
        }
    }
}
