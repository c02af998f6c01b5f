using UnityEngine;

public class CreateCube : MonoBehaviour {
	public GameObject cube;
	public static bool loadNewColors;

	float d =3.9f; //расстояние между кубами
	float dc0 = 3.95f;//Размеры боксколайдеров по осям других кубов
	float dc1 = 0.05f;//Размеры боксколайдеров поданной оси

	void Awake () { 
		Destroy (GameObject.Find("videoTV"));//Убираем ссылки на подкачку видео сцены Menu
		Destroy (GameObject.Find("music_gp"));	
		Destroy (GameObject.Find("music_tv"));
		// Col.color must be filled before AddCube reads it.
		Col.loadColors ();// получаем--Col.color[] загруженных цветов из pref
		GameObject.Find ("count").guiText.text = Init.moves + Control.count.ToString ();//Информация о кол-ве ходов

		AddCube ();//Устанавливаем кубики на точки 
		AddSpinPoints ();//Создаем точки вращения кубов 
		// This runs after AddCube, so the new colours replace the ones just set from the saved
		// prefs.
		if (loadNewColors) {Col.loadNewColors ();} //переопределяем цвета между сценами
	}
	//Создаем кубы, устанавливаем на игровые точки, устанавливаем цвета граней + добавляем боксколайдеры на грани
	void AddCube(){
		for (int i = 0; i<3; i++){
			for (int j = 0; j<3; j++){
				for (int k = 0; k<3; k++){
					GameObject SCube =  (GameObject)Instantiate(cube);//Создаем куб
					// Each index 0, 1 or 2 gives -d, 0 or d, so i=0, j=1, k=2 lands at (-3.9, 0,
					// 3.9).
					SCube.transform.position = new Vector3 (-d+d*i, -d+d*j, -d+d*k);//Устанавливаем на воображаемую сетку 
					// Material slots 0 and 2 to 6 are coloured per face below. Which world face
					// each slot shows depends on this fixed rotation.
					SCube.transform.eulerAngles = new Vector3(270,180,0);//Поворачиваем куб
					// The name is the grid index as three digits, for example "021". The logo
					// lookups below find centre blocks by these names, so the naming scheme must
					// not change.
					SCube.transform.name = i.ToString()+j.ToString()+k.ToString();//Задаем имя кубу в соответствии с его местом на сетке
					if (k == 0){//Если куб на нижней грани
						SCube.renderer.materials [3].color = Col.color[0, i, j];//Присваиваем цвет на грани
						//Добавляем на грани бокс коллайдер
						GameObject collider = new GameObject(SCube.transform.name+"F", typeof(BoxCollider));
						// The offset is d/2+dc1 = 1.95+0.05 = 2.0 from the block centre along the
						// block's local axis. The slab is dc1 thick on that axis and dc0 wide on
						// the other two.
						collider.GetComponent<BoxCollider>().center =  new Vector3(0,-(d/2+dc1),0);
						collider.GetComponent<BoxCollider>().size =  new Vector3(dc0,dc1,dc0);
						collider.transform.position = SCube.transform.position;
						// The collider copies the block's rotation, so its local center and size
						// line up with the rotated block's axes.
						collider.transform.eulerAngles = SCube.transform.eulerAngles;
						// Parenting comes after the pose is copied, so the collider keeps this
						// offset and turns with its block.
						collider.transform.parent = SCube.transform;
					}
					if(k==2){SCube.renderer.materials [5].color = Col.color[1, i, j];}
					if(i==0){
						SCube.renderer.materials [2].color = Col.color[2, j, k];
						GameObject collider = new GameObject(SCube.transform.name+"L", typeof(BoxCollider));
						collider.GetComponent<BoxCollider>().center =  new Vector3(d/2+dc1,0,0);
						collider.GetComponent<BoxCollider>().size =  new Vector3(dc1,dc0,dc0);
						collider.transform.position = SCube.transform.position;
						collider.transform.eulerAngles = SCube.transform.eulerAngles;
						collider.transform.parent = SCube.transform;
					}
					if(i==2){SCube.renderer.materials [4].color = Col.color[3, j, k];}
					if(j==0){
						SCube.renderer.materials [6].color = Col.color[4, i, k];
						GameObject collider = new GameObject(SCube.transform.name+"D", typeof(BoxCollider));
						collider.GetComponent<BoxCollider>().center =  new Vector3(0,0,-(d/2+dc1));
						collider.GetComponent<BoxCollider>().size =  new Vector3(dc0,dc0,dc1);
						collider.transform.position = SCube.transform.position;
						collider.transform.eulerAngles = SCube.transform.eulerAngles;
						collider.transform.parent = SCube.transform;
					}
					if(j==2){
						SCube.renderer.materials [0].color = Col.color[5, i, k];
						GameObject collider = new GameObject(SCube.transform.name+"U", typeof(BoxCollider));
						collider.GetComponent<BoxCollider>().center =  new Vector3(0,0,d/2+dc1);
						collider.GetComponent<BoxCollider>().size =  new Vector3(dc0,dc0,dc1);
						collider.transform.position = SCube.transform.position;
						collider.transform.eulerAngles = SCube.transform.eulerAngles;
						collider.transform.parent = SCube.transform;
					}
				}
			}
		}
		// Index [face,1,1] is the centre of that face. Only the first white centre found gets the
		// logo.
		if (Col.color [0, 1, 1] == Col.white) {
			GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + Col.angle);
		}else if (Col.color [1, 1, 1] == Col.white) {
			GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + Col.angle);
		}else if (Col.color [2, 1, 1] == Col.white) {
			GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + Col.angle);
		}else if (Col.color [3, 1, 1] == Col.white) {
			GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + Col.angle);
		}else if (Col.color [4, 1, 1] == Col.white) {
			GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + Col.angle);
		}else if (Col.color [5, 1, 1] == Col.white) {
			GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + Col.angle);
		}	
	}
	//Точки вращения передней и задней грани, боковых граней, верхней и нижней граней
	void AddSpinPoints(){
		// Layer pivots sit at ±d on each axis, the centres of the outer layers.
		GameObject SpinPoint_Z0 =  new GameObject("spinPointZ0" );//Создаем точку для поворота задней Z -- грани куба
		SpinPoint_Z0.transform.position = new Vector3 (0, 0, -d);//Устанавливаем точку
		GameObject SpinPoint_Z2 =  new GameObject("spinPointZ2" );//Создаем точку для поворота передней Z -- грани куба
		SpinPoint_Z2.transform.position = new Vector3 (0, 0,d);//Устанавливаем точку

		GameObject SpinPoint_X0 =  new GameObject("spinPointX0");
		SpinPoint_X0.transform.position = new Vector3 (-d, 0, 0);

		GameObject SpinPoint_X2 =  new GameObject("spinPointX2"); 
		SpinPoint_X2.transform.position = new Vector3 (d, 0, 0);

		GameObject SpinPoint_Y0 =  new GameObject("spinPointY0" ); //Создаем точку для поворота нижней Y -- грани куба
		SpinPoint_Y0.transform.position = new Vector3 (0, -d, 0);//Устанавливаем точку
		GameObject SpinPoint_Y2 =  new GameObject("spinPointY2" ); //Создаем точку для поворота верхней Y -- грани куба
		SpinPoint_Y2.transform.position = new Vector3 (0, d, 0);//Устанавливаем точку

		// This pivot is at the origin, the centre of the whole cube, so it can turn every block at
		// once.
		GameObject SpinPoint_VWH =  new GameObject("spinPointVWH" ); //Точка в центре используется для кручения всего куба
		SpinPoint_VWH.transform.position = new Vector3 (0, 0, 0);//Устанавливаем точку


	}
}
