/*
 * Base MonoBehaviour whose virtual Init does nothing until a subclass overrides it.
 */
using UnityEngine;

public class Manager : MonoBehaviour
{
    public virtual void Init()
    {
        
    }
}
