/*
 * Loads the saved score on the first Update, shows it in this object's GUI text every frame, and
 * saves and quits when Escape is pressed.
 */
using UnityEngine;
using System;

[Serializable]
public class ScoreModifier : MonoBehaviour
{
	public int score;
	
	private int counter;
	
	public virtual void Update()
	{
		// Any AddScore calls that arrive before this first Update are overwritten by the loaded
		// value.
		if ( counter == 0 )
		{
			score = PlayerPrefs.GetInt("Player Score");
			counter++;
		}
		gameObject.guiText.text = "Score : " + score;
		if ( Input.GetKey(KeyCode.Escape) )
		{
			SaveScore();
			Application.Quit();
		}
	}
	
	public virtual void SaveScore()
	{
		PlayerPrefs.SetInt("Player Score",score);
		PlayerPrefs.Save();
	}
	
	public virtual void AddScore( int amount )
	{
		score += amount;
	}
}
