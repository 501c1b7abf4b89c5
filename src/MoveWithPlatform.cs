using UnityEngine;

/// <summary>
/// Carries listed objects with the platform by parenting them to it while they are inside its
/// trigger.
/// </summary>
public class MoveWithPlatform : MonoBehaviour {
	
	public string[] namesObj;	// Имена объекта
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	// Пересечение с обьекта
	void OnTriggerEnter(Collider obj)
	{
		for(int i = 0; i < namesObj.Length; i++)
			// Если имя коллайдера является нужным, то
			if(obj.name == namesObj[i])
				// То обьект станет дочерним от этой платформы
				obj.transform.parent = gameObject.transform;
	}
	
	// Схождение с обьекта
	void OnTriggerExit(Collider obj)
	{
		for(int i = 0; i < namesObj.Length; i++)
			// Если имя коллайдера является нужным, то
			if(obj.name == namesObj[i])
				// То обьект станет НЕ дочерним от этой платформы
				obj.transform.parent = null;
	}
}
