/*
 * Moves the camera rig across the ground plane on swipes and changes the camera's local distance
 * on scale gestures from the touch handler. Both handlers are subscribed once at start.
 */
using System;

using UnityEngine;

public class CameraMove : MonoBehaviour
{
	public TouchHandler handler;
	public Transform camTransform;
	public float moveScale = 0.1f;
	public float scaleScale = 3f;
	public Vector3 moveAreaCenter = Vector3.zero;
	public Vector2 moveAreaSize = Vector2.one * 10f;
	public Interval cameraDistance = new Interval (2f, 5f);

    #region PRIVATE FIELDS

    Rect moveArea {
        get {
            // Maps the area's x and z onto the rectangle's x and y, so with centre zero and size
            // 10 it spans -5 to 5 on both axes.
            return new Rect (moveAreaCenter.x - moveAreaSize.x*0.5f, moveAreaCenter.z - moveAreaSize.y*0.5f, moveAreaSize.x, moveAreaSize.y);
        }
    }

    #endregion

	// Use this for initialization
	void Start ()
	{
		handler.onSwiped += delegate(Vector3 delta) {
            Vector3 newPos = transform.position + new Vector3(delta.x, 0f, delta.y)*moveScale;
            Vector3 newPos2D = new Vector3(newPos.x, newPos.z, 0);
			// A swipe that would leave the area is ignored as a whole, not slid along the edge.
			if(moveArea.Contains(newPos2D))
				transform.position = newPos;
		};

		handler.onScale += delegate(float obj) {
			var localPos = camTransform.localPosition;
			localPos.z = cameraDistance.Clamp(localPos.z+obj*scaleScale);
			camTransform.localPosition = localPos;
		};
	}

	void OnDrawGizmos() {
		Gizmos.color = Color.red;
		Gizmos.DrawWireCube(moveAreaCenter, new Vector3(moveAreaSize.x, 0, moveAreaSize.y));
        Gizmos.color = Color.green;
        Gizmos.DrawSphere(this.transform.position, 0.2f);
	}
}
