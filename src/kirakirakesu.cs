/*
 * An object not named exactly kirakira plays its clip once at Start and destroys itself after 60
 * physics steps. The object named kirakira stays silent and is kept.
 */
using UnityEngine;

[System.Serializable]
public class kirakirakesu : MonoBehaviour {
public int Age , ShouldDestroy;

    public AudioClip koukaon;

    public kirakirakesu() {
    }
    // 音を鳴らす関数
    public virtual void PlaySound() {
        if(koukaon) {
            audio.clip = koukaon;
            audio.Play();
        }
    }
    public virtual void Start() {

    Age = 0;
if(gameObject.name != "kirakira"){
	ShouldDestroy = 1;
	PlaySound();
	}else{
	ShouldDestroy = 0;
	}
    }



    public virtual void FixedUpdate() {
    	Age++;
	// Age reaches 61 on the 61st FixedUpdate, which is when removal happens.
	if(ShouldDestroy == 1 && Age > 60){
    	Destroy(gameObject);
	}
    }
}
