/*
 * Orders a set of child sprites by height so that lower ones draw in front. Each frame it sorts
 * babyobj by world y and rewrites each UI2DSprite depth from that order, while a coroutine plays a
 * baby sound every ten seconds. Start fills the array from the first children, and SettingOff
 * takes the whole arrangement down.
 */
using UnityEngine;
using System.Collections;

public class BabyDepth : MonoBehaviour
{

    public GameObject[] babyobj;
    public GameObject[] etcs;


    public void SettingOff(){
        int i = 0;
        

        for(i=0;i<babyobj.Length;i++){
            babyobj[i].SetActive(false);
        }


        // Destroy is deferred to the end of the frame, so removing this component here still lets
        // the etcs loop below run.
        Destroy(GetComponent<UI2DSprite>());
        Destroy(GetComponent<BoxCollider>());
        Destroy(this);
        for(i=0; i<etcs.Length; i++){
            etcs[i].SetActive(false);
        }
    }

    public void SettingBabyOff(){

    }

    void Start()
    {
        for (int i = 0; i < babyobj.Length; i++) {
            // Overwrites the inspector-sized array with the first babyobj.Length children in
            // hierarchy order, so the object needs at least that many children.
            babyobj[i] = transform.GetChild(i).gameObject;
		}

        StartCoroutine(StartBabySound ());

    }

    IEnumerator StartBabySound()
    {
        int init = 0;
        while (true)
        {
            // The first pass only waits, so the first sound comes ten seconds after Start. No
            // sound plays while babySoundInt is nonzero.
            if (init >= 1)
            {
                if (GameStateManager.Instance.babySoundInt == 0)
                {
                    if (GameStateManager.Instance.Percent_Calculation(50f))
                    {
                        SoundManager.PlaySound("baby_4");
                    }
                    else
                    {
                        SoundManager.PlaySound("baby_5");
                    }
                }
            }
            init++;
            yield return new WaitForSeconds(10.0f);
        }
    }

    void Update()
    {


        // Bubble sort, ascending by y. A null at j skips that pass and a pair containing a null is
        // never compared, so nulls stay in place.
        for (int j = babyobj.Length - 1; j > 0; j--)
        {

            if (babyobj[j] != null)
            {
                for (int i = 0; i < j; i++)
                {
                    if (babyobj[i] != null)
                    {
                        if (babyobj[i + 1] != null)
                        {
                            if (babyobj[i].transform.position.y > babyobj[i + 1].transform.position.y)
                            {
                                GameObject temp = babyobj[i];
                                babyobj[i] = babyobj[i + 1];
                                babyobj[i + 1] = temp;
                            }

                        }
                    }
                }
            }

        }


        for (int i = babyobj.Length - 1; i >= 0; i--)
        {
            // The element at index k gets depth (Length - k) - 10. With three entries, [0] gets
            // -7, [1] gets -8 and [2] gets -9, so the lowest y gets the highest depth.
            if (babyobj[babyobj.Length - 1-i] != null)
            {
                babyobj[babyobj.Length - 1 - i].GetComponent<UI2DSprite>().depth = ((i + 1) - 10);
            }
        }



    }


}
