/*
 * Keeps a short list of debug lines and shows them joined by newlines on a label.
 */
using UnityEngine;
using System.Collections;

public class DebugText : MonoBehaviour {
	public UILabel debugLabel;
	ArrayList debugText = new ArrayList();
	int maxArrayList = 6;

	string saveText;
	string nowText;

	void AddDebug(string debug) {
		debugText.Add (debug);

		// With six entries kept, a seventh removes the first six, leaving only the newest.
		if (debugText.Count > maxArrayList) {
			debugText.RemoveRange(0, maxArrayList);
		}

		for (int i=0; i<debugText.Count; i++) {
			nowText = saveText + "\n" + debugText[i];
			saveText = nowText;
		}

		debugLabel.text = saveText;
		saveText = string.Empty;
	}
}
