/*
 * An object not named exactly koukaon01 plays its clip at Start and is destroyed after 200 physics
 * steps. The object named koukaon01 is silent and kept.
 */
using UnityEngine;

[System.Serializable]
public class koukaon01 : MonoBehaviour {
public int Age , ShouldDestroy;
    public AudioClip koukaon;

    public koukaon01() {
    }

    // 音を鳴らす関数
    public virtual void PlaySound() {
        // It uses the object's AudioSource, and nothing plays when no clip is assigned.
        if(koukaon) {
            audio.clip = koukaon;
            audio.Play();
        }
    }

    public virtual void Start() {
   Age = 0;
      if(gameObject.name != "koukaon01"){

	PlaySound();
	ShouldDestroy = 1;
	}else{
	ShouldDestroy = 0;
	}
    }



    public virtual void FixedUpdate() {
    Age++;
    // Start resets Age to 0, so destruction happens on the 201st FixedUpdate.
    if(Age > 200 && ShouldDestroy == 1)Destroy(gameObject);
    }
}
