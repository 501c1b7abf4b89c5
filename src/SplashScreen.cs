using UnityEngine;

/// <summary>
/// Splash screen: plays animClip[0], then animClip[1], then loads "mainMenu"; titles slide in
/// horizontally as their Koof values are animated.
/// </summary>
public class SplashScreen : MonoBehaviour {
	
	public Texture texBackground;	// Фон
	public Texture texMountainRoom;	// Расстановка, комната
	public Texture texCreatedBy;	// Создано кем?
	public Texture texRebirth;	// Возрождение
	public Texture texSpherPlatf;	// Сфера и платформа
	
	private Rect posBackground;	// МестоФона
	private Rect posMountainRoom;	// МестоРасстановкиИКомнаты
	private Rect posCreatedBy;	// МестоСозданоКем
	private Rect posRebirdth;	// МестоРеборсона
	private Rect posSpherPlatf;	// МестоСфераИПлатформы
	
	public float animMRKoof;	// АнимацияРасстановкиИКомнатыКоэф
	public float animCBKoof;	// АнимацияСозданоКем?Коэф
	public float animRKoof;	// АнимацияРеборсонаКоффициент
	public float animSPKoof;	// АнимацияСферыИПлатформыКоффициент
	
	
	public AnimationClip[] animClip;	// АнимационныеКлипы
	
	public GUIStyle info;
	
	private DisplayInfo _dispInf;	// ИнформацияДисплея
	// Use this for initialization
	void Start () 
	{
		_dispInf = (DisplayInfo) FindObjectOfType(typeof(DisplayInfo));
		// animClip needs at least two clips, both present in this object's Animation component.
		animation.Play(animClip[0].name);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// След-е строки настраивают расположение объектов на экране
		posMountainRoom = new Rect(Screen.width / 6.8817205f - (Screen.width / 6.8817205f + Screen.width / 1.4076246f) + Screen.width / (1920 / animMRKoof), 				Screen.height / 2.4601367f, Screen.width / 1.4076246f, Screen.height / 9f);
		
		// Each X is -width + Screen.width * Koof / 1920, so Koof is a position in 1920-wide units:
		// Koof 0 puts the title fully off the left edge, and Koof equal to 1920 times (1 /
		// divisor) slides it to its final place. Sizes scale with the screen.
		posCreatedBy = new Rect(Screen.width / 2.8656716f - (Screen.width / 2.8656716f + Screen.width / 3.2933104f) + Screen.width / (1920 / animCBKoof), Screen.height / 				1.7363344f, Screen.width / 3.2933104f, Screen.height / 34.83871f);
		
		posRebirdth = new Rect(Screen.width / 5.2173915f - (Screen.width / 5.2173915f + Screen.width / 1.60401f) + Screen.width / (1920 / animRKoof), Screen.height / 				2.7411168f, Screen.width / 1.60401f, Screen.height / 5.373134f);
		
		posSpherPlatf = new Rect(Screen.width / 5.2747254f - (Screen.width / 5.2747254f + Screen.width / 1.6093881f) + Screen.width / (1920 / animSPKoof), Screen.height /
			1.6954474f, Screen.width / 1.6093881f, Screen.height / 34.83871f);
		
		posBackground = new Rect(0, 0, Screen.width, Screen.height);
		
		// Если первая анимация завершилась
		if (animation[animClip[0].name].time >= animation[animClip[0].name].length || !animation.isPlaying)
		{ 
			animation.Stop(animClip[0].name);
			animation.Play(animClip[1].name);
		}
		
		// Если анимация завершилась
		if (animation[animClip[1].name].time >= animation[animClip[1].name].length	|| !animation.isPlaying)
		{ 
			LoadGame ();
		}
	}
	// Рисуем заставку
	void OnGUI ()
	{
		// Расстановка фона
		GUI.DrawTexture(posBackground, texBackground);
		// Расстановка комнаты
		GUI.DrawTexture(posMountainRoom, texMountainRoom);
		// Расстановка создано
		GUI.DrawTexture(posCreatedBy, texCreatedBy);
		// Расстановка Возрождения
		GUI.DrawTexture(posRebirdth, texRebirth);
		// Расстановка шара и платформы
		GUI.DrawTexture(posSpherPlatf, texSpherPlatf);
		
		// Разрешение
		_dispInf.DispResolution ();
	}
	// После окончания анимации, переводит в меню
	void LoadGame ()
	{
		Application.LoadLevel ("mainMenu");
	}
}
