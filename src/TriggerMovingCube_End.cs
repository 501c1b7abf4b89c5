using UnityEngine;
using System;

/// <summary>
/// While the trigger is occupied, sends every cube in cubes back along its direction, inverted;
/// cubes farther than 10 units in Z from the camera are hidden and lose their collider.
/// </summary>
public class TriggerMovingCube_End: MonoBehaviour
{
	// Кубы
	public Transform[] cubes;
	
	// Расстояние
	private float dist;
	// Расстояния по оси Y
	private float dist_y;
	// Расстояния по оси Z
	private float dist_z;
	
	// Камера
	public Camera mainCamera;
	
	// Направление в обратную сторону
	private string[] direction_invert;

	// Стоп
	private bool nowStop;


	private char cutSymb = '-';

	// Массив для второго нажатия
	private float[] newNumMove;
	
	// Use this for initialization
	void Start ()
	{
		direction_invert = new string[cubes.Length];
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Каждый куб
		for(int i = 0; i < cubes.Length; i++)
		{		
			// Получение компонентов из куба
			MovingCubeUp _movCubesUp = cubes[i].GetComponent<MovingCubeUp>();
			
			if(_movCubesUp.triggerStay_End && _movCubesUp.direction.Length >= 2 )
			{
				// A two-character direction such as "-X" drops its leading sign to give "X".
				direction_invert[i] = _movCubesUp.direction.Remove(0, 1);
				Debug.Log(direction_invert[i]);
			}
			if(_movCubesUp.triggerStay_End && _movCubesUp.direction.Length <= 1 )
			{
				// A one-character direction such as "X" gets a leading "-" to give "-X".
				direction_invert[i] = "-" + _movCubesUp.direction.TrimStart(cutSymb);
				Debug.Log(direction_invert[i]);
			}
		}
	}
	
	// Каждый фиксированный апдейт
	void FixedUpdate()
	{
		// Каждый куб
		for(int i = 0; i < cubes.Length; i++)
		{
			// Получение компонентов из куба
			MovingCubeUp _movCubesUp = cubes[i].GetComponent<MovingCubeUp>();

			// Recreated for every cube, so only index i holds a value when it is read back at the
			// end of this pass.
			newNumMove = new float[cubes.Length];
			newNumMove[i] = _movCubesUp.numMove;
			
			// Дистанция по оси Z
			dist_z = cubes[i].gameObject.transform.position.z - mainCamera.transform.position.z;
			// Если дистанция меньше нуля, то дистанция из нуля изымается
			if(dist_z < 0)
				dist_z = -dist_z;
			
			// Если дистанция от куба до камеры больше десяти
			if(dist_z > 10)
			{
				// То выключить картинку с кубом
				cubes[i].gameObject.renderer.enabled = false;
				// То выключить коллайдер куба
				cubes[i].gameObject.collider.enabled = false;
			}
			else
			{
				// Включить картинку с кубом
				cubes[i].gameObject.renderer.enabled = true;
				// Включить коллайдер куба
				cubes[i].gameObject.collider.enabled = true;
			}
			
			if(_movCubesUp.triggerStay_End)
			{
				// Cubes not on a path move at speed per second, scaled to this physics step.
				if(!_movCubesUp.isCurrentPath)
					_movCubesUp.speedMove = _movCubesUp.speed * Time.deltaTime;
				
				// Окрасить в цвет для второго (обратного) пути
				_movCubesUp.gameObject.renderer.material = _movCubesUp.secondMaterial;
				
				if(_movCubesUp.isCurrentPath)
				{
					// A cube that finished its forward path holds steps one past its last step.
					if(_movCubesUp.steps >= _movCubesUp.pathDirection.Length)
						_movCubesUp.steps = _movCubesUp.pathDirection.Length - 1;
					// Если номер ступени в пределах пути
					if(_movCubesUp.steps < _movCubesUp.pathDirection.Length && _movCubesUp.steps >= 0)
					{
						// Если задержка есть...
						if(_movCubesUp.triggerStay_End && _movCubesUp.pathDirection[_movCubesUp.steps].Length >= 2)
							// Удалить первый символ '-';
							_movCubesUp.middleDirection[_movCubesUp.steps] = _movCubesUp.pathDirection[_movCubesUp.steps].Remove(0, 1);
						// Same sign inversion as in Update, done per path step into
						// middleDirection, which must be at least as long as pathDirection.
						if(_movCubesUp.triggerStay_End && _movCubesUp.pathDirection[_movCubesUp.steps].Length <= 1)
							// В направлении прибавить '-'
							_movCubesUp.middleDirection[_movCubesUp.steps] = "-" + _movCubesUp.pathDirection[_movCubesUp.steps].TrimStart(cutSymb);
						
						// В зависимости от направления, сделать то-то
						switch(_movCubesUp.middleDirection[_movCubesUp.steps])
						{
						case "X":
							_movCubesUp.speedMove = _movCubesUp.speed * Time.deltaTime;
							_movCubesUp.IndependentAnimationX();
							break;
						case "-X":
							_movCubesUp.speedMove = _movCubesUp.speed * Time.deltaTime;
							_movCubesUp.IndependentAnimation_minX();
							break;
						case "Y":
							_movCubesUp.speedMove = _movCubesUp.speed * Time.deltaTime;
							_movCubesUp.IndependentAnimationY();
							break;
						case "-Y":
							_movCubesUp.speedMove = _movCubesUp.speed * Time.deltaTime;
							_movCubesUp.IndependentAnimation_minY();
							break;
						case "Z":
							_movCubesUp.speedMove = _movCubesUp.speed * Time.deltaTime;
							_movCubesUp.IndependentAnimationZ();
							break;
						case "-Z":
							_movCubesUp.speedMove = _movCubesUp.speed * Time.deltaTime;
							_movCubesUp.IndependentAnimation_minZ();
							break;
						case "0":
							_movCubesUp.Nothing();
							break;
					}
					// The path is walked backwards: once a step reports arrival by a zero
					// speedMove, steps goes down; leaving the range stops the walk.
					if(_movCubesUp.speedMove == 0)
						_movCubesUp.steps--;
					}
					
					}
					else // Не является текущем путем
					{
						// numMove is set to 0 for the move so the end point equals the start
						// position, sending the cube back to where it began, then restored.
						_movCubesUp.numMove = 0;
						
						// В зависимости от направления, сделать то-то
						switch(direction_invert[i])
						{
						case "X":
							_movCubesUp.IndependentAnimationX();
							break;
						case "-X":
							_movCubesUp.IndependentAnimation_minX();
							break;
						case "Y":
							_movCubesUp.IndependentAnimationY();
							break;
						case "-Y":
							_movCubesUp.IndependentAnimation_minY();
							break;
						case "Z":
							_movCubesUp.IndependentAnimationZ();
							break;
						case "-Z":
							_movCubesUp.IndependentAnimation_minZ();
							break;
					}
					_movCubesUp.numMove = newNumMove[i];
					}
			}
			
		}
	}


	
	/// <summary>
	/// Any object staying in this trigger marks every cube as returning and clears its forward
	/// flag.
	/// </summary>
	void OnTriggerStay()
	{
		for(int i = 0; i < cubes.Length; i++)
		{
			MovingCubeUp _movCubesUp = cubes[i].GetComponent<MovingCubeUp>();
			
			// Задержка есть
			_movCubesUp.triggerStay_End = true;
			// Нет задержки в коде
			_movCubesUp.triggerStay = false;
		}
	}
	
	
}
