/*
 * Keeps a 3:2 camera ratio in landscape-left and loads 10_TyreScene through nextLevel.
 */
using UnityEngine;

public class MiniGame : MonoBehaviour
{
		void Start ()
		{

				Camera.main.aspect = 1.5f;	
		}
		
		
		void nextLevel ()
		{
				Application.LoadLevel ("10_TyreScene");
		}
		
		void Update ()
		{
				Screen.orientation = ScreenOrientation.LandscapeLeft;	
		}
}
