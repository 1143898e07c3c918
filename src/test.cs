/*
 * Ranks five fixed labels by the counts passed to JungDDa and returns the top-ranked ones. Start
 * runs it on the temp array.
 */
using UnityEngine;
          
public class test : MonoBehaviour {

	int[] temp = { 1, 3, 10, 9, 9};
	// Use this for initialization
	void Start () {
		string[] tr = JungDDa (temp);
		for(int i=0 ; i<5 ;i++)
		{

		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Sorts count in place, largest first, and moves the labels with it. It then returns an array
	/// in which each place whose count is at least 9 and equal to the highest count holds its
	/// label, and all other places hold "none". Both loops assume exactly five entries.
	/// </summary>
	public string[] JungDDa(int[] count)
	{
		string[] textS = { "책", "청진기", "그림", "축구", "음악" };
		string[] place = { "none", "none", "none", "none", "none" };
		// This is a bubble sort that swaps only on a strict less-than, so equal counts keep their
		// order. For {1, 3, 10, 9, 9}, the result is {10, 9, 9, 3, 1}, with the third label moved
		// first.
		for (int i = count.Length - 1; i > 0; i--)
		{
			for (int j = 0; j < i; j++)
			{
				if (count[j] < count[j + 1])
				{
					int temp = count[j];
					count[j] = count[j + 1];
					count[j + 1] = temp;

					string texttemp = textS[j];
					textS[j] = textS[j + 1];
					textS[j + 1] = texttemp;
				}
			}
		}

		// Continuing the trace, only place 0 matches the top count of 10, so only place[0] gets a
		// label. Ties at the top would all be listed.
		for (int i = 0; i < 5; i++) {
			if (count [i] >= 9 ) {
				if (count [0] == count [i]) {
					place [i] = textS [i];
				}
			}
		}

		return place;
	}
}
