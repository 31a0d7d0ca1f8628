using UnityEngine;

public class MOREGAMES : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	void OnClick()
	{
		Chartboost.CBBinding.cacheMoreApps();
		Chartboost.CBBinding.showMoreApps();
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		// The back key goes to Chartboost first; if it handles the key, nothing more runs this
		// frame.
		if( Input.GetKeyUp( KeyCode.Escape ) )
			if( Chartboost.CBBinding.onBackPressed() )
				return;
	}
	
	void OnApplicationPause( bool paused )
	{
		// Forwards the app's pause state to Chartboost.
		Chartboost.CBBinding.pause( paused );
	}
}
