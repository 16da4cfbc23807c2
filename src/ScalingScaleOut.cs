/*
 * Pulses the object's scale in endless one-second cycles around the scale it had at Start.
 * MainScript enables it on the timer text at 5.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class ScalingScaleOut : MonoBehaviour {

    private Vector3 loaclscale;

    void Start() {

        loaclscale = transform.localScale;

        StartCoroutine(Scaling());
        	}

    IEnumerator Scaling() {

        while (true)
        {
            // The subtracted vector also lowers z by a full 1, so a z scale of 1 tweens to 0 and
            // back.
            transform.DOScale(loaclscale  - new Vector3(0.005f, 0.005f, 1f) , 0.5f);
            yield return new WaitForSeconds(0.5f);
            transform.DOScale(loaclscale, 0.5f);
            yield return new WaitForSeconds(0.5f);
        }



    }

    

}
