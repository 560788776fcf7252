// Stand-in for Unity's Coroutine: a running IEnumerator, resumed by Engine.Frame in a later frame once its WaitForSeconds has passed in game time.
using System.Collections;

namespace UnityEngine;

public class Coroutine {

	internal MonoBehaviour owner;
	internal IEnumerator routine;
	internal string name;
	int frame;
	double until;

	internal bool Ready () {
		return owner != null && frame < Engine.frame && Engine.time >= until - 0.0001;
	}

	internal void Step () {
		frame = Engine.frame;
		if (!routine.MoveNext ()) {
			Engine.coroutines.Remove (this);
			return;
		}
		var wait = routine.Current as WaitForSeconds;
		until = wait == null ? 0 : Engine.time + wait.seconds;
	}
}
