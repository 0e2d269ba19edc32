/*
 * After each frame's movement, clamps the camera to a region around this object. The height range
 * is fixed, and the horizontal size changes with height, from lowBordersSize at minHeight to
 * hightBordersSize at maxHeight.
 */
using UnityEngine;

public class CameraArea : MonoBehaviour {
    public Camera camera;

    public float maxHeight = 0f;
    public float minHeight = 0f;
    
    public Vector2 lowBordersSize = Vector2.zero;
    public Vector2 hightBordersSize = Vector2.zero;
    
	void Start () {
	    
	}
	
	void LateUpdate () {
        camera.transform.position = ProjectPointToBorders(camera.transform.position);
	}
    
    Vector3 ProjectPointToBorders(Vector3 point)
    {
        Vector3 res=Vector3.zero;
        res.y = Mathf.Clamp(point.y, transform.position.y+minHeight, transform.position.y+maxHeight);

        // Example: with minHeight 0, maxHeight 10, low borders 20 and high borders 10, a camera 5
        // above this object gives 0.5. That makes the borders 15, so x stays within 7.5 of the
        // centre.
        var heightTopPercent = Mathf.Clamp01((point.y - minHeight-transform.position.y)/(maxHeight-minHeight));
        var borders = Vector3.Lerp(lowBordersSize, hightBordersSize, heightTopPercent);

        res.x = Mathf.Clamp(point.x, transform.position.x-borders.x/2, transform.position.x+borders.x/2);
        res.z = Mathf.Clamp(point.z, transform.position.z-borders.y/2, transform.position.z+borders.y/2);

        return res;
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireCube(transform.position+Vector3.up*maxHeight, new Vector3(hightBordersSize.x, 0, hightBordersSize.y));
        
        Gizmos.color = Color.red;
        Gizmos.DrawWireCube(transform.position+Vector3.up*minHeight, new Vector3(lowBordersSize.x, 0, lowBordersSize.y));
    }
}
