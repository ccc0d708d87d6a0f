/*
 * Each frame, subtracts frame time from Lifetime and destroys the GameObject once it goes
 * negative.
 */
using System;
using UnityEngine;
[Serializable]
public class AutoDestroy : MonoBehaviour
{
    public float Lifetime;

    public virtual void Update()
    {
        this.Lifetime = this.Lifetime - Time.deltaTime;
        if (!(this.Lifetime >= 0))
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
