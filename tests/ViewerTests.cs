/*
 * Tests drive a viewer component through the stub engine. Start builds a shared Animation of 1 s
 * clips, cross-fades to idle@loop, then adds and starts the viewer. Click sets the mouse for
 * exactly one OnGUI call, clears it, then advances the animation and coroutines in 0.25 s frames.
 */
using System;
using UnityEngine;
using Xunit;

public class ViewerTests {
	GameObject go = new GameObject();
	Animation anim;
	dynamic view;

	// as the example does: 1 s clips, idle@loop playing, the viewer started
	void Start ( Type viewer, params string[] clips ) {
		anim = (Animation) go.AddComponent(typeof(Animation));
		foreach ( string n in clips ) anim.AddClip(n, 1, n.EndsWith("@loop"));
		anim.CrossFade("idle@loop");
		view = go.AddComponent(viewer);
		view.Start();
	}

	// a click, then frames of 0.25 s
	void Click ( float x, float y, int frames ) {
		GUI.mouseX = x; GUI.mouseY = y;
		view.OnGUI();
		GUI.mouseX = GUI.mouseY = null;
		// Stepping the animation before the coroutines lets them see the new time; with 1 s clips,
		// four frames bring time to 1.0, which is no longer below length, so the clip has ended.
		for ( int i = 0; i < frames; ++i ) { anim.Step(0.25f); view.StepCoroutines(); }
	}

	[Theory]
	[InlineData(typeof(AnimationView), 180, 60, "die")]
	[InlineData(typeof(AnimationView_Citizen_Volume02), 340, 115, "attack_gun_01")]
	public void ClickPlaysClipLoopKeepsOnEndedOneHandsBackToIdle ( Type viewer, float x, float y, string clip ) {
		Start(viewer, "idle@loop", "run@loop", "tumbling", clip);
		Click(165, 40, 1); // between two columns
		Assert.Equal("idle@loop", anim.playing);
		Click(x, y, 0);
		Assert.Equal(clip, anim.playing);
		Click(20, 85, 8);
		Assert.Equal("run@loop", anim.playing);
		Click(500, 40, 3);
		Assert.Equal("tumbling", anim.playing);
		Click(-1, -1, 2);
		Assert.Equal("idle@loop", anim.playing);
	}

	[Theory]
	[InlineData(typeof(AnimationView))]
	[InlineData(typeof(AnimationView_Citizen_Volume02))]
	public void StartThrowsWithoutAnimationOrIdleClip ( Type viewer ) {
		Assert.Throws<NullReferenceException>(() => { ((dynamic) go.AddComponent(viewer)).Start(); });
		// This go has no Animation yet; Start adds one whose clips lack idle@loop.
		Assert.Throws<NullReferenceException>(() => Start(viewer, "walk@loop"));
	}
}
