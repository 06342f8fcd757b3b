/*
 * Drives a car-selection scene. A pointer object marks the chosen car, the camera looks at it
 * every frame, and both are moved with iTween. Every delayed action goes through Timer, which
 * waits on unscaled time and then sends the named method as a message, so the method names in the
 * strings must match exactly. Browsing disables the buttons, switches cars after one second and
 * re-enables the buttons after six. OnDrift saves the chosen index and loads that car's scene.
 */
using UnityEngine;
using System.Collections;

public class ChooseCarController : MonoBehaviour {

	public GameObject[] cars,banners;
	int carIndex;
	public Camera cam;
	GameObject cameraPoiner;
	public GameObject buttons;
	public GameObject loadingScreenBetweenLevels;
	public bool screenFadeOutFinished;
	public bool screenFadeInFinished;


	
	void Start () {

		BannerShow();


		loadingScreenBetweenLevels.SetActive(false);
		cameraPoiner = new GameObject();
		cameraPoiner.name = "cameraPointer";
		// carIndex starts at 0, so the first car is the initial camera target.
		cameraPoiner.transform.position = cars[carIndex].transform.position;
		buttons.SetActive(false);
		Time.timeScale = 1;
		RollingStuffFiveSec();

		StartCoroutine(Timer(10,"MoveToCar"));

	}

	private void BannerShow(){
		if(GameObject.Find("CommingFromLogoChecker") != null){
			Destroy(GameObject.Find("CommingFromLogoChecker"));
		}
	}

	public void FadeOut()
	{

		StartCoroutine(Timer(5,"ActiveButtonsTrue"));
	}

	public void RollingStuffFiveSec(){

		StartCoroutine(Timer(5,"FadeOut"));

	}

	public void RollingStuffOneSec(){
	}
	
	public void ActiveButtons(bool active){

		buttons.SetActive(active);
	}

	public void ActiveButtonsTrue(){
		ActiveButtons(true);
	}

	public void ActiveButtonsFalse() {
		ActiveButtons(false);
	}

	
	public void OnNextCar(){
		ActiveButtons(false);

		StartCoroutine(Timer(0,"RollingStuffOneSec"));
		StartCoroutine(Timer(1,"NextCar"));

		StartCoroutine(Timer(6,"ActiveButtonsTrue"));

	}

	public void OnPriveusCar(){
		ActiveButtons(false);
		StartCoroutine(Timer(0,"RollingStuffOneSec"));
		StartCoroutine(Timer(1,"PrivCar"));

		StartCoroutine(Timer(6,"ActiveButtonsTrue"));
	}

	public void NextCar(){
		GetNextCar(true);
	}

	public void PrivCar(){

		GetNextCar(false);
	}

	void GetNextCar(bool isNext){
		if(isNext){
			carIndex++;
		}else{
			carIndex--;
		}

		// Wraps carIndex both ways, so index stays inside 0..cars.Length-1.
		if(carIndex > cars.Length-1)
		{
			carIndex = 0;
		}

		if(carIndex < 0)
		{
			carIndex = cars.Length-1;
		}
		MoveToCar();
	}

	void MoveToCar(){

		try{

			banners[carIndex].transform.Find("Trigger").SendMessage("LoadBanner", SendMessageOptions.DontRequireReceiver);

		}catch{

		}
		iTween.MoveTo(cameraPoiner,cars[carIndex].transform.position,5);

		// The camera target is a child named CamPoint followed by the one-based index, so index 2
		// looks for CamPoint3.
		iTween.MoveTo(cam.gameObject,cars[carIndex].transform.Find("CamPoint"+(carIndex+1)).position,6);


	}

	/// <summary>
	/// Counts down with unscaledDeltaTime, so Time.timeScale does not affect it. The loop runs
	/// while timer is at least zero, so Timer(0, ...) still waits one frame.
	/// </summary>
	IEnumerator Timer(float seconds, string methodName){

		float timer = seconds;
		while (timer >= 0)
		{
			yield return 0;
			timer-=Time.unscaledDeltaTime;
		}

		gameObject.SendMessage(methodName);

	}

	public void OnDrift(){

		Destroy(buttons);

		iTween.MoveTo(cam.gameObject,cars[carIndex].transform.position+new Vector3(0,250f,0),15);
		
		PlayerPrefs.SetInt("CurrentCar",carIndex);

		StartCoroutine(Timer(5,"LoadLevel"));
	}

	void LoadLevel(){
		loadingScreenBetweenLevels.SetActive(true);
		// Scene names are one-based as well, so index 0 loads 1scene.
		Application.LoadLevel((carIndex+1)+"scene");
	}
	

	void Update(){
		cam.transform.LookAt(cameraPoiner.transform);
	}

}
