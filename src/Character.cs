/*
 * Holds per-character item patterns, animator controllers and a status struct. patternResult
 * selects one of sixteen eight-entry patterns by character type and pattern number.
 * itemCreateStart selects pattern 0 and starts a timed coroutine, and DeleteCoroutine clears the
 * pattern and stops that coroutine. Update follows VariableManager's entireCount, and the
 * CreateItem methods spawn item prefabs at lines named Line_0 followed by a number under UI Root.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Character : MonoBehaviour
{
    public RuntimeAnimatorController[] characterTypeAnimator;
    /// <summary>
    /// Points at one of the pattern arrays below and is not a copy of it. It becomes null after
    /// DeleteCoroutine.
    /// </summary>
    public int[] resultPattern;

    /// <summary>
    /// Set by ChoiceCheck and cleared by the Menu_Choice ButtonManager 0.3 seconds later.
    /// </summary>
    public bool check;

    public GameObject[] items;

    public int choiceState;

    public int[] itemNumber;
    Coroutine itemLaucher;

    public ScenesManager sceneManager;

    public int[] b_pattern1 = new int[8];
    public int[] b_pattern2 = new int[8];
    public int[] b_pattern3 = new int[8];
    public int[] b_pattern4 = new int[8];

    public int[] c_pattern1 = new int[8];
    public int[] c_pattern2 = new int[8];
    public int[] c_pattern3 = new int[8];
    public int[] c_pattern4 = new int[8];

    public int[] s_pattern1 = new int[8];
    public int[] s_pattern2 = new int[8];
    public int[] s_pattern3 = new int[8];
    public int[] s_pattern4 = new int[8];

    public int[] a_pattern1 = new int[8];
    public int[] a_pattern2 = new int[8];
    public int[] a_pattern3 = new int[8];
    public int[] a_pattern4 = new int[8];

    private int ownCount;

    private int stupicknum;
    private int stulocationran;
    public int stuallcount = 50;

    public struct Info
    {
        public int characterType;
        public int state;
        public int character;
        public int happyness;
        public int stress;
        public float speed;
        public string nowState;
    }

    public Info characterInfo = new Info();


    #region COROUTINE_LAUNCH
    public float itemSpeed = 2.0f;

    public List<Joo> jooList = new List<Joo>();

    private bool coroutineActive = true;
    /// <summary>
    /// Each pass waits a random 1.3 to 1.5 seconds and does nothing else. It loops while
    /// coroutineActive stays true.
    /// </summary>
    IEnumerator ItemLaucher()
    {
        while (coroutineActive)
        {
            float time = UnityEngine.Random.Range(1.3f, 1.5f);
            yield return new WaitForSeconds(time);
        }
    }

    /// <summary>
    /// Always uses pattern 0 for the current characterType. The coroutine is started by name so
    /// that DeleteCoroutine can stop it by the same name.
    /// </summary>
    public void itemCreateStart()
    {
        patternResult(0, characterInfo.characterType);
        itemLaucher = StartCoroutine("ItemLaucher");
    }

    public void DeleteCoroutine()
    {
        resultPattern = null;
        if (itemLaucher != null)
        {
            StopCoroutine("ItemLaucher");
            itemLaucher = null;
        }
    }

    /// <summary>
    /// Type 0 reads the b arrays, 1 the c arrays, 2 the s arrays and 3 the a arrays, and _data 0 to
    /// 3 picks pattern 1 to 4. For example, patternResult(2, 1) returns c_pattern3 from the c
    /// arrays.
    /// </summary>
    public int[] patternResult(int _data, int _characterType)
    {
        if (_characterType == 0)
        {
            resultPattern = new int[8];
            // When _data is outside 0 to 3, the new zeroed array allocated just above is what gets
            // kept.
            if (_data == 0) { resultPattern = b_pattern1; }
            else if (_data == 1) { resultPattern = b_pattern2; }
            else if (_data == 2) { resultPattern = b_pattern3; }
            else if (_data == 3) { resultPattern = b_pattern4; }
        }
        else if (_characterType == 1)
        {
            resultPattern = new int[8];
            if (_data == 0) { resultPattern = c_pattern1; }
            else if (_data == 1) { resultPattern = c_pattern2; }
            else if (_data == 2) { resultPattern = c_pattern3; }
            else if (_data == 3) { resultPattern = c_pattern4; }
        }
        else if (_characterType == 2)
        {
            resultPattern = new int[8];
            if (_data == 0) { resultPattern = s_pattern1; }
            else if (_data == 1) { resultPattern = s_pattern2; }
            else if (_data == 2) { resultPattern = s_pattern3; }
            else if (_data == 3) { resultPattern = s_pattern4; }
        }
        else if (_characterType == 3)
        {
            resultPattern = new int[8];
            if (_data == 0) { resultPattern = a_pattern1; }
            else if (_data == 1) { resultPattern = a_pattern2; }
            else if (_data == 2) { resultPattern = a_pattern3; }
            else if (_data == 3) { resultPattern = a_pattern4; }
        }
        // A characterType outside 0 to 3 leaves resultPattern as it was, which may be null.
        return resultPattern;
    }

    #endregion

    // Use this for initialization
    void Start()
    {
    }

    public void ChoiceCheck()
    {
        check = true;
    }

    public void ChangeSprite(Animator _target, int _data)
    {
        if (_data == 1)
        {
        }

        else if (_data == 5)
        {
        }

        // _data must be a valid index into characterTypeAnimator. The empty branches change
        // nothing.
        _target.runtimeAnimatorController = characterTypeAnimator[_data];
    }

    // Update is called once per frame
    void Update()
    {
        if (ChangedCount()) { }
    }

    /// <summary>
    /// Returns true only on a frame where entireCount differs from the last value seen and the new
    /// value is 3 or more. For example, 2 to 3 gives true once, and the next frame with 3 again
    /// gives false.
    /// </summary>
    private bool ChangedCount()
    {
        if (VariableManager.Instance.entireCount != ownCount)
        {
            ownCount = VariableManager.Instance.entireCount;
            if (ownCount >= 3) { return true; }
        }

        return false;
    }

    private void CreateItem(int type, int line)
    {
        GameObject goItem = Instantiate(itemPrefab);
        goItem.GetComponent<Items>().ownType = type;
        goItem.GetComponent<Items>().speed = itemSpeed;
        goItem.transform.SetParent(GameObject.Find("UI Root").transform);
        goItem.transform.localScale = new Vector3(1f, 1f, 1f);
        goItem.transform.localPosition = GameObject.Find("Line_0" + line).transform.localPosition;
    }

    private void CreateItem2(int type, int line)
    {
        GameObject goItem = Instantiate(itemPrefab);
        goItem.GetComponent<Items>().ownType = type;
        goItem.GetComponent<Items>().speed = itemSpeed;
        goItem.transform.SetParent(GameObject.Find("UI Root").transform);
        goItem.transform.localScale = new Vector3(1f, 1f, 1f);
        goItem.transform.localPosition = GameObject.Find("Line_0" + (line + 4)).transform.localPosition;
    }

    public GameObject itemPrefab;

    public int[] counterType;
    public int[] itemType;
    public int[] lineType;
}
