/*
 * Draws four labelled columns of buttons through Unity's immediate-mode GUI, one per clip group,
 * and a click starts a coroutine that cross-fades to that clip, waits until the Animation
 * component stops playing, then fades back to the idle loop. Start caches the component the
 * coroutine uses.
 */
using UnityEngine;
using System.Collections;

// animation view

[System.Serializable]
public class AnimationView : MonoBehaviour {
	
	// animation components
	private Animation anim;
	
	// animation group
	private string[] loop = { "idle@loop", "walk@loop", "run@loop"
	};
	private string[] damage = { "damage", "die"
	};
	private string[] attack = { "attack_sword_01", "attack_sword_02",
															"attack_sword_03"
	};
	private string[] etc = { "tumbling", "jump", "sit", "sit_idle@loop", "stand"
	};
	
	// Use this for initialization
	virtual public void Start () {
		anim = (Animation) GetComponent(typeof(Animation));
		
		anim["idle@loop"].speed = 1;
		
	}
	
	virtual public void OnGUI () {
		CategoryView("loop", loop, 10);
		CategoryView("damage", damage, 170);
		CategoryView("attack", attack, 330);
		CategoryView("etc", etc, 490);
	}
	
	// view category group
	virtual public void CategoryView ( string nme, string[] cat, int x ) {
		
		GUI.Box( new Rect(x, 10, 150, 23), nme );

		for ( int m = 0; m < cat.Length; ++m ) {
			
			// Rows sit 25 px apart below the header; the third clip (m = 2) lands at y 85.
			if ( GUI.Button ( new Rect(x, 35 + (25 * m), 150, 23), cat[m]) )
				StartCoroutine("GoAnim", cat[m]);
		}
	}
		
	// go animation
	virtual public IEnumerator GoAnim ( string nme ) {

		anim.CrossFade( nme );

		while ( anim.isPlaying ) yield return null;
		
		anim.CrossFade( "idle@loop");
	}
}
