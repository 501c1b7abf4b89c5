using UnityEngine;

/// <summary>
/// Pressing by the sphere toggles every listed lift between moving and stopped and plays the button
/// sound.
/// </summary>
public class LiftButton : MonoBehaviour {
	
	public AnimationClip[] animClip;	// Анимационный ролик
	
	public LiftVertHor _liftVH;	// Лифт вертикальный и горизонтальный
	
	public Transform[] lifts;	// Лифты
	
	private LiftVertHor lift;	// Лифт
	
	private MyColors _myColors;	// Мои цвета
	
	public AudioSource sound_button;
	
	// Use this for initialization
	void Start () {
		// Поиск лифта
		_liftVH = (LiftVertHor) FindObjectOfType(typeof(LiftVertHor));
		
		_myColors = (MyColors) FindObjectOfType(typeof(MyColors));
	}
	// Update is called once per frame
	void Update () {
		// Подсвечивание кнопки, в соответствии со статусом лифта
		for(int i = 0; i < lifts.Length; i += 1)
		{
			// The colour is rewritten for every lift, so with several lifts only the last one
			// decides it: brown if stopped, white if moving.
			lift = lifts[i].GetComponent<LiftVertHor>();
			// Меняем цвет на коричневый(i |-)
			if (lift.isStopMoving == true)
				gameObject.renderer.material.color = _myColors.brown;
			// Меняем цвет на белый(f |-)
			else
				gameObject.renderer.material.color = _myColors.white;
		}
	}
	
	void OnTriggerEnter (Collider obj)
	{
		if(obj.name == "Sphere")
		{
			for(int i = 0; i < lifts.Length; i += 1)
			{
				// The sound is restarted once per lift, so it plays only once audibly.
				sound_button.Play();
				lift = lifts[i].GetComponent<LiftVertHor>();
				lift.isStopMoving = !lift.isStopMoving;
			}
		}
	}
}
