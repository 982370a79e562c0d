// Does the engine's part: puts the viewer named by the first argument beside an Animation and starts it;
// each further "x,y" is a click, then 2 s of 0.25 s frames.
using System;
using System.Reflection;
using UnityEngine;

GameObject go = new GameObject();
Animation anim = (Animation) go.AddComponent(typeof(Animation));
dynamic view = go.AddComponent(Type.GetType(args[0]));
// the character's clips: those the viewer lists, 1 s long
foreach ( FieldInfo f in view.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance) )
	foreach ( string n in f.GetValue(view) as string[] ?? [] ) anim.AddClip(n, 1, n.EndsWith("@loop"));
anim.CrossFade("idle@loop");
view.Start();
foreach ( string click in args[1..] ) {
	string[] xy = click.Split(',');
	GUI.mouseX = float.Parse(xy[0]); GUI.mouseY = float.Parse(xy[1]);
	view.OnGUI();
	GUI.mouseX = GUI.mouseY = null;
	for ( int frame = 1; frame <= 8; ++frame ) {
		anim.Step(0.25f);
		view.StepCoroutines();
		Console.WriteLine(frame * 0.25f + " s: " + anim.playing);
	}
}
