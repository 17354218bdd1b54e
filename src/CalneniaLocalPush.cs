/*
 * Holds a Japanese text, an English text and a wait time as Inspector settings.
 */
using UnityEngine;

public class CalneniaLocalPush : MonoBehaviour 
{
	public	string	jpMessage;
	public	string	enMessage;
	public	int		waitTime;
}
