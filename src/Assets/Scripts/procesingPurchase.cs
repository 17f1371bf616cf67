using System;
using UnityEngine;

[Serializable]
public class procesingPurchase : MonoBehaviour
{
    public procesingPurchase()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {

    }

    public void tryAgain()
    {
        // Forwards the retry to the shopScheduler on "shop(Clone)", which must be active when
        // tryAgain is called.
        shopScheduler shopSchedulerJS = (shopScheduler)GameObject.Find("shop(Clone)").GetComponent(typeof(shopScheduler));
		
        shopSchedulerJS.tryAgain();
    }
}
