/*
 * Toggles the cloud effect object and keeps isCloudActive matching its active state. Start
 * registers this component as the static instance, hides the cloud and sets its sprite depth to
 * 15.
 */
using UnityEngine;

public class CloudEffectManager : MonoBehaviour
{
    public GameObject cloudEffect;
    public bool isCloudActive;

    public static CloudEffectManager instance;

    // Use this for initialization
    void Start ()
    {
        isCloudActive = false;
        CloudEffectManager.instance = this;
        this.SetActiveCloud(false);
        cloudEffect.GetComponent<UI2DSprite>().depth = 15;
    }
	
    public void SetActiveCloud(bool active)
    {
        this.isCloudActive = active;
        cloudEffect.SetActive(active);
    }
}
