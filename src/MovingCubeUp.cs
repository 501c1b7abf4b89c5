using UnityEngine;

/// <summary>
/// Moves a cube in steps of 0.36 units along one axis; the caller sets speedMove each frame and
/// calls one of the Independent* methods, which stops the cube at startPos ± 0.36 * numMove.
/// </summary>
public class MovingCubeUp : MonoBehaviour
{
	public string direction;	// Направление
	public string[] pathDirection;	// Путь
	public int[] numMoveToPath;	// ЧислоДвинутьДляПути
	public string nameCube;	// ИмяКуба
	
	// Цвет кубика вначале
	public Material firstMaterial;
// Цвет кубика в конце
	public Material secondMaterial;
	
// Первоначальная позиция по оси Y
	public float startPosY;
// Первоначальная позиция по оси X
	public float startPosX;
// Первоначальная позиция по оси Z
	public float startPosZ;
	
	
	public float speedMove;	// СкоростьДвижения
	public float numMove; // ЧислоДвинуть
	public float speed;	// Скорость
	/// <summary>
	/// Found in Start with FindObjectOfType, so it is the first Timer in the scene, not one tied to
	/// this cube.
	/// </summary>
	public Timer _timer;	// Таймер
	
	// Для пути
	public int steps;	// СтупыСлужебные
	public string[] middleDirection;	// СрединноеНаправление
	public TriggerMovingCube _trigMovCube;	// ТриггерДвигаещегосяКуба
	public bool touch;	// Коснулся
	public bool triggerStay;	// ЗадержкаКаскада
	public bool triggerStay_End;	// ЗадержкаЭнд
	public bool isCurrentPath;	// ЭтоТекущийПуть
	public bool isFocused;	// Сфокусирован
	
	// Use this for initialization
	void Start ()
	{
		// Получение информации
		_trigMovCube = (TriggerMovingCube) FindObjectOfType(typeof(TriggerMovingCube));
		_timer = (Timer) FindObjectOfType(typeof(Timer));
		
		// Передается начальная позиция
		startPosY = gameObject.transform.position.y;
		startPosX = gameObject.transform.position.x;
		startPosZ = gameObject.transform.position.z;
	}

	// Update is called once per frame
	void Update ()
	{
		// Сфокусировано ли 
		if(speedMove != 0)
			isFocused = true;
		else
			isFocused = false;
	}

	// Движение по оси Y вверх
	public void IndependentAnimationY(){
		// speedMove is a per-call distance, not a per-second speed, so the caller scales it by
		// Time.deltaTime.
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + speedMove, gameObject.transform.position.z);
		// Overshoot is clamped back to the end point and speedMove zeroed; a zero speedMove is
		// what callers read as "arrived". Example: startPosY 1, numMove 2 stops at y = 1.72.
		if(gameObject.transform.position.y > startPosY + 0.36f * numMove)
		{
			speedMove = 0;
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, startPosY + 0.36f * numMove, gameObject.transform.position.z);
		}
	}
	
	// Движение по оси Y вниз
	public void IndependentAnimation_minY(){
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - speedMove, gameObject.transform.position.z);
		if(gameObject.transform.position.y < startPosY - 0.36f * numMove)
		{
			speedMove = 0;
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, startPosY - 0.36f * numMove, gameObject.transform.position.z);
		}
	}
	
	// Движение по оси X в право
	public void IndependentAnimationX(){
		gameObject.transform.position = new Vector3(gameObject.transform.position.x + speedMove, gameObject.transform.position.y, gameObject.transform.position.z);
		// Unlike the other axes this uses >=, so landing exactly on the end point also counts as
		// arrived.
		if(gameObject.transform.position.x >= startPosX + 0.36f * numMove)
		{
			speedMove = 0;
			gameObject.transform.position = new Vector3(startPosX + 0.36f * numMove, gameObject.transform.position.y, gameObject.transform.position.z);
		}
	}
	
	// Движение по оси X в лево
	public void IndependentAnimation_minX(){
		gameObject.transform.position = new  Vector3(gameObject.transform.position.x - speedMove, gameObject.transform.position.y, gameObject.transform.position.z);
		if(gameObject.transform.position.x < startPosX - 0.36f * numMove)
		{
			speedMove = 0;
			gameObject.transform.position = new Vector3(startPosX - 0.36f * numMove, gameObject.transform.position.y, gameObject.transform.position.z);
		}
	}
	
	// Движение по оси Z в перед
	public void IndependentAnimationZ(){
		gameObject.transform.position = new  Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + speedMove);
		if(gameObject.transform.position.z > startPosZ + 0.36f * numMove)
		{
			speedMove = 0;
			gameObject.transform.position = new  Vector3(gameObject.transform.position.x, gameObject.transform.position.y, startPosZ + 0.36f * numMove);
		}
	}
	
	// Движение по оси Z в назад
	public void IndependentAnimation_minZ(){
		gameObject.transform.position = new  Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z - speedMove);
		if(gameObject.transform.position.z < startPosZ - 0.36f * numMove)
		{
			speedMove = 0;
			gameObject.transform.position = new  Vector3(gameObject.transform.position.x, gameObject.transform.position.y, startPosZ - 0.36f * numMove);
		}
	}
	
	// Ничего не двигается
	public void Nothing(){
		// Zeroing speedMove makes a "0" path step count as finished at once.
		speedMove = 0;
	}
}
