using UnityEngine;

public class DontDestroy : MonoBehaviour{
	private static DontDestroy _instance;

	// you shouldnt have to modify this logic ever.
	void Awake(){
		// A second copy arriving with a later scene destroys itself, keeping one object.
		if(!_instance){
			_instance = this;
		}else{
			Destroy(gameObject);
		}
		
		DontDestroyOnLoad(gameObject);
		
	}
}
