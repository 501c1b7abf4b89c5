using UnityEngine;

/// <summary>
/// Full-screen colour overlay; ChangeColor moves its alpha by speedCol each physics step until it
/// hits 0 or 1, then stops until endCC is cleared.
/// </summary>
public class InDarkOutDark : MonoBehaviour {
	public bool inWhite;	// В белый
	public bool outWhite;	// Из белого
	
	public bool onStart;	// Вначале
	
	public bool endCC;	// КонецСменыЦвета
	
	private Texture2D darkTeture;	// Тёмные текстуры
	
	private Color col;
	
	public float speed;
	
	public int i;
	
	public AudioSource strack;
	// Use this for initialization
	void Start () {
		darkTeture = new Texture2D(1,1);
		
		col = new Color(0,0,0,0);
		
		i = 0;
	}
	void OnGUI(){
		// The 1x1 texture is drawn stretched over the screen, so only its colour and alpha matter.
		darkTeture.SetPixel(1, 1, col);
		darkTeture.Apply();
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),darkTeture);
		
	}
	// Каждый фиксированный апдейт
	void FixedUpdate ()
	{
		if(onStart)
			ChangeColor("white", false, speed);
		
		if(inWhite)
			ChangeColor("white", true, speed);
		
		if(outWhite)
			ChangeColor("white", false, speed);
		
		// In level "9" after 25 s, the flags are cleared and a slow fade-in to white starts at
		// 0.001 per step; at 29 s level "10" loads.
		if(Time.timeSinceLevelLoad > 25 && Application.loadedLevelName == "9")
		{
			endCC = false;
			onStart = false;
			ChangeColor("white", true, 0.001f);
		}
		if(Time.timeSinceLevelLoad > 29 && Application.loadedLevelName == "9")
			Application.LoadLevel("10");
	}
	// Смена цвета
	public void ChangeColor(string whatColor, bool isIn, float speedCol)
	{
		// Если Нет окончания смены цвета...
		if(!endCC)
		{
			// The start colour is applied only while i is 0, so only the first ChangeColor call
			// after Start sets it; later calls continue from the current alpha.
			Color waitCol;
			
			// Если "Чёрный"
			if(whatColor == "black")
			{
				// Если вх...
				if(isIn)
					waitCol = new Color(0,0,0,0);
				else	// Иначе, из...
					waitCol = new Color(0,0,0,1);
				
				// Если i == 0, то
				if(i == 0)
				{
					// Колор = ждётЦвет
					col = waitCol;
					
					// Если i < 1, то
					if(i < 1)
						// i + 1
						i ++;
				}
				// Если в...
				if(isIn)
				{
					// Если альфа цвета меньше 1
					if(col.a < 1)
						// Альфа цвет + скорость
						col.a = col.a + speedCol;
					
					// Alpha can overshoot 1 by up to speedCol before endCC is set; Unity clamps it
					// when drawn.
					if(col.a >= 1)
						// Окончания смены цвета - правда
						endCC = true;
				}
				else	// Из...
				{
					// Если альфа цвета больше 0
					if(col.a > 0)
						// Альфа цвет - скорость
						col.a = col.a - speedCol;
					
					if(col.a <= 0)
						// Окончания смены цвета - правда
						endCC = true;
				}
			}
			
			// Если "Белый"
			if(whatColor == "white")
			{
				// Если вх...
				if(isIn)
					waitCol = new Color(1,1,1,0);
				else	// Иначе, из...
					waitCol = new Color(1,1,1,1);
				
				// Если i == 0, то
				if(i == 0)
				{
					// Колор = ждётЦвет
					col = waitCol;
					
					// Если i < 1, то
					if(i < 1)
						// i + 1
						i ++;
				}
				
				// Если в...
				if(isIn)
				{
					// Если альфа цвета меньше 1
					if(col.a < 1)
						// Альфа цвет + скорость
						col.a = col.a + speedCol;
					
					if(col.a >= 1)
						// Окончания смены цвета - правда
						endCC = true;
				}
				else	// Из...
				{
					// Если альфа цвета больше 0
					if(col.a > 0)
						// Альфа цвет - скорость
						col.a = col.a - speedCol;
					
					if(col.a <= 0)
						// Окончания смены цвета - правда
						endCC = true;
					
				}
			}
		}
	}
}
