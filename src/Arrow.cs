/*
 * A MonoBehaviour whose Start and Update hooks are both empty.
 */
using UnityEngine;

public class Arrow : MonoBehaviour
{

    public void Start()
    {
    }
    
    public void Update()
    {
    }
}
