using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FPTouchController : MonoBehaviour
{
	//Enums
	[System.Serializable]
	public enum JoystickEnum
	{
		Dynamic,Static,Acceleration
	}
	[System.Serializable]
	public enum RotationEnum
	{
		Classic,Joystick,Acceleration,Gyroscope
	}


	//Public Variables not in inspector-----------------------
	[HideInInspector]
	public Vector2 Sensitivity = new Vector2(1,1);


	//Inspector variables----------------
	[Header("Main Parameters")]
	[Tooltip("On Unity Editor, If you Enable this variable, you can use your Mouse to simulate touch")]
	public bool SimulateTouch=false;
	[Tooltip("Dynamic Joystick: A joystick that Spawn where you touch on the tartget motion area." +
		"\n Static Joystick: a normal Joystick on specified Position." +
		"\n Acceleration Joystick: a joystick that use your real device acceleration sensor(Gravity).")]
	public JoystickEnum JoystickType =JoystickEnum.Dynamic;

	//Joystick
	[Header ("Joystick")]
	[Tooltip("JoystickBackground")]
	public GUITexture JoystickBackground;
	[Tooltip("JoystickStick")]
	public GUITexture Stick;

	[Tooltip("The parameters of the Dynamic Joystick type")]
	public DynamicJoystickClass DynamicJoystick;
	[System.Serializable]
	public class DynamicJoystickClass
	{
		public float MaxDistance = 0.3f;
		public bool HideShowEffect = true;
		public float HideSpeed=20;
		public float ShowSpeed=20;

		public float ShowAlpha = 1;
		public float HideAlpha;
		public bool CustomMotionArea=false;
		public Rect MotionArea;
	}
	[Tooltip("The parameters of the static Joystick type")]
	public StaticJoystickClass StaticJoystick;
	[System.Serializable]
	public class StaticJoystickClass
	{
		public Vector3 Position;
		public float MaxDistance = 0.3f;

		public bool HideShowEffect = true;
		public float HideSpeed=20;
		public float HideAlpha = 0.1f;
		public float ShowSpeed=20;
		public float ShowAlpha = 1;
	}
	FPTouchControllerValue Value;
	Vector2 JoystickValue;

	//Rotation
	[Header("Rotation")]
	[Tooltip("Classic Rotation: normal rotation setting by specified Motion Area." +
		"\n Joystick Rotation: A joystick that you can specify it's position." +
		"\n Acceleration Rotation: Rotate by your device accelormeter sensor(real device Gyroscope)." +
		"\n Gyroscope Rotation: Rotate by your device Gyroscope sensor(real device Gyroscope).")]
	public RotationEnum RotationType=RotationEnum.Classic;


	[Tooltip("If this variable is enable, the view smoothly (slerp motion) will move to the target position.")]
	public bool isRotationSmooth;

	[Tooltip("The parameters of the joystick rotation type")]
	public ClassicRotationClass ClassicRotation;
	[System.Serializable]
	public class ClassicRotationClass
	{
		public bool CustomRotationArea=false;
		public Rect RotationMotionArea;
	}

	[Tooltip("The parameters of the joystick rotation type")]
	public JoystickRotationClass JoystickRotation;
	[System.Serializable]
	public class JoystickRotationClass
	{
		public GUITexture JoystickBackground;
		public GUITexture Stick;
		public Vector3 Position;
		public float MaxDistance = 0.3f;

		public bool HideShowEffect = true;
		public float HideSpeed=20;
		public float HideAlpha = 0.1f;
		public float ShowSpeed=20;
		public float ShowAlpha = 1;
	}


	Vector3 RotationLastPos;
	float dpi;
	[HideInInspector]public float RotationSmoothSlowDown=35;
	[HideInInspector]public int RotationSmoothSteps=20;
	Vector2 RotationValue;

	private float PositionMultiplier =3.33f;
	private int JoystickFingerId = -1;
	private int RotationFingerId = -1;

	List<Vector2> RotationSmoothArray=new List<Vector2>();
	public static FPTouchController instance;

	float PositionMultiplierRotation=3.33f;

	void Start()
	{
		instance=this;

		//First Init Joystick 
		switch (JoystickType) 
	    {
	    case JoystickEnum.Dynamic:
	    		StartDynamicJoystick();
	            break;
	    case JoystickEnum.Static:
			StartStaticJoystick();
	            break;
	    case JoystickEnum.Acceleration:
			StartAccelerationJoystick();
	            break;
		}

		//First Init Rotation 
		switch (RotationType) 
	    {
	    case RotationEnum.Classic:
			StartClassicRotation();
	            break;
	    case RotationEnum.Acceleration:
			StartAccelerationRotation();
	            break;
		case RotationEnum.Joystick:
			StartJoystickRotation();
				break;
		case RotationEnum.Gyroscope:
			StartGyroscopeRotation();
				break;
		}


		// Screen.dpi is scaled down by 100 so it can divide the swipe delta; a 320 dpi screen
		// gives 3.2. Screen.dpi returns 0 when the device does not report it, so a fallback of 1.6
		// is used and the divisions below never hit zero.
		dpi=Screen.dpi/100;

		if(dpi==0)
		dpi=1.6f;



		// The value component is added at runtime and is written every Update, so Update must not
		// run before Start has created it.
		Value=this.gameObject.AddComponent<FPTouchControllerValue>();


		// Mouse simulation is switched off on every platform except the Windows and macOS editors,
		// so a build never reads the mouse in place of touches.
		if (Application.platform != RuntimePlatform.WindowsEditor)
		{
			if(Application.platform != RuntimePlatform.OSXEditor)
			SimulateTouch =false;
		}
	}



	//Start Joystick type

	/// <summary>
	/// Init dynamic joystick In start function.
	/// </summary>
	void StartDynamicJoystick()
	{
		StartStaticJoystick();
		if(!DynamicJoystick.CustomMotionArea)
		{
			// The default dynamic area is the left half of the screen minus 50 pixels, in screen
			// pixels, because it is tested against touch.position, which is in pixels.
			DynamicJoystick.MotionArea= new Rect(0,0,(Screen.width/2)-50,Screen.height);
		}
		// PositionMultiplier maps a stick fully pushed out to MaxDistance to a value of 1;
		// with MaxDistance 0.3 the multiplier is about 3.33. It replaces the one StartStaticJoystick
		// set from StaticJoystick.MaxDistance.
		PositionMultiplier =1/DynamicJoystick.MaxDistance;
	}

	/// <summary>
	/// Init Acceleration Joystick In start function.
	/// </summary>
	void StartAccelerationJoystick()
	{
		// The acceleration stick is never drawn, so both textures start fully transparent; no
		// hide/show runs for this type afterwards.
		JoystickBackground.color=new Color (JoystickBackground.color.r,JoystickBackground.color.g,JoystickBackground.color.b,0);//hide its
		Stick.color=new Color (Stick.color.r,Stick.color.g,Stick.color.b,0);//hide its
		StartStaticJoystick();//Use Static joystick
	}

	/// <summary>
	/// Init Static Joystick In start function.
	/// </summary>
	void StartStaticJoystick()
	{
		// A Position of exactly zero means "not set", so the background's scene position is taken
		// instead; a stick really placed at the origin cannot be kept.
		if(StaticJoystick.Position==Vector3.zero)
		{
			StaticJoystick.Position=JoystickBackground.transform.position;
		}
		JoystickBackground.transform.position=StaticJoystick.Position;
		Stick.transform.position=StaticJoystick.Position;

		// Dividing by MaxDistance means MaxDistance must not be zero, or the multiplier becomes
		// infinite.
		PositionMultiplier =1/StaticJoystick.MaxDistance;
	}



	//Start Rotation type

	/// <summary>
	/// Start classic rotation.
	/// </summary>
	void StartClassicRotation()
	{
		if(!ClassicRotation.CustomRotationArea)
		{
			// The default rotation area starts 45 pixels left of the centre and is 45 pixels wider
			// than half the screen, so it overlaps the default dynamic movement area by 95 pixels.
			ClassicRotation.RotationMotionArea= new Rect((Screen.width/2)-45,0,(Screen.width/2)+45,Screen.height);
		}

		// The rotation stick textures are optional in this mode, so they are only hidden when
		// assigned.
		if(JoystickRotation.JoystickBackground!=null)
		JoystickRotation.JoystickBackground.color=new Color (JoystickRotation.JoystickBackground.color.r,JoystickRotation.JoystickBackground.color.g,JoystickRotation.JoystickBackground.color.b,0);//hide its
		if(JoystickRotation.Stick!=null)
		JoystickRotation.Stick.color=new Color (JoystickRotation.Stick.color.r,JoystickRotation.Stick.color.g,JoystickRotation.Stick.color.b,0);//hide its
	}

	/// <summary>
	/// Init joystick rotation.
	/// </summary>
	void StartJoystickRotation()
	{
		// A zero Position means "not set" here too; this mode requires both GUITextures to be
		// assigned, unlike the other rotation modes, which check for null.
		if(JoystickRotation.Position==Vector3.zero)
		{
			JoystickRotation.Position=JoystickRotation.JoystickBackground.transform.position;
		}
		JoystickRotation.JoystickBackground.transform.position=JoystickRotation.Position;
		JoystickRotation.Stick.transform.position=JoystickRotation.Position;

		// Same mapping as the movement stick: a stick at MaxDistance from its background gives a
		// rotation value of 1 before Sensitivity.
		PositionMultiplierRotation =1/JoystickRotation.MaxDistance;
	}

	/// <summary>
	/// Init rotation acceleration rotation.
	/// </summary>
	void StartAccelerationRotation()
	{
		if(JoystickRotation.JoystickBackground!=null)
		JoystickRotation.JoystickBackground.color=new Color (JoystickRotation.JoystickBackground.color.r,JoystickRotation.JoystickBackground.color.g,JoystickRotation.JoystickBackground.color.b,0);//hide its
		if(JoystickRotation.Stick!=null)
		JoystickRotation.Stick.color=new Color (JoystickRotation.Stick.color.r,JoystickRotation.Stick.color.g,JoystickRotation.Stick.color.b,0);//hide its
	}

	/// <summary>
	/// Init Gyroscope rotation
	/// </summary>
	void StartGyroscopeRotation()
	{
		// The gyroscope is only enabled when present; InputGyroscopeRotation checks the same flag
		// and otherwise leaves RotationValue unchanged.
		if (SystemInfo.supportsGyroscope) 
		{ 
			//enable the gyroscope 
			Input.gyro.enabled = true; 
		}
		if(JoystickRotation.JoystickBackground!=null)
		JoystickRotation.JoystickBackground.color=new Color (JoystickRotation.JoystickBackground.color.r,JoystickRotation.JoystickBackground.color.g,JoystickRotation.JoystickBackground.color.b,0);//hide its
		if(JoystickRotation.Stick!=null)
		JoystickRotation.Stick.color=new Color (JoystickRotation.Stick.color.r,JoystickRotation.Stick.color.g,JoystickRotation.Stick.color.b,0);//hide its
	}




	void Update()
	{
		//Touch Detector
		if(SimulateTouch)
		{
			InputSimulate();
		}
		else
		{
			InputMobile();
		}


		// Only the movement stick eases back to zero after release; the rotation value is zeroed
		// on release instead, or decays in RotationSmooth. Lerp with t = deltaTime*20 removes
		// about a third of the remaining value per frame at 60 fps.
		if(JoystickFingerId==-1)
		{
			JoystickValue=Vector2.Lerp(JoystickValue,Vector2.zero,Time.deltaTime*20);
		}






		if(isRotationSmooth)
		{
			RotationSmooth();
		}






		Value.SetJoystickValue(JoystickValue);
		Value.SetRotationValue(RotationValue);
	}




	//Input----------------------
	void InputMobile ()//A function for get mobile inputs
	{
		//Joystick Detector
		switch (JoystickType) 
	    {
	    case JoystickEnum.Dynamic:
				InputDynamicJoystick();
				HideShowDynamicJoystick();
	            break;
	    case JoystickEnum.Static:
				InputStaticJoystick();
				HideShowStaticJoystick();
	            break;
	    case JoystickEnum.Acceleration:
				InputAccelerationJoystick();
	            break;
		}

		//Rotation Detector
		switch (RotationType) 
	    {
	    case RotationEnum.Classic:
				InputClassicRotation();
	            break;
		case RotationEnum.Acceleration:
				InputAccelerationRotation();
	            break;
		case RotationEnum.Gyroscope:
				InputGyroscopeRotation();
				break;
		case RotationEnum.Joystick:
				InputJoystickRotation();
				HideShowJoystickRotation();
				break;
		}
	}



	void InputStaticJoystick ()//A function for get static joystick inputs on mobile
	{
		int i = 0;//Stands for every touch
		int touchCount = Input.touchCount;//Count how much finger touching the screen
		//Count every finger
		while (i < touchCount)
		{
			Touch touch = Input.GetTouch(i);//Get the touch by his ID
			//Touch start
			if(touch.phase == TouchPhase.Began&& JoystickBackground.HitTest(touch.position))
			{
				// The finger id ties later Moved and Ended phases to this stick, so a second
				// finger elsewhere does not move it.
				JoystickFingerId=touch.fingerId;//Get this finger ID, so can know what finger is control of this type

				//stick
				Vector3 pos=new Vector3(Mathf.Clamp01(touch.position.x/Screen.width),Mathf.Clamp01(touch.position.y/Screen.height), 0);//covert position of your touch on the screen to units
				Stick.transform.position =pos;
			}
			//Touch Update (down or Moved)
			if(touch.phase == TouchPhase.Moved ||touch.phase == TouchPhase.Stationary)
			{
				//Get Target 
				if(JoystickFingerId==touch.fingerId)
				{
					Vector3 pos=new Vector3(Mathf.Clamp01(touch.position.x/Screen.width),Mathf.Clamp01(touch.position.y/Screen.height), 0);//covert position of your touch on the screen to units

					//stick
					Stick.transform.position =Clamp(JoystickBackground.transform.position,pos,StaticJoystick.MaxDistance);
					//Get value
					JoystickValue=(Stick.transform.position- JoystickBackground.transform.position)*PositionMultiplier;
				}
			}
			//Touch end
			if(touch.phase == TouchPhase.Ended|| touch.phase == TouchPhase.Canceled)
			{
				if(JoystickFingerId==touch.fingerId)
				{
					// Releasing does not reset JoystickValue; Update eases it back to zero while
					// the id is -1.
					JoystickFingerId=-1;
				}
			}
			++i;
		}

	}

	void InputDynamicJoystick ()//A function for get Dynamic joystick inputs on mobile
	{
		int i = 0;//Stands for every touch
		int touchCount = Input.touchCount;//Count how much finger touching the screen	
		//Count every finger
		while (i < touchCount)
		{
			Touch touch = Input.GetTouch(i);//Get the touch by his ID
			//Touch start
			if((touch.phase == TouchPhase.Began&&DynamicJoystick.MotionArea.Contains(touch.position)))
			{
				JoystickFingerId=touch.fingerId;//Get this finger ID, so can know what finger is control of this type

				Vector3 pos=new Vector3(Mathf.Clamp01(touch.position.x/Screen.width),Mathf.Clamp01(touch.position.y/Screen.height), 0);//covert position of your touch on the screen to units
				JoystickBackground.transform.position=pos;
			}
			//Touch Update (down or Moved)
			if(touch.phase == TouchPhase.Moved ||touch.phase == TouchPhase.Stationary)
			{
				//Get Target 
				if(JoystickFingerId==touch.fingerId)
				{
					Vector3 pos=new Vector3(Mathf.Clamp01(touch.position.x/Screen.width),Mathf.Clamp01(touch.position.y/Screen.height), 0);//covert position of your touch on the screen to units

					Stick.transform.position=Clamp(JoystickBackground.transform.position,pos,DynamicJoystick.MaxDistance);

					JoystickValue=(Stick.transform.position- JoystickBackground.transform.position)*PositionMultiplier;
				}
			}
			//Touch end
			if(touch.phase == TouchPhase.Ended|| touch.phase == TouchPhase.Canceled)
			{
				if(JoystickFingerId==touch.fingerId)
				{
					JoystickFingerId=-1;
				}
			}
			++i;
		}
	}

	void InputAccelerationJoystick ()//A function for get Acceleration joystick inputs on mobile or simulate
	{
		JoystickValue= new Vector2(Input.acceleration.x,Input.acceleration.y);
	}

	void InputClassicRotation ()//A function for get Classic Motion for mobile inputs or simulate
	{
		int i = 0;//Stands for every touch
		int touchCount = Input.touchCount;//Count how much finger touching the screen
		//Count every finger
		while (i < touchCount)
		{
			Touch touch = Input.GetTouch(i);//Get the touch by his ID
			if(touch.phase == TouchPhase.Began&&ClassicRotation.RotationMotionArea.Contains(touch.position))
			{
				RotationFingerId=touch.fingerId;//Get this finger ID, so can know what finger is control of this type
			}
			if(touch.phase == TouchPhase.Moved ||touch.phase == TouchPhase.Stationary)
			{
				if(RotationFingerId==touch.fingerId)
				{
					//Calculate the view position value
					Vector3 _rotation=touch.deltaPosition;
					// Sensitivity is applied twice, once directly and once divided by dpi, so the
					// result grows with its square; the delta is also scaled by frame time, e.g. a
					// 10 pixel move at 60 fps with sensitivity 1 and dpi 3.2 gives about 0.05.
					RotationValue.x=_rotation.x*Sensitivity.x*Time.deltaTime*(Sensitivity.x/dpi);
					RotationValue.y=_rotation.y*Sensitivity.y*Time.deltaTime*(Sensitivity.y/dpi);
				}
			}
			if(touch.phase == TouchPhase.Ended|| touch.phase == TouchPhase.Canceled)
			{
				if(RotationFingerId==touch.fingerId)
				{
					RotationFingerId=-1;
					// Rotation stops at once on release so the view does not keep turning from the
					// last delta.
					RotationValue=Vector2.zero;
				}
			}
			++i;
		}
	}

	void InputAccelerationRotation ()//A function for get Acceleration motion inputs
	{
		// Tilt feeds rotation directly every frame, with the y axis inverted and the value cut to
		// a third.
		RotationValue=new Vector2(Input.acceleration.x*Sensitivity.x/3,-Input.acceleration.y*Sensitivity.y/3);
	}

	void InputGyroscopeRotation ()//A function for get Gyroscope motion inputs
	{
		
		if (SystemInfo.supportsGyroscope) 
		{ 
			// Rotation rate around the device y axis drives horizontal look and x drives vertical;
			// both are cut to a third of Sensitivity.
			RotationValue=new Vector2(-Input.gyro.rotationRate.y*Sensitivity.x/3,Input.gyro.rotationRate.x*Sensitivity.y/3);
		}
	}


	void InputJoystickRotation ()//A function for get joystick rotation on mobile inputs
	{
		
		int i = 0;//Stands for every touch
		int touchCount = Input.touchCount;//Count how much finger touching the screen
		//Count every finger
		while (i < touchCount)
		{
			Touch touch = Input.GetTouch(i);//Get the touch by his ID
			if(touch.phase == TouchPhase.Began&&JoystickRotation.JoystickBackground.HitTest(touch.position))
			{
				RotationFingerId=touch.fingerId;//Get this finger ID, so can know what finger is control of this type

				Vector3 pos=new Vector3(Mathf.Clamp01(touch.position.x/Screen.width),Mathf.Clamp01(touch.position.y/Screen.height), 0);//covert position of your touch on the screen to units
				JoystickRotation.Stick.transform.position =pos;
			}
			if(touch.phase == TouchPhase.Moved ||touch.phase == TouchPhase.Stationary)
			{
				//Get Target 
				if(RotationFingerId==touch.fingerId)
				{
					Vector3 pos=new Vector3(Mathf.Clamp01(touch.position.x/Screen.width),Mathf.Clamp01(touch.position.y/Screen.height), 0);//covert position of your touch on the screen to units

					//stick
					JoystickRotation.Stick.transform.position =Clamp(JoystickRotation.JoystickBackground.transform.position,pos,JoystickRotation.MaxDistance);
					//Get value
					Vector2 StickValue=(JoystickRotation.Stick.transform.position- JoystickRotation.JoystickBackground.transform.position)*PositionMultiplierRotation;
					// The joystick rotation value is scaled by half the sensitivity, so
					// sensitivity 1 gives at most 0.5.
					StickValue.x*=Sensitivity.x/2;
					StickValue.y*=Sensitivity.y/2;
					RotationValue=StickValue;
				}
			}
			if(touch.phase == TouchPhase.Ended|| touch.phase == TouchPhase.Canceled)
			{
				if(RotationFingerId==touch.fingerId)
				{
					RotationValue=Vector2.zero;
					RotationFingerId=-1;
				}
			}
			++i;
		}
	}

	void InputSimulate ()//A function for get inputs on PC
	{
		// Acceleration movement and tilt or gyroscope rotation have no mouse version, so in
		// simulation those types produce no input.
		switch (JoystickType) 
	    {
	    case JoystickEnum.Dynamic:
				InputSimulateDynamicJoystick();
				HideShowDynamicJoystick();
	            break;
	    case JoystickEnum.Static:
				InputSimulateStaticJoystick();
				HideShowStaticJoystick();
	            break;
		}

		switch (RotationType) 
	    {
	    case RotationEnum.Classic:
				InputSimulateClassicRotation();
			break;
		case RotationEnum.Joystick:
				InputSimulateJoystickRotation();
				HideShowJoystickRotation();
				break;
		}
	}

	void InputSimulateClassicRotation()//Simulate Classic Rotation with pc mouse
	{
		if(Input.GetMouseButtonDown(0)&&ClassicRotation.RotationMotionArea.Contains(Input.mousePosition))
		{
			// The mouse uses a fixed id of 1 to stand in for a finger; only one pointer exists so
			// no real id is needed.
			RotationFingerId=1;//Get this finger ID, so can know what finger is control of this type
			RotationLastPos=Input.mousePosition;
		}
		if(Input.GetMouseButton(0)&&RotationFingerId==1)
		{
			//Calculate the view position value
			Vector3 _rotation=Input.mousePosition-RotationLastPos;
			RotationValue.x=_rotation.x*Sensitivity.x*Time.deltaTime*(Sensitivity.x/dpi);
			RotationValue.y=_rotation.y*Sensitivity.y*Time.deltaTime*(Sensitivity.y/dpi);
			RotationLastPos=Input.mousePosition;

		}
		if(Input.GetMouseButtonUp(0)&&RotationFingerId==1)
		{
			RotationFingerId=-1;
			RotationValue=Vector2.zero;
		}
	}

	void InputSimulateJoystickRotation() ////Simulate Joystick Rotation inputs with pc mouse
	{
		if(Input.GetMouseButtonDown(0)&&JoystickRotation.JoystickBackground.HitTest(Input.mousePosition))
		{
			RotationFingerId=1;//Get this finger ID, so can know what finger is control of this type
			Vector3 pos=new Vector3(Mathf.Clamp01(Input.mousePosition.x/Screen.width),Mathf.Clamp01(Input.mousePosition.y/Screen.height), 0);//covert position of your touch on the screen to units
			JoystickRotation.Stick.transform.position =pos;
		}
		if(Input.GetMouseButton(0)&&RotationFingerId==1)
		{
			{
				Vector3 pos=new Vector3(Mathf.Clamp01(Input.mousePosition.x/Screen.width),Mathf.Clamp01(Input.mousePosition.y/Screen.height), 0);//covert position of your touch on the screen to units

				//stick
				JoystickRotation.Stick.transform.position =Clamp(JoystickRotation.JoystickBackground.transform.position,pos,JoystickRotation.MaxDistance);
				//Get value
				Vector2 StickValue=(JoystickRotation.Stick.transform.position- JoystickRotation.JoystickBackground.transform.position)*PositionMultiplierRotation;
				StickValue.x*=Sensitivity.x/2;
				StickValue.y*=Sensitivity.y/2;
				RotationValue=StickValue;
			}
		}
		// Any mouse release ends the stick, even one that began outside it.
		if(Input.GetMouseButtonUp(0))
		{
			RotationValue=Vector2.zero;
			RotationFingerId=-1;
		}
	}

	void InputSimulateStaticJoystick()//Simulate Static joystick inputs with pc mouse
	{
		if(Input.GetMouseButtonDown(0)&&JoystickBackground.HitTest(Input.mousePosition))
		{
			JoystickFingerId=1;//Get this finger ID, so can know what finger is control of this type
			Vector3 pos=new Vector3(Mathf.Clamp01(Input.mousePosition.x/Screen.width),Mathf.Clamp01(Input.mousePosition.y/Screen.height), 0);//covert position of your touch on the screen to units
			Stick.transform.position =pos;
		}
		if(Input.GetMouseButton(0)&&JoystickFingerId!=-1)
		{
			Vector3 pos=new Vector3(Mathf.Clamp01(Input.mousePosition.x/Screen.width),Mathf.Clamp01(Input.mousePosition.y/Screen.height), 0);//covert position of your touch on the screen to units

			//stick
			Stick.transform.position =Clamp(JoystickBackground.transform.position,pos,StaticJoystick.MaxDistance);
			//Get value
			JoystickValue=(Stick.transform.position-JoystickBackground.transform.position)*PositionMultiplier;
		}
		if(Input.GetMouseButtonUp(0))
		{
			JoystickFingerId=-1;
		}
	}

	void InputSimulateDynamicJoystick()//Simulate Dynamic joystick inputs with pc mouse
	{
		if(Input.GetMouseButtonDown(0)&&DynamicJoystick.MotionArea.Contains(Input.mousePosition))
		{
			JoystickFingerId=1;//Get this finger ID, so can know what finger is control of this type
			Vector3 pos=new Vector3(Mathf.Clamp01(Input.mousePosition.x/Screen.width),Mathf.Clamp01(Input.mousePosition.y/Screen.height), 0);//covert position of your touch on the screen to units
			JoystickBackground.transform.position=pos;
		}
		if(Input.GetMouseButton(0)&&JoystickFingerId!=-1)
		{
			Vector3 pos=new Vector3(Mathf.Clamp01(Input.mousePosition.x/Screen.width),Mathf.Clamp01(Input.mousePosition.y/Screen.height), 0);//covert position of your touch on the screen to units

			Stick.transform.position =Clamp(JoystickBackground.transform.position,pos,DynamicJoystick.MaxDistance);

			JoystickValue=(Stick.transform.position-JoystickBackground.transform.position)*PositionMultiplier;
		}
		if(Input.GetMouseButtonUp(0))
		{
			JoystickFingerId=-1;
		}
	}



	//Hide and Show function-----------------
	void HideShowDynamicJoystick()//Hide and Show effect for dynamic joystick
	{
		if(JoystickFingerId!=-1)
		{
			if(DynamicJoystick.HideShowEffect)
			{
				JoystickBackground.color=Color.Lerp(JoystickBackground.color,new Color (JoystickBackground.color.r,JoystickBackground.color.g,JoystickBackground.color.b,DynamicJoystick.ShowAlpha),Time.deltaTime*DynamicJoystick.ShowSpeed);
				Stick.color=Color.Lerp(Stick.color,new Color (Stick.color.r,Stick.color.g,Stick.color.b,DynamicJoystick.ShowAlpha),Time.deltaTime*DynamicJoystick.ShowSpeed);
			}
		}
		else
		{
			if(DynamicJoystick.HideShowEffect)
			{
				JoystickBackground.color=Color.Lerp(JoystickBackground.color,new Color (JoystickBackground.color.r,JoystickBackground.color.g,JoystickBackground.color.b,DynamicJoystick.HideAlpha),Time.deltaTime*DynamicJoystick.HideSpeed);
				Stick.color=Color.Lerp(Stick.color,new Color (Stick.color.r,Stick.color.g,Stick.color.b,DynamicJoystick.HideAlpha),Time.deltaTime*DynamicJoystick.HideSpeed);
				// The stick drifts back to the centre while hidden; smoothDeltaTime is used so a
				// single long frame does not make it jump.
				Stick.transform.position=Vector3.Lerp(Stick.transform.position,JoystickBackground.transform.position,Time.smoothDeltaTime*20);
			}
			else
			{
				Stick.transform.position=JoystickBackground.transform.position;
			}
		}
	}

	void HideShowStaticJoystick()//Hide and Show effect for static joystick
	{
		if(JoystickFingerId!=-1)
		{
			if(StaticJoystick.HideShowEffect)
			{
				JoystickBackground.color=Color.Lerp(JoystickBackground.color,new Color (JoystickBackground.color.r,JoystickBackground.color.g,JoystickBackground.color.b,StaticJoystick.ShowAlpha),Time.deltaTime*StaticJoystick.ShowSpeed);
				Stick.color=Color.Lerp(Stick.color,new Color (Stick.color.r,Stick.color.g,Stick.color.b,StaticJoystick.ShowAlpha),Time.deltaTime*StaticJoystick.ShowSpeed);
			}
		}
		else
		{
			if(StaticJoystick.HideShowEffect)
			{
				JoystickBackground.color=Color.Lerp(JoystickBackground.color,new Color (JoystickBackground.color.r,JoystickBackground.color.g,JoystickBackground.color.b,StaticJoystick.HideAlpha),Time.deltaTime*StaticJoystick.HideSpeed);
				Stick.color=Color.Lerp(Stick.color,new Color (Stick.color.r,Stick.color.g,Stick.color.b,StaticJoystick.HideAlpha),Time.deltaTime*StaticJoystick.HideSpeed);
				Stick.transform.position=Vector3.Lerp(Stick.transform.position,JoystickBackground.transform.position,Time.smoothDeltaTime*20);
			}
			else
			{
				Stick.transform.position=JoystickBackground.transform.position;
			}
		}
	}

	void HideShowJoystickRotation()//Hide and Show effect joystick rotation
	{
		if(RotationFingerId!=-1)
		{
			if(JoystickRotation.HideShowEffect)
			{
				JoystickRotation.JoystickBackground.color=Color.Lerp(JoystickRotation.JoystickBackground.color,new Color (JoystickRotation.JoystickBackground.color.r,JoystickRotation.JoystickBackground.color.g,JoystickRotation.JoystickBackground.color.b,JoystickRotation.ShowAlpha),Time.deltaTime*JoystickRotation.ShowSpeed);
				JoystickRotation.Stick.color=Color.Lerp(JoystickRotation.Stick.color,new Color (JoystickRotation.Stick.color.r,JoystickRotation.Stick.color.g,JoystickRotation.Stick.color.b,JoystickRotation.ShowAlpha),Time.deltaTime*JoystickRotation.ShowSpeed);
			}
		}
		else
		{
			if(JoystickRotation.HideShowEffect)
			{
				JoystickRotation.JoystickBackground.color=Color.Lerp(JoystickRotation.JoystickBackground.color,new Color (JoystickRotation.JoystickBackground.color.r,JoystickRotation.JoystickBackground.color.g,JoystickRotation.JoystickBackground.color.b,JoystickRotation.HideAlpha),Time.deltaTime*JoystickRotation.HideSpeed);
				JoystickRotation.Stick.color=Color.Lerp(JoystickRotation.Stick.color,new Color (JoystickRotation.Stick.color.r,JoystickRotation.Stick.color.g,JoystickRotation.Stick.color.b,JoystickRotation.HideAlpha),Time.deltaTime*JoystickRotation.HideSpeed);
				JoystickRotation.Stick.transform.position=Vector3.Lerp(JoystickRotation.Stick.transform.position,JoystickRotation.JoystickBackground.transform.position,Time.smoothDeltaTime*20);
			}
			else
			{
				JoystickRotation.Stick.transform.position=JoystickRotation.JoystickBackground.transform.position;
			}
		}
	}




	//Other Function

	Vector3 Clamp (Vector3 center,Vector3 target,float maxdistance)//A function for get clamp position of the joystick
	{
		// Returns target unchanged when inside the radius; otherwise the point on the circle around
		// center in the direction of target, e.g. center at the origin, target at (0.6,0), radius 0.3
		// gives (0.3,0).
		if (Vector3.Distance (center, target) > maxdistance)
		{
			Vector3 direction = target - center;
			direction.Normalize ();
			return direction * maxdistance + center;
		}
		else
		{
			return target;
		}

	}

	/// <summary>
	/// Averages the last RotationSmoothSteps - 1 values to smooth the rotation; the list is never
	/// empty when averaged because a value is added first.
	/// </summary>
	void RotationSmooth()//A function smooth the rotation motion
	{
		Vector2 _value =Vector2.zero;

		RotationSmoothArray.Add(RotationValue);//Add value to array

		// With the >= test the list holds at most RotationSmoothSteps - 1 entries, 19 by default.
		if(RotationSmoothArray.Count>=RotationSmoothSteps)//If array bigger than target
		{
			RotationSmoothArray.RemoveAt(0);
		}
			

		//Calculate array average value
		for (int i = 0; i < RotationSmoothArray.Count; i++) 
		{
			_value += RotationSmoothArray[i];
		}

		_value /= RotationSmoothArray.Count;

		// The averaged value is written back, so it becomes part of the next frame's input and the
		// smoothing compounds.
		RotationValue=_value;

		//Slow Down to Zero when ideal
		if(RotationFingerId==-1)
		{
			// While no finger holds rotation, the value is pulled hard towards zero; with
			// RotationSmoothSlowDown 35 at 60 fps more than half of it goes each frame.
			RotationValue=Vector3.Lerp(RotationValue,Vector3.zero,Time.deltaTime*RotationSmoothSlowDown);
		}
	}



	//Public function--------
	public static void SetJoystickType(JoystickEnum type)
	{
		// Only the start routine is rerun; textures hidden by an earlier type keep their current
		// alpha until a hide/show routine changes them.
		instance.JoystickType=type;

		switch (type) 
	    {
	    case JoystickEnum.Dynamic:
				instance.StartDynamicJoystick();
	            break;
	    case JoystickEnum.Static:
				instance.StartStaticJoystick();
	            break;
	    case JoystickEnum.Acceleration:
				instance.StartAccelerationJoystick();
	            break;
		}
	}

	public static void SetRotationType(RotationEnum type)
	{
		instance.RotationType=type;

		//First Init Rotation 
		switch (type) 
	    {
	    case RotationEnum.Classic:
				instance.StartClassicRotation();
	            break;
	    case RotationEnum.Acceleration:
				instance.StartAccelerationRotation();
	            break;
		case RotationEnum.Joystick:
				instance.StartJoystickRotation();
				break;
		case RotationEnum.Gyroscope:
				instance.StartGyroscopeRotation();
				break;
		}
	}
}
