/*
 * Pans the camera by dragging, with touch when exactly one finger is down and with the mouse when
 * none are, keeping the position inside the X and Y bounds.
 */
using UnityEngine;

public class cameramove : MonoBehaviour
{

	//константы - границы панорамирования
	public float minPosX = -10f;
	public float maxPosX = 10f;
	public float minPosY = -10f;
	public float maxPosY = 10f;
	// мышь - для тестинга в пк
	public bool  MouseUse = true;   
	// расчеты:
	private Vector3 startpoint;
	private Vector3 endpoint;
	private bool panning;
	private float dist;

	void Update() {
		Ray startray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Ray endray = Camera.main.ScreenPointToRay(Input.mousePosition);

		// сенсорное управление-------------------
		//сенсорный ввод
		if(Input.touchCount == 1) {
					//старт  
					if (Input.GetMouseButtonDown(0)) {
						// GetPoint(10) takes the spot 10 units along the pointer ray, and z is
						// zeroed so panning stays in the XY plane.
						startpoint = startray.GetPoint(10);
						startpoint.z = 0;
						panning = true;
					}
			
			//move
			if (panning) {
						// dist is measured with the endpoint from the previous frame, because
						// endpoint is updated on the next line; for example, a gap of 0.05 leaves
						// the camera still.
						dist = Mathf.Clamp(Vector3.Distance(endpoint, startpoint), 0, 1);
						endpoint = endray.GetPoint(10);
						endpoint.z = 0;
				//препятствие
						if (dist >= 0.1) {
							// Moving by startpoint minus endpoint pushes the camera against the
							// drag, then each axis is clamped, so x = 12 with maxPosX 10 becomes
							// 10.
							transform.position += startpoint - endpoint;
											Vector3 campos = transform.position;
											campos.x = Mathf.Clamp(campos.x, minPosX, maxPosX);
											campos.y = Mathf.Clamp(campos.y, minPosY, maxPosY);
											transform.position = campos;
										}
					}
			//end
			if (Input.GetMouseButtonUp(0)) {
						panning = false;
					}
				}

		// Управление мышкой - для пк
		if (MouseUse && Input.touchCount == 0) {
			//старт 
			if (Input.GetMouseButtonDown(0)) {
				startpoint = startray.GetPoint(10);
				startpoint.z = 0;
				panning = true;
			}
			//move
			if (panning) {
				dist = Mathf.Clamp(Vector3.Distance(endpoint, startpoint), 0, 1);
				endpoint = endray.GetPoint(10);
				endpoint.z = 0;
				if (dist >= 0.1) {
					transform.position += startpoint - endpoint;
					Vector3 campos = transform.position;
					campos.x = Mathf.Clamp(campos.x, minPosX, maxPosX);
					campos.y = Mathf.Clamp(campos.y, minPosY, maxPosY);
					transform.position = campos;
				}
			}
			//стоп
			if (Input.GetMouseButtonUp(0)) {
				panning = false;
			}
		}
	}


}
