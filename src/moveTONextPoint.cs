using UnityEngine;

/// <summary>
/// index is the next route point of FPSrotateScript; the kill that brings the count to that point's
/// number sets its flag.
/// </summary>
public class moveTONextPoint {

	public static int index = 0;

	static int[] pointDeaths = new int[]{9, 21, 28, 34, 49, 55, 61, 66, 81, 92, 98, 104};

	public static void checkPoint () {
		if (index >= pointDeaths.Length || ZombiCtrlScript.noOfDeath != pointDeaths[index]) {
			return;
		}
		switch (index) {
		case 0: FPSrotateScript.point1 = true; break;
		case 1: FPSrotateScript.point2 = true; break;
		case 2: FPSrotateScript.point3 = true; break;
		case 3: FPSrotateScript.point4 = true; break;
		case 4: FPSrotateScript.point5 = true; break;
		case 5: FPSrotateScript.point6 = true; break;
		case 6: FPSrotateScript.point7 = true; break;
		case 7: FPSrotateScript.point8 = true; break;
		case 8: FPSrotateScript.point9 = true; break;
		case 9: FPSrotateScript.point10 = true; break;
		case 10: FPSrotateScript.point11 = true; break;
		case 11: FPSrotateScript.point12 = true; break;
		}
		index++;
	}
}
