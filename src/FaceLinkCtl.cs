using UnityEngine;
// Use the Collections namespace to allow the use of List 
using System.Collections.Generic;


public class FaceLinkCtl : MonoBehaviour
{




    void Start()
    {
    }

    void OnEnable()
    {
    }

}
