using UnityEngine;

public class Pause : MonoBehaviour 
{
	public static bool pause; //пауза игры (на паузе или нет)
	//ссылки на аудио
	public GameObject audio1;
	public GameObject audio2;
	public GameObject audio3;
	public GameObject audio4;
	//ссылка на кнопку
	public Button p;
	public Button Go;
	
	public static bool go; //проигрывается ли фаза GO! (да или нет)
	
	public static bool startSiren; //началась ли фаза сирены полиции (да или нет)
	public static bool loss; //проиграл ли игрок (да или нет)
	public static bool hide; //скрыто ли меню проигрыша игрока (да или нет)
	public static bool win; //выиграл ли игрок (да или нет)
	
	public bool music = true; //включена ли фоновая музыка (да или нет)
	
	public Texture2D butResume; //текстура центрального пункта меню (не на нажатии)
	public Texture2D butResume_pressed; //текстура центрального пункта меню (на нажатии)
	
	public Texture2D butMusicOn; //текстура (не музыка не играет)
	public Texture2D butMusicOff; //текстура (музыка играет, но не на нажатии)
	
	public Texture2D butRestart; //текстура (не на нажатии)
	public Texture2D butRestart_pressed; //текстура (на нажатии)
	
	public Texture2D butMore;  //текстура (не на нажатии)
	public Texture2D butMore_pressed; //текстура (на нажатии)
	
	public Texture2D butMainMenu; //текстура (не на нажатии)
	public Texture2D butMainMenu_pressed; //текстура (на нажатии)
	
	private GUIStyle stResume = new GUIStyle();
	private GUIStyle stMusicOn = new GUIStyle();
	private GUIStyle stMusicOff = new GUIStyle();
	private GUIStyle stRestart = new GUIStyle();
	private GUIStyle stMore = new GUIStyle();
	private GUIStyle stMainMenu = new GUIStyle();
	
	private float fX;
	private float fY;
	private float fWidth;
	private float fHeight;
	
	private bool resume;
	private bool pausePressed;
	
	public static bool start = true;
	public static bool start0 = true;
	// Use this for initialization
	void Start () 
	{
		// The level opens frozen with all four sources paused; play starts only when the Go phase
		// below sets the time scale back to 1.
		Time.timeScale = 0;	
		audio1.audio.Pause();
		audio2.audio.Pause();
		audio3.audio.Pause();
		audio4.audio.Pause();
		
		stResume.active.background = butResume_pressed;
		stResume.hover.background = butResume;
		stResume.normal.background = butResume;
		stMusicOn.normal.background = butMusicOn;
		stMusicOff.normal.background = butMusicOff;
		stRestart.active.background = butRestart_pressed;
		stRestart.hover.background = butRestart;
		stRestart.normal.background = butRestart;
		stMore.active.background = butMore_pressed;
		stMore.hover.background = butMore;
		stMore.normal.background = butMore;
		stMainMenu.active.background = butMainMenu_pressed;
		stMainMenu.hover.background = butMainMenu;
		stMainMenu.normal.background = butMainMenu;
		
		// Layout scales with the screen. At 1280x720, fX is about 483, fWidth about 356 and
		// fHeight about 106, so each menu row sits about 124 pixels below the previous one (106
		// plus 720/40 = 18).
		fX = Screen.width / 2.65f; //размеры меню в зависимости от разрешения экрана
		fWidth = Screen.width / 3.6f;
		fHeight = Screen.height / 6.8f;
	}
	// Update is called once per frame
	void Update () 
	{
		// The local loss flag latches the first frame Timer.loss is seen, so time and sound are
		// stopped once and not on every later frame.
		if (Timer.loss && !loss)//если время проигрыша настало, и это происходит в первый раз
		{
			Time.timeScale = 0;	
			audio1.audio.Pause();
			audio2.audio.Pause();
			audio3.audio.Pause();
			audio4.audio.Pause();
		
			loss = true;
		}
		
		// Same one-time latch for a win, through the local win flag.
		if (CarControl.win && !win)//если время выигрыша настало, и это происходит в первый раз
		{
			Time.timeScale = 0;	
			audio1.audio.Pause();
			audio2.audio.Pause();
			audio3.audio.Pause();
			audio4.audio.Pause();
		
			win = true;
		}
		
		if (Go.IsDownPressed()) //если была нажата кнопка "Go"
		{
			go = true;
		}
		
		// start0 stays false after the first pass, so the Go phase starts time and sound only once
		// per level, until a reset sets it back to true.
		if (go && start0) //если надо играть фазу "Go"
		{
			Time.timeScale = 1;	
			
			audio1.audio.Play();
			
			if (music)
			{
				audio3.audio.Play();
			}
			
			start0 = false;
		}
		
		// CarControl.start can stay true for many frames; clearing start keeps audio2 from being
		// restarted each frame.
		if (CarControl.start && start) //начало игры
		{	
			audio2.audio.Play();
			
			start = false;
		}
		
		// startSiren latches so the siren clip starts once, not every frame Timer.siren is true.
		if (Timer.siren && !startSiren) //короткий вой полицейской сирены
		{
			audio4.audio.Play();
			
			startSiren = true;
		}

		// The on-screen pause button only opens the menu; closing it goes through Escape or the
		// Resume item.
		if (!pause && p.IsDownPressed()) //если не на паузе и нажата кнопка "пауза", сработает меню
		{
			pausePressed = true;
		}
		
		// One branch serves Escape, the pause button and Resume: it flips whatever state pause is
		// in now. Resume is a request raised in OnGUI and carried out here on the next Update.
		if (Input.GetKeyDown(KeyCode.Escape) || pausePressed || resume) //если нажат "Esc" или нажата кнопка "пауза" или надо возобновить игру
		{
			if (!pause) //если игра не на паузе
			{
				Time.timeScale = 0;	
				audio1.audio.Pause();
				audio2.audio.Pause();
				audio3.audio.Pause();
				audio4.audio.Pause();
				
				pause = true;
				
				pausePressed = false;
			}
			else //в противном случае
			{
				// Before Go the level stays frozen and silent: the Go phase starts time and sound.
				if (!start0)
				{
					Time.timeScale = 1;	
					audio1.audio.Play();
					
					// After a win or loss the race clips stay silent on resume, and only audio1 and,
					// if enabled, the music come back. Otherwise audio2 comes back once the race has
					// started, and the siren audio4 once it has sounded.
					if (!CarControl.win && !Timer.loss) //если в данный момент игрок еще не выиграл и не проиграл
					{
						if (!start)
						{
							audio2.audio.Play();
						}
						if (startSiren)
						{
							audio4.audio.Play();
						}
					}
					
					if (music)
					{
						audio3.audio.Play();
					}
				}
				
				pause = false;
				
				resume = false; //закрыли меню
			}
		}
	}
	//обрабатываем интерфейс
	void OnGUI()
	{
		// While the end menu is hidden, time runs again but loss and win stay set, so the end menu
		// does not return.
		if (Timer.loss && !hide) //если игрок проиграл и нет скрытия меню проигрыша
		{
			// Screen.height / 5 is integer division, so the top of the menu is a whole pixel
			// value.
			fY = Screen.height / 5;
			GUI.Box(new Rect(fX - Screen.width / 50, fY - Screen.height / 30, Screen.width / 3.19f, Screen.height / 2.8f), string.Empty);
			
			// This item only hides the menu and restarts time, audio1 and the music if enabled.
			// The race clips audio2 and audio4 stay paused.
			if (GUI.Button(new Rect(fX, fY, fWidth, fHeight), string.Empty, stResume)) //"бесшовная" пауза (только меню скрывается)
			{
				hide = true;
				Time.timeScale = 1;
				audio1.audio.Play();
				
				if (music)
				{
					audio3.audio.Play();
				}
			}
			fY += fHeight + Screen.height / 40;
			
			// These fields are static and survive Application.LoadLevel, so every one must be put
			// back to its starting value before the scene reloads. Otherwise the new scene would
			// start already won, lost or past the Go phase. The same list is repeated for each
			// reset button, so a new shared field has to be added to all four.
			if (GUI.Button(new Rect(fX, fY, fWidth, fHeight), string.Empty, stMainMenu)) //нажата кнопка "Главное меню", все скрипты возвращают свои параметры в специальное начальное положение и снова игрок на стартовом экране
			{
				audio1.audio.Pause();
				audio2.audio.Pause();
				audio3.audio.Pause();
				audio4.audio.Pause();
				
				CarControl.start = false;
				CarControl.progress = 8;
				CarControl.win = false;
				CarControl.accel = 0;
				CarControl.swCamera = 0;
				CarControl.health = 100;
				CarControl.block = false;
				MotorBehaviour.health = 100;
				MotorBehaviour.collide = false;
				MotorBehaviour.back = false;
				Button.angle = 0;
				PoliceBotControl.start = true;
				PoliceBotControl.phase = 0;
				BotControl.trigger = 1;
				BotControl.angle = 10;
				PoliceBotControl1.start = true;
				PoliceBotControl2.start = true;
				MotorControl.accel = 1;
				MotorControl.steer = 0;
				
				start = true;
				start0 = true;
				startSiren = false;
				Timer.siren = false;
				Timer.loss = false;
				Timer.bot = true;
				
				resume = false;
				pausePressed = false;
				pause = false;
				loss = false;
				hide = false;
				win = false;
				go = false;
				// Each reset leaves background music off in the next scene.
				music = false;
		
				// Scene 0 is the scene the game loads for the main menu.
				Application.LoadLevel(0);
			}
		}
		
		if (CarControl.win && !hide) //если игрок выиграл и нет скрытия меню выигрыша
		{
			fY = Screen.height / 5;
			GUI.Box(new Rect(fX - Screen.width / 50, fY - Screen.height / 30, Screen.width / 3.19f, Screen.height / 2.8f), string.Empty);
			
			if (GUI.Button(new Rect(fX, fY, fWidth, fHeight), string.Empty, stResume)) //"бесшовная" пауза (только меню скрывается)
			{
				hide = true;
				Time.timeScale = 1;
				audio1.audio.Play();
				
				if (music)
				{
					audio3.audio.Play();
				}
			}
			fY += fHeight + Screen.height / 40;
			
			if (GUI.Button(new Rect(fX, fY, fWidth, fHeight), string.Empty, stMainMenu)) //нажата кнопка "Главное меню", все скрипты возвращают свои параметры в специальное начальное положение и снова игрок на стартовом экране
			{
				audio1.audio.Pause();
				audio2.audio.Pause();
				audio3.audio.Pause();
				audio4.audio.Pause();
				
				CarControl.start = false;
				CarControl.progress = 8;
				CarControl.win = false;
				CarControl.accel = 0;
				CarControl.swCamera = 0;
				CarControl.health = 100;
				CarControl.block = false;
				MotorBehaviour.health = 100;
				MotorBehaviour.collide = false;
				MotorBehaviour.back = false;
				Button.angle = 0;
				PoliceBotControl.start = true;
				PoliceBotControl.phase = 0;
				BotControl.trigger = 1;
				BotControl.angle = 10;
				PoliceBotControl1.start = true;
				PoliceBotControl2.start = true;
				MotorControl.accel = 1;
				MotorControl.steer = 0;
				
				start = true;
				start0 = true;
				startSiren = false;
				Timer.siren = false;
				Timer.loss = false;
				Timer.bot = true;
				
				resume = false;
				pausePressed = false;
				pause = false;
				loss = false;
				hide = false;
				win = false;
				go = false;
				music = false;
		
				Application.LoadLevel(0);
			}
		}
		
		if (pause) //если игра на паузе
		{
			// The pause menu has five rows, so it starts higher, at a tenth of the screen height,
			// and its box is taller than the end-of-race box.
			fY = Screen.height / 10;
			GUI.Box(new Rect(fX - Screen.width / 50, fY - Screen.height / 30, Screen.width / 3.19f, Screen.height / 1.12f), string.Empty);
			
			if (GUI.Button(new Rect(fX, fY, fWidth, fHeight), string.Empty, stResume)) //возобновить игру
			{
				resume = true;
			}			
			fY += fHeight + Screen.height / 40;
			
			// Only one of the two music buttons is drawn in this row, chosen by the current music
			// setting.
			if (!music && GUI.Button(new Rect(fX, fY, fWidth, fHeight), string.Empty, stMusicOn)) //нет музыки, включить  
			{
				music = true;
			}
			if (music && GUI.Button(new Rect(fX, fY, fWidth, fHeight), string.Empty, stMusicOff)) //она есть, выключить
			{
				music = false;
				// Turning music on does not start the clip here; it plays when the game resumes.
				audio3.audio.Pause();
			}
			fY += fHeight + Screen.height / 40;
			
			if (GUI.Button(new Rect(fX, fY, fWidth, fHeight), string.Empty, stRestart)) // перезапуск игры (начало уровня сначала)
			{
				audio1.audio.Pause();
				audio2.audio.Pause();
				audio3.audio.Pause();
				audio4.audio.Pause();
				
				CarControl.start = false;
				CarControl.progress = 8;
				CarControl.win = false;
				CarControl.accel = 0;
				CarControl.swCamera = 0;
				CarControl.health = 100;
				CarControl.block = false;
				MotorBehaviour.health = 100;
				MotorBehaviour.collide = false;
				MotorBehaviour.back = false;
				Button.angle = 0;
				PoliceBotControl.start = true;
				PoliceBotControl.phase = 0;
				BotControl.trigger = 1;
				BotControl.angle = 10;
				PoliceBotControl1.start = true;
				PoliceBotControl2.start = true;
				MotorControl.accel = 1;
				MotorControl.steer = 0;
				
				start = true;
				start0 = true;
				startSiren = false;
				Timer.siren = false;
				Timer.loss = false;
				Timer.bot = true;
				
				resume = false;
				pausePressed = false;
				pause = false;
				loss = false;
				hide = false;
				win = false;
				go = false;
				music = false;
		
				// Level numbers map to scenes in pairs: levels 1 and 4 use scene 1, levels 2 and 5
				// use scene 2, and levels 3 and 6 use scene 3. For any other value the state is
				// reset but no scene is loaded.
				if (CarControl.lvl == 1 || CarControl.lvl == 4)
				{
					Application.LoadLevel(1);
				}
				if (CarControl.lvl == 2 || CarControl.lvl == 5)
				{
					Application.LoadLevel(2);
				}
				if (CarControl.lvl == 3 || CarControl.lvl == 6)
				{
					Application.LoadLevel(3);
				}
			}
			fY += fHeight + Screen.height / 40;
			
			if (GUI.Button(new Rect(fX, fY, fWidth, fHeight), string.Empty, stMore)) // пункт неактивный
			{
			}
			fY += fHeight + Screen.height / 40;
			
			if (GUI.Button(new Rect(fX, fY, fWidth, fHeight), string.Empty, stMainMenu)) //кнопка "Главное меню"
			{
				audio1.audio.Pause();
				audio2.audio.Pause();
				audio3.audio.Pause();
				audio4.audio.Pause();
				
				CarControl.start = false;
				CarControl.progress = 8;
				CarControl.win = false;
				CarControl.accel = 0;
				CarControl.swCamera = 0;
				CarControl.health = 100;
				CarControl.block = false;
				MotorBehaviour.health = 100;
				MotorBehaviour.collide = false;
				MotorBehaviour.back = false;
				Button.angle = 0;
				PoliceBotControl.start = true;
				PoliceBotControl.phase = 0;
				BotControl.trigger = 1;
				BotControl.angle = 10;
				PoliceBotControl1.start = true;
				PoliceBotControl2.start = true;
				MotorControl.accel = 1;
				MotorControl.steer = 0;
				
				start = true;
				start0 = true;
				startSiren = false;
				Timer.siren = false;
				Timer.loss = false;
				Timer.bot = true;
				
				resume = false;
				pausePressed = false;
				pause = false;
				loss = false;
				hide = false;
				win = false;
				go = false;
				music = false;
		
				Application.LoadLevel(0);
			}
		}
	}
}
