using UnityEngine;
using System.Collections;

// animation view

[System.Serializable]
public class AnimationView_Citizen_Volume02 : MonoBehaviour {
	
	// animation components
	private Animation anim;
	
	// animation group
	private string[] loop = { "idle@loop", "walk@loop", "run@loop", "run02@loop", "run03@loop",
														"run04@loop"
	};
	private string[] damage = { "damage", "die", "die02"
	};
	private string[] attack = { "attack_sword_01", "attack_sword_02", "attack_sword_03",
															"attack_gun_01", "attack_gun_02"
	};
	private string[] etc = { "tumbling", "jump", "sit", "sit_idle@loop", "stand"
	};
	
	// Use this for initialization
	virtual public void Start () {
		anim = (Animation) GetComponent(typeof(Animation));
		
		// Indexing a clip name that the Animation component lacks gives null here and throws.
		anim["idle@loop"].speed = 1;
		
	}
	
	virtual public void OnGUI () {
		// Columns are 150 wide and step 160; with six clips the loop column is the tallest.
		CategoryView("loop", loop, 10);
		CategoryView("damage", damage, 170);
		CategoryView("attack", attack, 330);
		CategoryView("etc", etc, 490);
	}
	
	// view category group
	virtual public void CategoryView ( string nme, string[] cat, int x ) {
		
		GUI.Box( new Rect(x, 10, 150, 23), nme );

		for ( int m = 0; m < cat.Length; ++m ) {
			
			// Each click starts a separate GoAnim by name; earlier runs are not stopped, so
			// several can be active together.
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
