/*
 * Loads a LeadboltAd display ad once when Unity calls Start; Update and Main are empty.
 */
using System;
using UnityEngine;
[Serializable]
public class CallLeadbolt : MonoBehaviour
{
    public virtual void Start()
    {
        LeadboltAd.loadDisplayAd();
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

    public CallLeadbolt()
    {
    }

}
